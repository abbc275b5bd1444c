/*
 * Fills the version dialog at construction, after the designer setup: CaptionStart becomes the
 * product name and Application.ProductVersion the version line.
 */
using System;
using System.Windows.Forms;

namespace LanreVel
{
    // ======================================================================================================
    /// <summary> 
    /// バージョン情報ﾌｫｰﾑｸﾗｽ
    /// </summary>
    public partial class FormAboutVersion : Form
    {
        public FormAboutVersion()
        {
            InitializeComponent();

            // 製品名とバージョンの表示
            labelProductName.Text = GALVORIOUtility.CaptionStart;
            labelVersion.Text = "Version " + Application.ProductVersion;
        }
    }
}

/*
 * Base form for list screens. It holds a list grid and a menu grid assigned by derived forms,
 * along with an Initializing flag that starts true and a RefreshFlag. It uses the list font in
 * pixel units and DPI scaling.
 */
using System.Windows.Forms;
using System.Drawing;

//-----------------------------------
namespace LanreVel
{
    public class ListFormBase : Form
    {
        public DataGridViewExList DgvDataSet { get; set; }
        public DataGridView DgvMenuSet { get; set; }

        public bool Initializing { get; set; } = true;
        public bool RefreshFlag { get; set; }
        internal static readonly Color DISABLE_BAKCOLOR = Color.Gray;

        public ListFormBase() : base()
        {
            InitializeComponent();
            Font = new Font(GALVORIOUtility.YMFontName, GALVORIOUtility.YMListFontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            AutoScaleMode = AutoScaleMode.Dpi;
        }

        private void InitializeComponent()
        {
        }

    }
}

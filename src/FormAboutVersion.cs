using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormAboutVersion : Form
    {
        public FormAboutVersion()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormComSelect : Form
    {
        public FormComSelect()
        {
            InitializeComponent();
        }
    }
}

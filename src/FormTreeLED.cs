using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeLED : TreeFormBase
    {
        public FormTreeLED()
        {
            InitializeComponent();
        }
    }
}

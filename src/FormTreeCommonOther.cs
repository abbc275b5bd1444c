using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeCommonOther : TreeFormBase
    {
        public FormTreeCommonOther()
        {
            InitializeComponent();
        }
    }
}

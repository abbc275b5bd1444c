using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeAlarm : TreeFormBase
    {
        public FormTreeAlarm()
        {
            InitializeComponent();
        }
    }
}

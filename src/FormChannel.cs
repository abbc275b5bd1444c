using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormChannel : ListFormBase
    {
        public FormChannel()
        {
            InitializeComponent();
        }
    }
}

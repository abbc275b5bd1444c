using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormTreeView : TreeFormBase
    {
        public FormTreeView()
        {
            InitializeComponent();
        }
    }
}

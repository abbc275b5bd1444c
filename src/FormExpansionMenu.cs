using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormExpansionMenu : ListFormBase
    {
        public FormExpansionMenu()
        {
            InitializeComponent();
        }
    }
}

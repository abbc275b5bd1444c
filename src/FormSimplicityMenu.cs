using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormSimplicityMenu : ListFormBase
    {
        public FormSimplicityMenu()
        {
            InitializeComponent();
        }
    }
}

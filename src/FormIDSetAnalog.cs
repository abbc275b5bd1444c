using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormIDSetAnalog : ListFormBase
    {
        public FormIDSetAnalog()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace LanreVel
{
    public partial class FormListItemSet : Form
    {
        public FormListItemSet()
        {
            InitializeComponent();
        }

        public FormListItemSet(DataGridViewExList dgv, bool save) : this()
        {
        }

        internal void UpdateDgvDisplay(DataGridViewExList dgv, string colDisp)
        {
        }
    }
}

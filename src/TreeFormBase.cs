/*
 * Base form for tree screens. It exposes a tree grid for derived forms, an Initializing flag that
 * starts true, and DPI auto-scaling.
 */
using System.Windows.Forms;

//-----------------------------------
namespace LanreVel
{
    public class TreeFormBase : Form
        {
        public DataGridViewExTree DgvDataSet { get; set; }
        public bool Initializing { get; set; } = true;

        public TreeFormBase() : base()
        {
            InitializeComponent();
            AutoScaleMode = AutoScaleMode.Dpi;
        }

        private void InitializeComponent()
        {
        }

    }
}

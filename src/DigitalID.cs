/*
 * Holds one digital call ID record as settable properties; the constructor sets only UsedFlg, so
 * other flags start false and IncomAction 0.
 */
using LanreVel;

namespace LanreVel
{
    /*
     * デジタル通話のID
     */
    internal class DigitalID
    {
        internal int Index { get; set; }
        internal bool UsedFlg { get; set; }
        internal bool CallMode { get; set; }
        internal bool AllMode { get; set; }
        internal bool Emergency { get; set; }
        internal byte IncomAction { get; set; }

        internal DigitalID()
        {
            //デフォルトはOFF
            this.UsedFlg = false;
        }
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// Entry point for the FTM320R build. It reuses GALVORIOMain's startup sequence and only replaces
    /// the static model settings.
    /// </summary>
    public class GALVORIOEtcMain : GALVORIOMain
    {
        /// <summary>
        /// base() runs first, then the static fields GALVORIOMain's Start reads are overwritten here.
        /// They must all be set before Start is called.
        /// </summary>
        public GALVORIOEtcMain():base(){
            Assembly asm = Assembly.GetExecutingAssembly();

            // Overwrites GALVORIOMain's GALVORIO24 default. The MainFrame and DataManager created in Start
            // receive this mode.
            GALVORIOMain.startupMode = GALVORIOUtility.StartupMode.GARNETIA;
            GALVORIOUtility.MenkyoMode = false;
            GALVORIOUtility.MobileMode = true;
            GALVORIOMain.modelName = "FTM320R";
            GALVORIOMain.fileExtension = "GALVORIO48";
            GALVORIOMain.fileHelp = "GALVORIO48_Help.pdf";
            // Replaces the default initial data that GALVORIOMain's static initializer loaded from
            // GALVORIOResources.
            GALVORIOMain.initFileData = GALVORIO48Resources.default_GARNETIA;
        }


        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // The adjustment mode starts only when "-dev" is the sole argument, matched exactly
            // and case-sensitively. Any extra argument or other casing starts in Normal mode.
            if (args.Length == 1 && String.Equals(args[0], "-dev"))
            {
                // Set before the constructor and Start run, so MainFrame receives it. The
                // constructor does not touch startupType.
                GALVORIOMain.startupType = GALVORIOUtility.StartupType.ADJ;
            }

            GALVORIOEtcMain galvorioInst = new GALVORIOEtcMain();
            galvorioInst.Start();
        }
    }
}

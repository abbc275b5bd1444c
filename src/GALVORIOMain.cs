/*
 * Starts the application: reads the INI settings, creates and registers the DataManager, loads
 * channel data, then builds the main window from the static startup fields and runs its message
 * loop. Any exception shows an error dialog and ends the process with code -1.
 */
using System;
using System.Windows.Forms;

namespace LanreVel
{
    public class GALVORIOMain
    {

        /// <summary>
        /// Start reads these static defaults, so a subclass must overwrite them before calling
        /// Start.
        /// </summary>
        internal static GALVORIOUtility.StartupMode startupMode = GALVORIOUtility.StartupMode.GALVORIO24;
        internal static GALVORIOUtility.StartupType startupType = GALVORIOUtility.StartupType.Normal;
        internal static String modelName = "SR810U/SR820U";
        internal static String fileExtension = "Y008";
        internal static String fileHelp = "GALVORIO24A_Help.pdf";
        internal static Byte[] initFileData = GALVORIOResources.default_Y008;

        protected void Start()
        {
            try
            {
                Application.SetCompatibleTextRenderingDefault(false);

                //INIファイル操作
                GALVORIOIniFileControl ifCtrl = new GALVORIOIniFileControl();
                ifCtrl.FileReadSet();

                // DataManagerの作成
                DataManager dataManager = new DataManager(GALVORIOMain.startupMode);
                UInt32 err;
                dataManager.createDataManager(out err);

                // DataManagerの登録
                DataManagerUtil.SetDataManager(dataManager);

                ChannelDataDao ch = new ChannelDataDao();
                ch.SetChannelDatToTSet();

                // MainFormの宣言
                MainFrame mainForm = new MainFrame(GALVORIOMain.startupMode, GALVORIOMain.startupType);

                // GALVORIOUtilityにMainFormオブジェクトを登録
                GALVORIOUtility.MainObject = mainForm;
                // If Initialize returns false, the process exits with -1 before the message loop
                // starts.
                if (!mainForm.Initialize())
                {
                    // 起動途中で得られなかったリソースがあったら起動しない
                    Environment.Exit(-1);
                }

                Application.Run(mainForm);
            }
            catch (Exception e)
            {
                // Catches exceptions from every startup step and from the message loop, and shows
                // the full exception text.
                MessageBox.Show(e.ToString(), GALVORIOUtility.CaptionStart, MessageBoxButtons.OK, MessageBoxIcon.Error);

                Environment.Exit(-1);
            }
        }
    }
}

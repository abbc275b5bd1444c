/*
 * Reads the serial communication settings from global.ini in the executable's folder and stores
 * them in SerialUtillty. A missing file ends the program after an error message. Lines are read as
 * name=value, and only Timeout, RetryCount and RetryInterval are used. Malformed lines, unknown
 * names, and values that don't parse or are out of range are ignored, which leaves the current
 * setting in place.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel
{
    internal class GALVORIOIniFileControl
    {
        // グローバル初期値ファイル名
        private const string INI_FILE_NAME = "global.ini";

        internal GALVORIOIniFileControl()
        {

        }

        /// <summary>
        /// グローバル初期値ファイル読込
        /// </summary>
        internal void FileReadSet()
        {
            // モデルファイル取得
            string exePath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            // Only the executable's own folder is searched, not subfolders.
            string[] fild = Directory.GetFiles(exePath, INI_FILE_NAME, SearchOption.TopDirectoryOnly);

            // ファイルが無ければ終了
            if(fild.Length == 0)
            {
                // "設定ファイル【GALVORIOKit.ini】が無いため終了します"
                MessageBox.Show(GALVORIOResources.Dialog00_33, GALVORIOUtility.CaptionStart,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Exit ends the process here, so fild[0] below is only reached when the file
                // exists.
                Environment.Exit(-1);
            }

            // arrayで状態コードを読み込む
            string[] stArray = File.ReadAllLines(fild[0]);

            // 初期化ファイル解析
            foreach (string iniItem in stArray)
            {
                // A value that itself contains '=' splits into more than two parts, and that line
                // is skipped. When a name repeats, the last valid line wins.
                string[] data = iniItem.Split('=');

                // データ無しはスキップ  
                if(data.Length != 2)
                {
                    continue;
                }

                string dataName = data[0].Trim();

                if (dataName == "Timeout")
                {
                    int intData = 0;
                    if (int.TryParse(data[1].Trim(), out intData))
                    {
                        // Timeout must be positive, while the two retry settings accept zero.
                        if (intData > 0)
                        {
                            SerialUtillty.Timeout = intData;
                        }
                    }
                    continue;
                }

                if (dataName == "RetryCount")
                {
                    int intData = 0;
                    if (int.TryParse(data[1].Trim(), out intData))
                    {
                        if (intData >= 0)
                        {
                            SerialUtillty.RetryCount = intData;
                        }
                    }
                }
                else if (dataName == "RetryInterval")
                {
                    int intData = 0;
                    if (int.TryParse(data[1].Trim(), out intData))
                    {
                        if (intData >= 0)
                        {
                            SerialUtillty.RetryInterval = intData;
                        }
                    }
                }
            }
        }
    }
}

/*
 * Shows a save-file dialog for CSV output that remembers its last folder in the registry. Also
 * offers small helpers that split one CSV line into fields and count occurrences of a substring.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;

namespace LanreVel
{

    /// <summary>
    /// ファイル保存を管理するクラスです。
    /// </summary>
    internal class YCECSVFileControl
    {
        internal YCECSVFileControl()
        {
        }

        /// <summary>
        /// ダイアログを開きファイルロケーションを取得するメソッドです。
        /// </summary>
        /// <param name="retFileName">返却するファイル名</param>
        /// <returns>処理結果 True:正常終了 False,途中終了</returns>
        public bool getFileName(IWin32Window oyaForm, out string retFileName)
        {
            // ファイル保存ダイアログを開く
            retFileName = string.Empty;

            SaveFileDialog fileNameDiaog = new SaveFileDialog();
            fileNameDiaog.Filter = GALVORIOResources.CSVFileFilter;

            // 初期設定値があれば設定
            string saveDir = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathPrintToFile);
            // Starts in the folder stored by the last successful save, or in the running program's
            // folder when none is stored.
            if (false == String.IsNullOrEmpty(saveDir))
            {
                fileNameDiaog.InitialDirectory = saveDir;
            }
            else
            {
                fileNameDiaog.InitialDirectory = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }

            if (DialogResult.OK == fileNameDiaog.ShowDialog(oyaForm))
            {
                retFileName = fileNameDiaog.FileName;
            }

            // 破棄
            fileNameDiaog.Dispose();

            // An empty name means the dialog was cancelled, so nothing is stored and false is
            // returned.
            if (retFileName.Equals(string.Empty))
            {
                return false;
            }
            // 初期ディレクトリの初期値を設定しなおす
            string SaveDir = Path.GetDirectoryName(retFileName);

            // レジストリ保存
            GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathPrintToFile, SaveDir);

            return true;
        }
    }

    internal class YCECSVControl
    {
        internal static ArrayList CsvLineToArrayList(string csvText)
        {
            // Each match is one field followed by a comma, so only comma-terminated fields are
            // returned. The line a,"b""c",d yields a and b"c, and the trailing d is not captured.
            Regex rx = new Regex("\\s*(\"(?:[^\"]|\"\")*\"|[^,]*)\\s*,",
                    RegexOptions.None);

            ArrayList retList = new ArrayList();

            for (Match m = rx.Match(csvText); m.Success; m = m.NextMatch())
            {
                string field = m.Groups[1].Value;

                //整形する
                //前後の空白を取る場合
                field = field.Trim();
                //ダブルクォートで囲まれているか
                if (field.StartsWith("\"") && field.EndsWith("\""))
                {
                    field = field.Substring(1, field.Length - 2);
                    // Doubled quotes inside a quoted field become single quotes.
                    field = field.Replace("\"\"", "\"");
                }
                retList.Add(field);
            }
            retList.TrimToSize();
            return retList;
        }

        internal static int CountString(string strInput, string strFind)
        {
            int count = 0;
            // The search restarts one character after each hit, so overlapping hits count: "aaa"
            // contains "aa" twice.
            for (int index = strInput.IndexOf(strFind);
                -1 < index;
                index = strInput.IndexOf(strFind, index + 1))
            {
                count++;
            }
            return count;
        }
        public YCECSVControl()
        {

        }
    }
}

/*
 * Loads and saves the editor's memory-map image as a whole file. Reading goes through FileRead. It
 * asks GALVORIOFileEncr whether the file is a plain image and otherwise hands it to the decrypting
 * reader. Saving takes DataManager.BinaryData and writes it plain or encrypted. It then records
 * the path in FilePath, stores its folder in the registry for later file dialogs and clears the
 * edited flag. fileNewSet loads the default job file that sits beside the executable.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace LanreVel
{
    internal class GALVORIOFileControl
    {
        /// <summary>
        /// Path of the file last written by SaveFile or SaveFileEncr; static, so it is shared by
        /// every instance and by the static save methods.
        /// </summary>
        internal static string FilePath {get; set;}

        private byte[] _FileData;
        internal byte[] FileData
        {
            get { return _FileData;}
        }

        internal GALVORIOFileControl()
        {
            // The buffer covers the whole memory map so FileRead can fill it in one read.
            _FileData = new byte[DataManager.MEMORY_MAP_SIZE];
        }

        /// <summary>
        /// Reads the default job file from the executable's folder into FileData. On failure
        /// FileData is replaced by GALVORIOMain.initFileData and false is returned.
        /// </summary>
        internal bool fileNewSet()
        {
            // Jobファイル取得
            string path1 = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            string jobFileName1 = GALVORIOResources.IniFileName + GALVORIOUtility.FileExtension;
            string fullPath1 = Path.Combine(path1, jobFileName1);

            string errMsg = string.Empty;
            bool retFlg = FileRead(fullPath1, ref _FileData, out errMsg);
            if (retFlg == false)
            {
                _FileData = GALVORIOMain.initFileData;
            }

            return retFlg;
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="setData"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        internal static bool FileRead(string filePath, ref byte[] setData, out string errMsg)
        {
            errMsg = string.Empty;
            // FileProductCheck returns true only for an unencrypted image of exactly
            // MEMORY_MAP_SIZE bytes whose model name checks out. A false result with a message
            // means the file can't be used. A false result with no message means it may be
            // encrypted, so it goes to the decrypting reader.
            GALVORIOFileEncr fileEncr = new GALVORIOFileEncr();

             // ファイルチェック
            if(fileEncr.FileProductCheck(filePath, out errMsg)==false)
            {
                // エラーでなく暗号化をしていない可能性がある
                if (!string.IsNullOrEmpty(errMsg))
                {
                    return false;
                }

                return fileEncr.FileRead(filePath, ref setData, out errMsg);
            }

            // Plain image: the first MEMORY_MAP_SIZE bytes go straight into setData, which must be
            // at least that long.
            using (Stream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
            {
                if (fileStream == null)
                {
                    // ファイルｵｰﾌﾟﾝエラー
                    errMsg = GALVORIOResources.Dialog00_31;
                    return false;
                }
                         
                fileStream.Read(setData, 0, DataManager.MEMORY_MAP_SIZE);
            } 

            return true;
        }

        /// <summary>
        /// Any failure to open gives null instead of an exception. The caller owns the returned
        /// stream and must dispose it.
        /// </summary>
        internal static FileStream GetFileStream(string filePath)
        {            
            FileStream fileStream;
            try
            {
                //外部ファイルのDB指定
                fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);               
            }
            catch
            {
                //ファイル無し
                return null;
            }

            return fileStream;
        }

        /// <summary>
        /// The dialog starts in the folder remembered in the registry, or in the executable's
        /// folder when none is stored. An empty string is returned when the user cancels.
        /// </summary>
        internal static string GetSaveFileName(IWin32Window oyaForm)
        {
            string retName = string.Empty;

            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = GALVORIOUtility.UserFileFilter;

            string dirName = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathData);
            if (string.IsNullOrEmpty(dirName))
            {
                dirName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }
            
            saveFileDialog.InitialDirectory = dirName;
            if (saveFileDialog.ShowDialog(oyaForm) == DialogResult.OK)
            {
                retName = saveFileDialog.FileName;
            }
            
            saveFileDialog.Dispose();

            return retName;
        }

        /// <summary>
        /// Works like GetSaveFileName, with the same filter and start folder, but shows an open
        /// dialog.
        /// </summary>
        internal static string GetOpenFileName(IWin32Window oyaForm)
        {
            string retName = string.Empty;

            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = GALVORIOUtility.UserFileFilter;

            string dirName = (string)GALVORIOUtility.GetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathData);
            if (string.IsNullOrEmpty(dirName))
            {
                dirName = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
            }

            openFileDialog.InitialDirectory = dirName;

            if (openFileDialog.ShowDialog(oyaForm) == DialogResult.OK)
            {
                retName = openFileDialog.FileName;
            }

            openFileDialog.Dispose();

            return retName;
        }

        /// <summary>
        /// ファイルを保存
        /// </summary>
        /// <param name="fileName">保存するファイル名</param>
        /// <returns>タイトルバー表示名</returns>
        internal static string SaveFile(string fileName)
        {
            // Written as is, without encryption. FileMode.Create truncates an existing file.
            byte[] saveData = createSaveData();
            
            FileStream writer = new FileStream(fileName, FileMode.Create);
            writer.Write(saveData, 0, saveData.Length);
            // ファイルクローズ
            writer.Close();
            writer.Dispose();

            // The caption has the form "<path> - <CaptionStart>". The folder stored in the
            // registry becomes the start folder of later open and save dialogs.
            FilePath = fileName;
            string captionName = FilePath + " - " + GALVORIOUtility.CaptionStart;
            // パスを保存
            string dirName = Path.GetDirectoryName(FilePath);
            GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathData, dirName);

            // Marks the in-memory data as saved.
            DataManagerUtil.GetDataManager().Edited = false;
            return captionName;
        }

        /// <summary>
        /// Encrypts unless the name ends with UserNoEncrFileExtension, which is delegated to
        /// SaveFile. Afterwards FilePath, the registry folder and the edited flag are updated
        /// exactly as SaveFile does.
        /// </summary>
        internal static string SaveFileEncr(string fileName)
        {
            // 暗号化しない
            if (fileName.EndsWith(GALVORIOUtility.UserNoEncrFileExtension))
            {
                return SaveFile(fileName);
            }

            byte[] saveData = createSaveData();

            GALVORIOFileEncr fileEncr = new GALVORIOFileEncr();
            fileEncr.SaveFile(fileName, saveData);

            FilePath = fileName;
            string captionName = FilePath + " - " + GALVORIOUtility.CaptionStart;
            // パスを保存
            string dirName = Path.GetDirectoryName(FilePath);
            GALVORIOUtility.SetRegistoryData(GALVORIOUtility.RegistoryDataType.SavePathData, dirName);

            DataManagerUtil.GetDataManager().Edited = false;
            return captionName;
        }

        /// <summary>
        /// 保存するデータの作成
        /// </summary>
        /// <returns>byte型保存データ</returns>
        private static byte[] createSaveData()
        {
            DataManager dataManager = DataManagerUtil.GetDataManager();
            // SaveFile writes all of this array, while the encrypted save writes only its first
            // MEMORY_MAP_SIZE bytes.
            return dataManager.BinaryData;
        }
    }
}

/*
 * Encrypts and decrypts memory-map files with AES in CBC mode and PKCS7 padding, and tells plain
 * files from encrypted ones. In the default Fix key mode, SaveFile takes the IV and key from one
 * of the first two entries of the conversion table GALVORIOResources.conv_Y008, chosen at random.
 * FileRead doesn't know which entry was used. It tries each of the CONV_TABLE_MAX entries through
 * fileReadTbl and keeps the first result whose model name checks out. GALVORIOFileControl calls
 * FileProductCheck first to decide whether a file needs decrypting at all.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace LanreVel
{
    internal class GALVORIOFileEncr
    {
        // データ変換テーブル数
        private const int CONV_TABLE_MAX = 3;

        /// <summary>
        /// Values are bit sizes; the code divides them by 8 to get byte lengths.
        /// </summary>
        internal enum AES_BlockSize
        {
            Size0   = 0     ,
            Size128 = 128   ,
        }

        internal enum AES_KeySize
        {
            Size128 = 128,
            Size192 = 192,
            Size256 = 256,
        }

        /// <summary>
        /// Selects how makeAesManaged fills IV and key. Auto generates random ones, Manual derives
        /// them from IvPassWord and KeyPassWord, and Fix copies them from the conversion table.
        /// </summary>
        internal enum AES_KeyMake
        {
            Auto,
            Manual,
            Fix,
        }

        // ブロックサイズ
        internal AES_BlockSize BlockSize
        {
            get;
            set;
        }

        // キーサイズ
        internal AES_KeySize KeySize
        {
            get;
            set;
        }

        // キー作成パスワード
        internal string KeyPassWord
        {
            get;
            set;
        }

        // Iｖ作成パスワード
        internal string IvPassWord
        {
            get;
            set;
        }

        // 変換テーブル
        private int ConvTable
        {
            get;
            set;
        }
        
        // キー作成タイプ
        internal AES_KeyMake KeyMake
        {
            get;
            set;
        } = AES_KeyMake.Fix;

        internal GALVORIOFileEncr()
        {
            // With these defaults the IV is 16 bytes and the key 32 bytes, so each
            // conversion-table entry spans 16 + 32 = 48 bytes.
            BlockSize = AES_BlockSize.Size128;
            KeySize   = AES_KeySize.Size256;
            KeyMake   = AES_KeyMake.Fix;
        }

        /// <summary>
        /// AESManaged作成
        /// </summary>
        private AesManaged makeAesManaged(bool modeKey = false)
        {
            // With modeKey false only the cipher settings are applied, and the caller must assign
            // IV and Key, as fileReadTbl does. With true, IV and key are filled according to
            // KeyMake.
            AesManaged ret = new AesManaged();
            ret.BlockSize = (int)BlockSize;
            ret.KeySize   = (int)KeySize;
            ret.Mode      = CipherMode.CBC; 
            ret.Padding   = PaddingMode.PKCS7; 

            if(modeKey == false)
            {
                return ret;
            }
            
            int blockSzae = (int)BlockSize / 8;
            int keySize   = (int)KeySize   / 8;

            byte[] btaIV  = new byte[blockSzae];
            byte[] btaKey = new byte[keySize];

            switch(KeyMake)
            {
                // IV,KEY自作成
                case AES_KeyMake.Auto:
                    {
                        ret.GenerateIV();
                        ret.GenerateKey();
                        break;
                    }

                // IV,KEY手動作成
                case AES_KeyMake.Manual:
                    {
                        CreateKey(out btaIV,out btaKey); 
                        ret.IV = btaIV;
                        ret.Key = btaKey;
                        break;
                    }

                // IV,KEY固定作成
                case AES_KeyMake.Fix:
                    {
                        // 変換テーブルをランダム指定する
                        var rand = new Random((int)DateTime.Now.Ticks);
                        // Next(2) yields 0 or 1, so saving only ever uses the first two table
                        // entries, while reading tries three.
                        int convTable = rand.Next(2);

                        byte[] ConvArray = GALVORIOResources.conv_Y008;

                        int bsSize = ret.BlockSize / 8;
                        int keySize1 = ret.KeySize / 8;             // キーのサイズ(byte単位)
                        int dataSize = bsSize + keySize1;           // 各データのサイズ(byte単位)

                        // Entry n starts at n * dataSize, with the IV first and the key after it.
                        // With the defaults, entry 1 gives IV bytes 48..63 and key bytes 64..95 of
                        // the table.
                        Array.Copy(ConvArray, convTable * dataSize, btaIV, 0, bsSize);
                        Array.Copy(ConvArray, convTable * dataSize + bsSize, btaKey, 0, keySize1);
                        ret.IV = btaIV;
                        ret.Key = btaKey;
                        break;
                    }
            }
            
            return ret;
        }

        /// <summary>
        /// KEY作成
        /// </summary>
        /// <param name="outIv"></param>
        /// <param name="outKey"></param>
        private void CreateKey(out byte[] outIv, out byte[] outKey)
        {
            // Both passwords must be non-empty; otherwise ArgumentNullException is thrown before
            // anything is derived.
            if(KeyPassWord == null ||
                KeyPassWord.Length <= 0 ||
                IvPassWord == null ||
                IvPassWord.Length <= 0 )
            {
                throw new ArgumentNullException("CreateKey");
            }

            //パスワードから共通鍵を生成する
            int bsSize = (int)BlockSize / 8;
            // IV and key each come from their own password through Rfc2898DeriveBytes, asking for
            // exactly BlockSize/8 and KeySize/8 bytes.
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(IvPassWord, bsSize);
            outIv = deriveBytes.GetBytes(bsSize);
            
            int keySize = (int)KeySize / 8;
            Rfc2898DeriveBytes deriveBytes1 = new Rfc2898DeriveBytes(KeyPassWord, keySize);
            outKey = deriveBytes1.GetBytes(keySize);
        }

        /// <summary>
        /// ファイル保存
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="data"></param>
        internal void SaveFile(string fileName, byte[] data)
        {
            // Encrypts the first MEMORY_MAP_SIZE bytes of data. PKCS7 padding rounds the output up
            // to the next multiple of 16, adding a whole block when the size already is one. That
            // is why readers accept files at least MEMORY_MAP_SIZE long.
            using (AesManaged aes = makeAesManaged(true))
            {                
                using(FileStream fileStream = new FileStream(fileName, FileMode.Create)) // 保存ファイル                
                {
                    //暗号化オブジェクトを作成する
                    ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                    //暗号化しながらファイルに保存する
                    using (CryptoStream cryptStream = new CryptoStream(
                        fileStream, encryptor, CryptoStreamMode.Write))
                    {
                        // Disposing the CryptoStream at the end of this block writes the final
                        // padded block, so it has to close before the file stream does.
                        cryptStream.Write(data, 0, DataManager.MEMORY_MAP_SIZE);
                    }
                    encryptor.Dispose();
                }
            }           
        }

        /// <summary>
        /// ファイルのチェック
        ///  暗号化をしていないファイルを検知
        ///  古いフォーマット・新しいフォーマットのバージョン管理
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="errMsg"></param>
        /// <param name="backup"></param>
        /// <returns>false：対応不可ファイル　true：変換するファイル</returns>
        internal bool FileProductCheck(string fileName, out string errMsg, bool backup = false)
        {
            // Returns true only when the file opens, is at least MEMORY_MAP_SIZE bytes, passes
            // ChkModelNameDataAll on its leading bytes and is exactly MEMORY_MAP_SIZE long. False
            // with errMsg set means the file is unusable. False with errMsg empty means the model
            // check failed, and the caller then treats the file as possibly encrypted.
            errMsg = string.Empty;

            using (FileStream fileStream = GALVORIOFileControl.GetFileStream(fileName))
            {
                if(fileStream == null)
                {
                    // ファイルｵｰﾌﾟﾝエラー
                    errMsg = GALVORIOResources.Dialog00_31;
                    return false;
                }

                // ファイルのサイズが小さくてもNG
                if(fileStream.Length < DataManager.MEMORY_MAP_SIZE)
                {
                    errMsg = GALVORIOResources.Dialog00_31;
                    return false;
                }

                ModelInfoDao modelInfoDao = new ModelInfoDao();
                int address;
                int offset;
                int size;

                // 機種名の位置を取得
                modelInfoDao.getProductCodeDataTable(out address,out offset, out size);
                // Only the bytes up to the end of the model-name field are read: address + offset
                // + size, as reported by ModelInfoDao.
                int readSize = address + offset + size;
                byte[] fileData = new byte[readSize];
                // 暗号化をしていないファイルを読み込み
                fileStream.Read(fileData, 0, readSize);        

                // 機種名が違ったら変
                if(modelInfoDao.ChkModelNameDataAll(fileData))
                {
                    // A plain file with the right model name but another length is rejected
                    // instead of being passed on for decryption.
                    if(fileStream.Length != DataManager.MEMORY_MAP_SIZE)
                    {
                        // バックアップファイルの場合には、サイズをチェックし先頭データまでは正しいファイルにしないと変換しない
                        // サイズが違うから変換無し
                        // "YEC-108_105ver.1.00" など
                        errMsg = GALVORIOResources.Dialog00_31;
                        return false;
                    }
    
                    return true;
                }
            }
                      
            return false;
        }

        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="setData"></param>
        /// <returns></returns>
        internal bool FileRead(string fileName, ref byte[] setData, out string errmsg)
        {
            // setData receives the first MEMORY_MAP_SIZE decrypted bytes of the first table entry
            // whose result passes the model check. errmsg is set only when no entry does.
            errmsg = string.Empty;

            int offset;
            using (FileStream offsetStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))               
            {
                if(offsetStream.Length < DataManager.MEMORY_MAP_SIZE)
                {
                    errmsg = GALVORIOResources.Dialog00_31;
                    return false;
                }

                // The decrypt buffer is sized to the encrypted file length. The plaintext is
                // shorter by the padding, so one read can hold the whole result.
                offset = (int)offsetStream.Length;
            }
                
            int bsSize = (int)BlockSize / 8;
            int keySize1 = (int)KeySize / 8;             // キーのサイズ(byte単位)

            // 変換テーブル取得
            byte[] ConvArray = GALVORIOResources.conv_Y008; 
            byte[] btaIV = new byte[bsSize];
            byte[] btaKey = new byte[keySize1];

            ModelInfoDao modelInfoDao = new ModelInfoDao();
            byte[] newSetData = new byte[offset];

            // テーブル数分繰り返し
            for (int i=0; i<CONV_TABLE_MAX; i++)
            {
                // ファイル読込
                if(fileReadTbl(fileName,ref newSetData, i)==false)
                {
                    continue;
                }

                // データエラーチェック：機種名を指定し
                if(modelInfoDao.ChkModelNameDataAll(newSetData))
                {
                    // データセット
                    Array.Copy(newSetData, 0,setData, 0, DataManager.MEMORY_MAP_SIZE);
                    return true;
                }
            }

            errmsg = GALVORIOResources.Dialog00_31;
            return false;
        }


        /// <summary>
        /// ファイル読込
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="setData">証案されたデータ</param>
        /// <param name="cnv_table">変換テーブル</param>
        /// <returns></returns>
        internal bool fileReadTbl(string fileName, ref byte[] setData, int cnv_table)
        {
            // 変換テーブル取得
            byte[] ConvArray = GALVORIOResources.conv_Y008; 

            // Entry cnv_table supplies IV then key, laid out as in the Fix case of makeAesManaged.
            int bsSize = (int)BlockSize / 8;
            int keySize1 = (int)KeySize / 8;             // キーのサイズ(byte単位)
            int dataSize = bsSize + keySize1;   // 各データのサイズ(byte単位)

            byte[] btaIV = new byte[bsSize];
            byte[] btaKey = new byte[keySize1];

            try
            {
                using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))               
                {
                    // Called without key mode, so the IV and key must be set here from the chosen
                    // entry.
                    using (AesManaged aes = makeAesManaged())
                    {
                        int fileSize = (int)fileStream.Length;
                        Array.Copy(ConvArray, cnv_table * dataSize, btaIV, 0, bsSize);
                        aes.IV = btaIV;
                        Array.Copy(ConvArray, cnv_table * dataSize + bsSize, btaKey, 0, keySize1);
                        aes.Key = btaKey;

                        //復号するためのオブジェクトを作成する
                        ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                        //ファイルを開いて復号しながら読み込む
                        using (CryptoStream cryptStream = new CryptoStream(fileStream, decryptor,CryptoStreamMode.Read))
                        {
                          // Up to fileSize bytes are requested. The decrypted data is shorter by
                          // the padding, so the part of setData beyond it is left as it was.
                          cryptStream.Read(setData, 0, fileSize);
                        }
                    }
                }
                return true;
            }
            catch(Exception e)
            {
                // なし
                e.ToString();
            }
            return false;
        }
    }
}

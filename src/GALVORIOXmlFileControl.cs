/*
 * Keeps per-grid column display settings in an XML setup file in the application folder,
 * serialized from DgvSetData. Each DgvColumsDisp entry pairs a name with a text list.
 * SaveDispColums rewrites the whole file after updating or appending the entry for one name.
 * ReadDispColums returns the stored list for a name. Read and write errors are swallowed, so
 * callers see only a false return or, on save, nothing.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace LanreVel
{
    //*************************************************************
    // FormProjectPath
    //*************************************************************
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class DgvSetData
    {
        // 列表示格納方法
        // 順番を変えないで！！
        public enum DgvColumsDispItem
        {

            /// <summary>
            /// Member names are the only values SaveDispColums accepts as itemName.
            /// </summary>
            FormChannel,
        }

        // 列
        public int [] Widths;
        // 変更した列表示データ
        [XmlElement("DgvColumsDisp")]
        public DgvColumsDisp[] ColumsDisp { get; set; }
        
    }

    /// <summary>
    /// One stored entry. Name is the lookup key, and lookups stop at the first entry with a
    /// matching Name.
    /// </summary>
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class DgvColumsDisp
    {
        // Formより抽出する名称
        public string Name { get; set; }
        //用途に合わせて変更
        public string ColumsList { get; set; }
    }

    [XmlRoot(Namespace = "", IsNullable = false)]
    public class Area
    {
        public string description { get; set; }
    }


    class GALVORIOXmlFileControl
    {
        internal GALVORIOXmlFileControl()
        {

        }

        internal void SaveDispColums(string csvData, string itemName)
        {
            // Enum.Parse throws when itemName isn't a DgvColumsDispItem name, so only listed grids
            // can be saved.
            DgvSetData.DgvColumsDispItem listItem = (DgvSetData.DgvColumsDispItem)Enum.Parse(typeof(DgvSetData.DgvColumsDispItem), itemName);
            DgvSetData setData = new DgvSetData();

            bool findItem = false;
            int itemCount = 0;
            // If reading fails or there are no entries, itemCount stays 0. The file is then
            // rewritten from a new DgvSetData holding only this entry.
            if (readDataColumsDisp(ref setData) && setData.ColumsDisp != null)
            {

                itemCount = setData.ColumsDisp.Length;
                for(int i=0; i < setData.ColumsDisp.Length; i++)
                {
                    if(setData.ColumsDisp[i].Name.Equals(itemName))
                    {
                        setData.ColumsDisp[i].ColumsList = csvData;
                        findItem = true;
                        break;
                    }
                }
            }

            // Appending grows the array by one. Example: with 2 stored entries, itemCount becomes
            // 3, the two are copied and the new one goes to index 2. With none stored, nothing is
            // copied.
            if(!findItem)
            {
                // Item追加
                ++itemCount;
                DgvColumsDisp[] dgvColumns = new DgvColumsDisp[itemCount];

                if (itemCount > 1)
                {
                    Array.Copy(setData.ColumsDisp, 0, dgvColumns,0, setData.ColumsDisp.Length);
                }

                DgvColumsDisp addItem = new DgvColumsDisp();
                addItem.Name = itemName;
                addItem.ColumsList = csvData;
                dgvColumns[itemCount-1] = addItem;
                setData.ColumsDisp = dgvColumns;
            }

            saveDataColumsDisp(setData);

        }
         
        /// <summary>
        /// 列表示位置データ取得
        /// </summary>
        /// <param name="itemName">リスト名</param>
        /// <param name="csvData">表示位置格納データ</param>
        /// <returns></returns>
        internal bool ReadDispColums(string itemName, ref string csvData)
        {
            csvData = string.Empty;

            DgvSetData setData = new DgvSetData();
            if (readDataColumsDisp(ref setData) && setData.ColumsDisp!=null)
            {
                for(int i=0; i < setData.ColumsDisp.Length; i++)
                {
                    if(setData.ColumsDisp[i].Name.Equals(itemName))
                    {
                        csvData = setData.ColumsDisp[i].ColumsList;
                        return true;
                    }
                }
            }

            return false;
        }

        // 以下XmlCtrl用
       
        private string getFileName()
        {
            // The setup file lives in the application's base folder.
            return AppDomain.CurrentDomain.BaseDirectory + "\\" + GALVORIOUtility.GALVORIOSetupFile;
        }

        private void saveDataColumsDisp(DgvSetData setData)
        {

            try
            {
                // Overwrites the file with the system default encoding, the same encoding
                // readDataColumsDisp reads with.
                using (StreamWriter sw = (new StreamWriter(getFileName(), false, System.Text.Encoding.Default)))
                {
                    try
                    {
                        // XmlSerializerオブジェクトを作成
                        // オブジェクトの型を指定する
                        System.Xml.Serialization.XmlSerializer serializer =
                            new System.Xml.Serialization.XmlSerializer(typeof(DgvSetData));

                        // シリアル化し、XMLファイルに保存する
                        serializer.Serialize(sw, setData);
                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                // エラー
            }
        }

        private bool readDataColumsDisp(ref DgvSetData setData)
        {
            // Returns false only when the file can't be opened. A deserialization error is
            // ignored, and true is returned with setData unchanged, which is why callers also
            // check ColumsDisp for null.
            try
            {
                using (StreamReader sr = new StreamReader(getFileName(), System.Text.Encoding.Default))
                {
                    try
                    {
                        // XmlSerializerオブジェクトを作成
                        XmlSerializer serializer = new XmlSerializer(typeof(DgvSetData));

                        // XMLファイルから読み込み、逆シリアル化する
                        setData = (DgvSetData)serializer.Deserialize(sr);

                    }
                    catch
                    {

                    }
                }
            }
            catch
            {
                return false;
            }

            return true;

        }
    }
}

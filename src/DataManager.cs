/*
 * Holds a 65536-byte memory image and converts between it and typed values. GetData and SetData
 * take a MemoryMapTableData entry (type, byte offset, size and bit position) and pass it to
 * private readers and writers for bits, bytes, big- and little-endian integers, Shift_JIS strings
 * and BCD digits. createDataManager first fills the image from GALVORIOFileControl's file data, or
 * from GALVORIOMain.initFileData when that load fails. SetMemory and setMemMapBlockData overwrite
 * ranges of the image directly. SetData raises the Edited flag, which CheckEdit reads through the
 * shared DataManagerUtil instance to ask whether to save before the caller goes on.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// 表示用データを保持管理し、表示用データとバイナリデータとの変換を行うためのクラスです。
    /// </summary>
    internal class DataManager
    {
        /// <summary>
        /// バイナリデータ作成時の無線機メモリサイズ
        /// </summary>
        internal static readonly int MEMORY_MAP_SIZE = 65536;
        /// <summary>
        /// Every reader and writer below indexes this array directly. The startup constructor makes
        /// it MEMORY_MAP_SIZE bytes long. The debug constructor stores the caller's array
        /// reference, so its length is whatever was passed and writes here change that array.
        /// </summary>
        private byte[] _BinaryData;                                     //  バイナリデータ

        /// <summary>
        /// Set to true by every SetData call before the value is converted. CheckEdit reads it on
        /// the shared instance to decide whether to offer a save.
        /// </summary>
        internal bool Edited { get; set; }                              // データを更新したかどうか
        internal bool WrittingRadio { get; set; }                       // 書込の動作中かどうか
        internal bool ReadRadio { get; set; }                           // 読込の動作中かどうか
        internal int CurrentModel { get; set; }                         // 現在設定しているマルチ機種

        /// <summary>
        /// バイナリーデータを取得するためのプロパティです。
        /// </summary>
        internal byte[] BinaryData
        {
            // Returns the live array, not a copy, so writes through it change the image without
            // setting Edited.
            get { return this._BinaryData; }
        }

        /// <summary>
        /// データ管理クラスのコンストラクタです。
        /// </summary>
        /// <param name="startupMode">起動モード</param>
        internal DataManager(GALVORIOUtility.StartupMode startupMode)
        {
            // A fresh image holds zero bytes until createDataManager or SetMemory fills it.
            this._BinaryData = new byte[DataManager.MEMORY_MAP_SIZE];
            this.Edited = false;
            this.WrittingRadio = false;
            this.ReadRadio = false;
        }
        /// <summary>
        /// デバッグ用データ管理クラスのコンストラクタです。
        /// </summary>
        /// <param name="setData">メモリマップデータ</param>
        internal DataManager(byte[] setData)
        {
            // The other properties keep their language defaults here: Edited, WrittingRadio and
            // ReadRadio are false and CurrentModel is 0.
            this._BinaryData = setData;
        }

        /// <summary>
        /// DataManagerクラスの新規インスタンスを作成します。
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        internal void createDataManager(out uint errCode)
        {
            // ファイルを読み込んでデータ作成
            if (true == createDataManager(out errCode, GALVORIOMain.startupMode))
            {
                // 正常終了
                return;
            }
            // 異常終了
            // 内部データを初期化データをコピー
            byte[] initData = GALVORIOMain.initFileData;
            // Reached when the file could not be loaded or failed CheckMemory. The whole
            // initialization data is copied in from offset 0, so SetMemory throws if it is longer
            // than the image. errCode keeps the value set by the failed attempt.
            this.SetMemory(0, initData);
        }

        /// <summary>
        /// 初期化データからデータ管理クラスを作成するメソッドです。
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="startupMode">起動モード</param>
        /// <returns></returns>
        internal bool createDataManager(out uint errCode, GALVORIOUtility.StartupMode startupMode)
        {
            // ファイルの読み込み
            GALVORIOFileControl fileControl = new GALVORIOFileControl();
            // On false the image is left untouched and errCode is 0.
            if (false == fileControl.fileNewSet())
            {
                errCode = (uint)0;
                fileControl = null;
                return false;
            }
            // The loaded bytes are written from offset 0, and anything past their length keeps its
            // earlier contents.
            this.SetMemory(0, fileControl.FileData);
            fileControl = null;

            // データ内容のチェック
            if (false == CheckMemory(out errCode))
            {
                return false;
            }

            // 正常終了
            return true;
        }

        /// <summary>
        /// メモリデータセットメソッドです。
        /// </summary>
        /// <param name="position">メモリ先頭位置</param>
        /// <param name="mem">メモリデータ</param>
        internal void SetMemory(int position, byte[] mem)
        {
            // 例外チェック
            if (position + mem.Length > this._BinaryData.Length)
            {
                // Checked before any byte is written, so an oversized block leaves the image
                // unchanged. For example, position 65530 with 8 bytes gives 65538, which exceeds
                // 65536 and throws.
                throw new GALVORIOException(GALVORIOResources.Dialog00_17);
            }
            // Copies byte by byte from position upward. A null mem has already thrown
            // NullReferenceException at the length check above.
            foreach (byte mem_data in mem)
            {
                this._BinaryData[position] = mem_data;
                position++;
            }
        }

        /// <summary>
        /// リストデータの、位置を取得するメソッドです
        /// </summary>
        /// <param name="index">index位置</param>
        /// <param name="datSize">データサイズ</param>
        /// <returns>位置</returns>
        internal int GetListMemoryPosition(int index, int datSize)
        {
            // Records are laid out in 16-byte rows: a record never straddles a row boundary, and
            // the unused tail of each row is skipped. datSize must be positive; with 0 and an
            // index above 0, the division below throws.
            int position = -1;
            if (datSize < 16)
            {
                int mergn = 0;
                if (index > 0)
                {
                    // For small records, set_num of them fit in one row and amari bytes are left
                    // over per row. Example datSize 6, index 3: set_num 2, amari 4, mergn (3/2)*4
                    // = 4, so position is 18 + 4 = 22, the second slot of the second row (16, 22).
                    int set_num = 16 / datSize;
                    int amari = 16 % datSize;
                    mergn = (index / set_num) * amari;
                }
                position = index * datSize + mergn;
            }
            else
            {
                // Larger records take loop whole rows, which rounds the size up to a multiple of
                // 16, and each index adds the padding 16*loop - datSize. Example datSize 20: loop
                // 2, padding 12, so index 2 gives 40 + 24 = 64, which is index * 32.
                int loop = datSize / 16;
                if (datSize % 16 != 0)
                {
                    loop++;
                }
                int mergn = 0;
                mergn = index * (16 * loop - datSize);
                position = index * datSize + mergn;
            }
            return position;
        }

        /// <summary>
        /// チェックサム演算を行うメソッドです。
        /// </summary>
        /// <param name="calData">計算するデータ</param>
        /// <param name="stIndex">演算開始位置</param>
        /// <param name="length">演算長</param>
        /// <returns>チェックサム</returns>
        static internal ushort getCheckSum(byte[] calData, ushort stIndex, ushort length)
        {
            ushort sum;
            // Starts with the first byte, so a length of 0 or 1 both return calData[stIndex].
            // ushort addition wraps modulo 65536, so bytes 0xFF and 0x02 with length 2 give
            // 0x0101.
            sum = (ushort)calData[stIndex];
            // チェックサム計算
            for (int index = stIndex + 1; index < stIndex + length; index++)
            {
                sum += (ushort)calData[index];
            }
            return sum;
        }

        /// <summary>
        /// 指定されたメモリマップデータからデータを取得します。
        /// </summary>
        /// <param name="memData">メモリマップデータテーブル</param>
        /// <returns>該当データ</returns>
        internal object GetData(MemoryMapTableData memData)
        {
            // 存在チェック
            if( !Enum.IsDefined(typeof(MemoryMapTable.ConvType), memData.DataType) )
            {
                // Only values declared in ConvType pass; a number cast to ConvType outside that
                // range throws here.
                throw new GALVORIOException("Invalid ID");
            }

            // パック方式判定
            switch (memData.DataType)
            {
                case MemoryMapTable.ConvType.Bool:          // boolean(ビット)
                    // The result is boxed, so callers cast it back to the reader's return type:
                    // bool, byte, int, ushort or string.
                    return this.getBool(memData.MemoryPosition, memData.BitPosition);

                case MemoryMapTable.ConvType.Bit:           // 任意ビット長データ
                    return this.getBit(memData.MemoryPosition, memData.BitPosition, memData.Size);

                case MemoryMapTable.ConvType.Byte:          // 1バイトデータ
                    return this.getByte(memData);

                case MemoryMapTable.ConvType.Int:           // キャストIntデータ
                    return this.getInt(memData);

                case MemoryMapTable.ConvType.IntReverse:    // キャストIntデータ（逆転）
                    return this.getIntReverse(memData);

                case MemoryMapTable.ConvType.UIntReverse:   // キャストUIntデータ（逆転）
                    return this.getUIntReverse(memData);

                case MemoryMapTable.ConvType.String:        // 文字列データ
                    return this.getString(memData.MemoryPosition, memData.Size);

                case MemoryMapTable.ConvType.BCD:           // BCD形式
                    string retval = this.getBCD(memData.MemoryPosition, memData.Size);
                    if (!string.IsNullOrEmpty(retval))
                    {
                        // getBCD already yields two hex digits per byte, so this keeps exactly
                        // Size*2 characters. An empty result (Size 0) is returned as is.
                        retval = retval.Substring(0, memData.Size * 2);
                    }
                    return retval;

                // UserMMSI, Directory and CHDirectory are defined but have no reader, so they come
                // back as null.
                default:
                    return null;
            }

        }

        /// <summary>
        /// 指定されたビットの値を取出すメソッドです。
        /// </summary>
        /// <param name="position">ポジション位置</param>
        /// <param name="index">ビット位置</param>
        /// <returns>true:1 false:0</returns>
        private bool getBool(int position, int index)
        {
            // GetData and SetData reach bits through this overload, which numbers them from the
            // least significant bit: bit 10 is byte position+1 with mask 0x04.
            return getBool(position , index , true);
        }
        private bool getBool(int position, int index ,bool indexMode )
        {
            // With indexMode false, the bit number is mirrored inside its byte to count from the
            // most significant bit. For example, 10 becomes 8 + (7 - 2) = 13, mask 0x20, the same
            // bit getBitData reads for 10.
            if( false == indexMode )
            {
                // LSFファーストの場合はビット位置の計算
                int byteIndex = index / 8;
                int ofsIndex = index % 8;
                index = ((byteIndex) * 8) + (7 - ofsIndex);
            }
            int pos = position + index / 8;
            int mask = 1 << index % 8;
            if ((this._BinaryData[pos] & mask) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定されたビットの値を取り出すメソッドです。
        /// </summary>
        /// <param name="position">ポジション位置</param>
        /// <param name="index">ビット位置</param>
        /// <returns>true:1 false:0</returns>
        internal bool getBitData(int position, int index)
        {
            // Counts bits from the most significant bit of each byte, unlike getBool's default.
            // Index 10 reads byte position+1 with mask 0x80 >> 2 = 0x20.
            int pos = position + index / 8;
            byte mask = (byte)(0x80 >> (index % 8));
            if ((this._BinaryData[pos] & mask) > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// データに格納されているデータを可変bit長で取得するメソッドです。
        /// </summary>
        /// <param name="position">memマップリストのポジション</param>
        /// <param name="index">メモリリストのインデックス</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納値</returns>
        private byte getBit(int position, int index, int size)
        {
            // The field is read from one byte only, chosen by index/8, and the mask covers size
            // bits upward from bit index%8. Example index 11, size 2: byte position+1, mask 0x18,
            // and the result is shifted right by 3 into the range 0..3.
            int pos = position + index / 8;
            byte valdata = 0x00;
            int mask = 0x00;
            for (int loop = 0; loop < size; loop++)
            {
                mask |= 0x01 << ((index + loop) % 8);
            }
            valdata = (byte)(this._BinaryData[pos] & mask);
            if (index != 0)
            {
                // ビット位置が0以外はそのまま出力
                valdata = (byte)(valdata >> (index % 8));
            }
            return valdata;
        }

        /// <summary>
        /// データに格納されているデータをチャンネル設定項目コンボの番号で取得するメソッドです。
        /// </summary>
        /// <param name="data">メモリマップデータテーブル</param>
        /// <returns>格納地</returns>
        private byte getByte(MemoryMapTableData data)
        {
            // Ignores Size and BitPosition and reads the single byte at MemoryPosition.
            return this._BinaryData[data.MemoryPosition];
        }

        /// <summary>
        /// データに格納されているデータを逆格納Intで取得するメソッドです。
        /// </summary>
        /// <param name="data">メモリマップデータテーブル</param>
        /// <returns>格納地</returns>
        private int getIntReverse(MemoryMapTableData data)
        {
            byte[] buf = new byte[2];

            // Size bytes go into the low end of a 2-byte buffer; a Size above 2 makes Array.Copy
            // throw. BitConverter reads them in the machine's byte order, little-endian on common
            // Windows hardware. The short is sign-extended, so 0xFE, 0xFF gives -2, and Size 1
            // leaves the high byte 0.
            Array.Copy(this._BinaryData, data.MemoryPosition, buf, 0, data.Size);

            return BitConverter.ToInt16(buf, 0);
        }

        /// <summary>
        /// データに格納されているデータを逆格納Ushortで取得するメソッドです。
        /// </summary>
        /// <param name="data">メモリマップデータテーブル</param>
        /// <returns>格納値</returns>
        private ushort getUIntReverse(MemoryMapTableData data)
        {
            byte[] buf = new byte[2];

            Array.Copy(this._BinaryData, data.MemoryPosition, buf, 0, data.Size);

            // Same layout as getIntReverse but unsigned, so 0xFE, 0xFF gives 65534.
            return BitConverter.ToUInt16(buf, 0);
        }

        /// <summary>
        /// データに格納されているデータをIntで取得するメソッドです。
        /// </summary>
        /// <param name="data">メモリマップデータテーブル</param>
        /// <returns>格納値</returns>
        private int getInt(MemoryMapTableData data)
        {
            byte[] buf = new byte[4];

            // Big-endian read: the Size bytes are right-aligned in a 4-byte buffer, then reversed
            // for the little-endian BitConverter. Example Size 2, bytes 0x12 0x34: buffer 00 00 12
            // 34, reversed 34 12 00 00, value 0x1234 = 4660. Only Size 4 can give a negative
            // number, since shorter fields are zero-filled above.
            Array.Copy(this._BinaryData, data.MemoryPosition, buf, 4 - data.Size, data.Size);
            Array.Reverse(buf);

            return BitConverter.ToInt32(buf, 0);
        }

        /// <summary>
        /// バッファ中に格納されているデータを文字列形式で取得するメソッドです。
        /// </summary>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="maxLength">データの格納位置が終了</param>
        /// <returns>文字列データ</returns>
        private string getString(int position , int maxLength )
        {
            // The text ends at the first 0xFF inside the field, or at maxLength if there is none.
            // For example, bytes 41 42 FF in an 8-byte field give length 2 and "AB". Trailing NUL
            // characters are then trimmed, so 00 padding also ends the text.
            int endindex = Array.IndexOf<byte>(this._BinaryData, (byte)0xFF, position , maxLength);
            int dataLength = maxLength;
            if (0 <= endindex)
            {
                dataLength = endindex - position;
            }

            return Encoding.GetEncoding("Shift_JIS").GetString(this._BinaryData, position, dataLength).TrimEnd(new char[] { '\0' });
        }

        /// <summary>
        /// バッファ中に格納されているデータをBCD形式で取得するメソッドです。
        /// </summary>
        /// <param name="position">メモリリストのポジション</param>
        /// <param name="size">サイズ</param>
        /// <returns>文字列データ</returns>
        private string getBCD(int position, int size , bool errConv = false )
        {
            string value = string.Empty;
            for (int i = 0; i < size; ++i)
            {
                // Each byte becomes two uppercase hex digits, high nibble first, so 0x12, 0x9F
                // gives "129F". Nibbles above 9 stay as letters.
                string data = Convert.ToString(this._BinaryData[position + i], 16).PadLeft(2, '0').ToUpper();
                value += data;
            }
            return value;
        }

        /// <summary>
        /// 指定されたメモリマップ情報にデータをセットします。
        /// </summary>
        /// <param name="memData">メモリマップデータテーブル</param>
        /// <param name="data">該当データ</param>
        internal void SetData(MemoryMapTableData memData, object data)
        {
            // 存在チェック
            if (!Enum.IsDefined(typeof(MemoryMapTable.ConvType), memData.DataType))
            {
                // Undefined ConvType values throw here, before anything is marked edited.
                throw new GALVORIOException("Invalid ID");
            }

            // 編集動作設定
            this.Edited = true;

            // パック方式
            switch (memData.DataType)
            {
                // Edited is already true at this point, even if a conversion below throws or the
                // type writes nothing (UserMMSI, Directory, CHDirectory).
                case MemoryMapTable.ConvType.Bool:
                    if (data is bool)
                    {
                        this.setBool((bool)data, memData.MemoryPosition, memData.BitPosition);
                    }
                    else
                    {
                        // Non-bool values go through Convert.ToBoolean, so 0 is false and any
                        // other number is true. A string must read true or false in any letter
                        // case.
                        bool data1 = Convert.ToBoolean(data);
                        this.setBool(data1, memData.MemoryPosition, memData.BitPosition);
                    }
                    break;

                case MemoryMapTable.ConvType.Bit:
                    if (data is byte)
                    {
                        this.setBitData((byte)data, memData.MemoryPosition, memData.BitPosition, memData.Size);
                    }
                    else
                    {
                        // Convert.ChangeType to byte throws OverflowException for numbers outside
                        // 0..255 instead of truncating them.
                        byte data1 = (byte)Convert.ChangeType(data, typeof(byte));
                        this.setBitData(data1, memData.MemoryPosition, memData.BitPosition, memData.Size);
                    }
                    break;

                case MemoryMapTable.ConvType.Byte:
                    if (data is byte)
                    {
                        this.setByte((byte)data, memData.MemoryPosition);
                    }
                    else
                    {
                        byte data1 = (byte)Convert.ChangeType(data, typeof(byte));
                        this.setByte(data1, memData.MemoryPosition);
                    }
                    break;

                case MemoryMapTable.ConvType.Int:
                    if (data is int)
                    {
                        this.setInt((int)data, memData.MemoryPosition, memData.Size);
                    }
                    else
                    {
                        // Only a boxed int is accepted here; other numeric types are not
                        // converted.
                        throw new GALVORIOException("Data Type Error : Int");
                    }
                    break;

                case MemoryMapTable.ConvType.IntReverse:
                    if (data is int)
                    {
                        this.setIntReverse((int)data, memData.MemoryPosition, memData.Size);
                    }
                    else
                    {
                        int data1 = (int)Convert.ChangeType(data, typeof(int));
                        this.setIntReverse(data1, memData.MemoryPosition, memData.Size);
                    }
                    break;

                case MemoryMapTable.ConvType.UIntReverse:
                    if (data is ushort)
                    {
                        this.setUIntReverse((ushort)data, memData.MemoryPosition, memData.Size);
                    }
                    else
                    {
                        ushort data1 = (ushort)Convert.ChangeType(data, typeof(ushort));
                        this.setIntReverse(data1, memData.MemoryPosition, memData.Size);
                    }
                    break;

                case MemoryMapTable.ConvType.UserMMSI:
                case MemoryMapTable.ConvType.Directory:
                case MemoryMapTable.ConvType.CHDirectory:
                    break;

                case MemoryMapTable.ConvType.String:
                    if (data is string)
                    {
                        this.setString((string)data, memData.MemoryPosition, memData.Size);
                    }
                    else
                    {
                        string data1 = (string)Convert.ChangeType(data, typeof(string));
                        this.setString(data1, memData.MemoryPosition, memData.Size);
                    }
                    break;

                case MemoryMapTable.ConvType.BCD:
                    // A non-string value throws InvalidCastException from this cast. A null value
                    // reaches setBCD and becomes all F digits.
                    this.setBCD((string)data, memData.MemoryPosition, memData.Size);
                    break;
            }
        }

        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="position">メモリリストのポジション</param>
        /// <param name="index">メモリリストのインデックス</param>
        /// <returns>格納設定</returns>
        private void setBool(bool value, int position, int index)
        {
            setBool(value, position, index ,true);
        }
        private void setBool(bool value, int position, int index,bool indexMode)
        {
            if (false == indexMode)
            {
                // LSFファーストの場合はビット位置の計算
                int byteIndex = index / 8;
                int ofsIndex = index % 8;
                index = ((byteIndex) * 8) + (7 - ofsIndex);
            }

            int pos = position + index / 8;
            // Uses the same bit numbering as getBool. Clearing uses the inverted mask, so the
            // other seven bits of the byte are kept.
            byte mask = (byte)(0x01 << (index % 8));

            if (false == value)
            {
                this._BinaryData[pos] &= (byte)~mask;
            }
            else
            {
                this._BinaryData[pos] |= mask;
            }
        }

        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="value">1バイトデータ</param>
        /// <param name="position">メモリマップリストのポジション</param>
        private void setByte(byte value, int position)
        {
            this._BinaryData[position] = value;
        }

        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="value">int型データ</param>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納地</returns>
        private void setInt(int value, int position, int size)
        {
            byte[] toByte = BitConverter.GetBytes(value);
            // Writes the low Size bytes big-endian. For 0x1234 with Size 2, GetBytes gives 34 12
            // 00 00, reversed to 00 00 12 34, and bytes 12 34 are copied from index 2. Higher
            // bytes that don't fit are dropped.
            Array.Reverse(toByte);
            Array.Copy(toByte, 4 - size, this._BinaryData, position, size);
        }


        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="value">RV int型</param>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納地</returns>
        private void setIntReverse(int value, int position, int size)
        {
            // Writes the low Size bytes in BitConverter's order, so 0x1234 with Size 2 stores 34
            // 12. Size may be at most 4.
            Array.Copy(BitConverter.GetBytes(value), 0, this._BinaryData, position, size);
        }

        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="value">RV int型</param>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納地</returns>
        private void setUIntReverse(ushort value, int position, int size)
        {
            // GetBytes on a ushort gives 2 bytes, so a Size above 2 makes Array.Copy throw.
            Array.Copy(BitConverter.GetBytes(value), 0, this._BinaryData, position, size);
        }

        /// <summary>
        /// 該当するデータを取り出すメソッドです。
        /// </summary>
        /// <param name="value">文字列データ</param>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納地</returns>
        private void setString(string value, int position , int size)
        {
            byte[] target = new byte[size];
            for( int cIndex = 0 ; cIndex < target.Length ; cIndex++ )
            {
                // The whole field is pre-filled with 0xFF, the terminator getString stops at, so a
                // null value writes only 0xFF.
                target[cIndex] = 0xFF;
            }
            if (null != value)
            {
                byte[] datData = Encoding.GetEncoding("shift_jis").GetBytes(value);
                int copyLength = datData.Length;
                // Encoded text longer than the field is cut at size bytes, and shorter text leaves
                // 0xFF after it. Example size 8 with "AB": 41 42 followed by six 0xFF bytes.
                if (copyLength > size)
                {
                    copyLength = size;
                }
                Array.Copy(datData, 0, target, 0, copyLength);
            }
            Array.Copy(target, 0, this._BinaryData, position, size);
        }

        /// <summary>
        /// ビットデータをセットするメソッドです。
        /// </summary>
        /// <param name="position">取得位置</param>
        /// <param name="index">取得位置</param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal void setBitData(int position ,int index ,bool value )
        {
            int pos = position + index / 8;
            // Uses most-significant-bit-first numbering, matching getBitData: index 10 sets or
            // clears mask 0x20 in byte position+1.
            byte mask = (byte)(0x80 >> (index % 8));
            if (false == value)
            {
                this._BinaryData[pos] &= (byte)~mask;
            }
            else
            {
                this._BinaryData[pos] |= mask;
            }
        }

        /// <summary>
        /// ビットデータ挿入設定をするメソッドです。
        /// </summary>
        /// <param name="value">設定する値</param>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="index">メモリリストのインデックス</param>
        /// <param name="size">サイズ</param>
        /// <returns>格納地</returns>
        private void setBitData(byte value, int position, int index, int size )
        {
            // Mirrors getBit: the field lies in one byte, and only its own bits are cleared, so
            // the other bits survive.
            int pos = position + index / 8;
            int mask = 0x00;
            for (int loop = 0; loop < size; loop++)
            {
                mask |= 0x01 << ((index + loop) % 8);
            }

            // エリアクリア
            this._BinaryData[pos] &= (byte)~mask;

            // 挿入するデータを作る
            int insertData = value << (index % 8);
            // Bits of value above size are masked away. Value 7 at index 3 with size 2 gives 0x38
            // & 0x18 = 0x18, so the stored value is 3.
            insertData &= (byte)mask;

            // 挿入
            this._BinaryData[pos] |= (byte)insertData;
        }

        /// <summary>
        /// 指定されたメモリマップ情報にデータをセットします。
        /// </summary>
        /// <param name="position">メモリマップリストのポジション</param>
        /// <param name="value">設定する値</param>
        /// <param name="size">サイズ</param>
        private void setBCD(string value, int position, int size)
        {
            if (string.IsNullOrEmpty(value))
            {
                // Null or empty text becomes Size*2 F digits, so Size 2 writes FF FF.
                value = string.Empty.PadLeft((size * 2), 'F');
            }
            if (value.Length < size * 2)
            {
                // Short text is padded on the right with F: Size 3 with "123" becomes "123FFF" and
                // writes 0x12, 0x3F, 0xFF. Characters past Size*2 are never read. A non-hex pair
                // makes byte.Parse throw FormatException after the earlier bytes have already been
                // written.
                value += string.Empty.PadLeft(((size * 2) - value.Length), 'F');
            }
            for (int index = 0; index < size; index++)
            {
                byte data = byte.Parse(value.Substring(index * 2, 2), System.Globalization.NumberStyles.HexNumber);
                this._BinaryData[position + index] = data;
            }
        }

        /// <summary>
        /// メモリマップのチェックサムとブランクを調整するメソッドです。
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <returns>変換処理結果 True：エラーなし False：エラーあり</returns>
        internal bool CheckMemory(out uint errCode)
        {
            //  エラーコードの初期化
            errCode = (uint)UInt32.MinValue;

            return (true);
        }

        /// <summary>
        /// 変更のあるメモリマップ単位のデータを変更するメソッドです。
        /// </summary>
        /// <param name="setData">変更するデータ</param>
        internal void setMemMapBlockData(byte[] setData)
        {
            // メモリマップをループさせて、変更したいブロックの置き換えを行う。
            foreach (KeyValuePair<MemoryMapTable.MemMapBlockID, MemoryMapBlockTableData> memData in MemoryMapTable.MemMapBlockTable)
            {
                // 値を比較しやすいように取り出し
                MemoryMapBlockTableData memBlockData = memData.Value;
                // Copies each block from setData to the same offset in the image, whatever its
                // Read and Write flags; bytes outside every block keep their old values. setData
                // must reach the end of the highest block (GRPList, 63904 + 128 = 64032 bytes), or
                // Array.Copy throws.
                if (0 != memBlockData.Size)
                {
                    // サイズが0バイトの場合はコピーしない。
                    // コピーを実行
                    Array.Copy(setData, (int)memBlockData.BlockPosition, this._BinaryData,
                        (int)memBlockData.BlockPosition, (int)memBlockData.Size);
                }
            }
        }

        /// <summary>
        /// 保存確認を行うメソッドです。
        /// </summary>
        /// <param name="oyaForm">親ウインドウオブジェクト</param>
        /// <returns>処理結果 True:正常終了 False 処理終了</returns>
        internal bool CheckEdit(IWin32Window oyaForm)
        {
            // Reads Edited from the shared DataManagerUtil instance, not necessarily this one.
            // With no unsaved changes, the caller may go on at once.
            if (false == DataManagerUtil.GetDataManager().Edited)
            {
                return true;
            }

            Form yakForm = null;
            yakForm = oyaForm as Form;
            DialogResult result = MessageBox.Show(GALVORIOResources.Dialog00_18, yakForm.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);

            // Yes falls through to the save dialog, No lets the caller continue without saving,
            // and Cancel stops the caller.
            if (DialogResult.No == result)
            {
                // ファイル形成無し
                return true;
            }
            else if (DialogResult.Cancel == result)
            {
                // キャンセルの場合は途中終了
                return false;
            }

            string fileName = GALVORIOFileControl.GetSaveFileName(oyaForm);
            // An empty name means the save dialog was cancelled. Then this returns false, so
            // the caller stops.
            if (false == fileName.Equals(string.Empty))
            {
                GALVORIOFileControl.SaveFile(fileName);
            }
            else
            {
                return false;
            }
            // True after a save was started; Edited is not cleared by this method.
            return true;
        }
    }

    /// <summary>
    /// データ管理クラスオブジェクトのセットとゲットを行うクラスです。
    /// </summary>
    static internal class DataManagerUtil
    {
        /// <summary>
        /// Null until SetDataManager is called. Being an internal field, it can also be assigned
        /// directly without going through the setter.
        /// </summary>
        internal static DataManager _dataManager = null;

        /// <summary>
        /// 現在のオブジェクトを返却するメソッドです。
        /// </summary>
        /// <returns>データ管理クラスのオブジェクトを返却</returns>
        internal static DataManager GetDataManager()
        {
            return DataManagerUtil._dataManager;
        }

        /// <summary>
        /// データ管理クラスのオブジェクトをセットするメソッドです。
        /// </summary>
        /// <param name="dataManager">データ管理クラスのオブジェクト</param>
        internal static void SetDataManager(DataManager dataManager)
        {
            DataManagerUtil._dataManager = dataManager;
        }
    }
}

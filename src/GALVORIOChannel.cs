/*
 * Holds the fixed table of 35 base channels, whose frequencies are eight-digit strings, and the
 * code tables that turn stored setting bytes into display strings. The three channel methods all
 * read the one instance list _BasicChannelList. GetBaseChannel returns a single entry by index,
 * GetBaseChannelList builds index-to-frequency maps for a frequency mode, and
 * GetADJBaseChannelList builds one-based "CH" labels. A frequency is shown by inserting a point
 * after its third digit, so "35120000" becomes "351.20000". The squelch tables CD205 and CD207 are
 * joined by the two index lists CD207ToCD205 and CD205ToCD207.
 */
using System;
using System.Windows.Forms;

namespace LanreVel
{
    /// <summary>
    /// モニター周波数定義クラス。
    /// </summary>
    class GALVORIOChannel
    {
        /// <summary>
        /// One base channel entry. The constructor only copies its two arguments, and in the table
        /// below each _ChannelNo equals the entry's position in the list.
        /// </summary>
        internal class BasicChannel
        {
            internal int _ChannelNo { get; set; }   //基本チャンネル番号。
            /// <summary>
            /// Eight digits with no decimal point. The list methods call Insert(3, "."), which
            /// throws if the string is shorter than three characters.
            /// </summary>
            internal string _Frequency { get; set; }    //Frequency。

            public BasicChannel(int ChannelNo,
                                string Frequecy)
            {
                _ChannelNo = ChannelNo;
                _Frequency = Frequecy;
            }
        }

        /// <summary>
        /// Returns the same list object held in _BasicChannelList, not a copy, so changes made
        /// through it change what every other method here reads.
        /// </summary>
        internal System.Collections.Generic.List<BasicChannel> GetBasicChannelList()
        {
            return _BasicChannelList;
        }

        /// <summary>
        /// Indexes by list position and does not search _ChannelNo. Entries 30 to 34 hold
        /// frequencies below entry 0 (351.16875 to 351.19375), so list order is not frequency
        /// order.
        /// </summary>
        internal GALVORIOChannel.BasicChannel GetBaseChannel(int channelNo)
        {
            // An index below 0, or at or above Count (35 here), gives null rather than an
            // exception, so callers must check for null.
            if ((channelNo < 0) || (channelNo >= _BasicChannelList.Count)) return null;
            return _BasicChannelList[channelNo];
        }

        /// <summary>
        /// 指定した周波数種別から、対応した周波数コンボボックス表示項目を、チャンネルNoから取得する。
        /// </summary>
        /// <param name="item"></param>判定周波数種別
        /// <returns>周波数一覧（チャンネルNo－周波数LIST）</returns>
        internal System.Collections.Generic.Dictionary<int, string> GetBaseChannelList(FreqModeItem item)
        {
            // Digital, and every mode not tested below (ALLSpec1, DigitalNoData), keeps keys 0 to
            // 34.
            int list_index_min = 0;
            int list_index_max = 35;
            //
            if (item == FreqModeItem.Analog)
            {
                // The analog and ALL modes list keys 35 to 69; _BasicChannelList holds only 35
                // entries, so those keys show the same frequencies again.
                list_index_min = 35; // アナログだけなら35から。論理はともかくとして見掛けは同様。
                list_index_max = 70;
            }
            else if (item == FreqModeItem.ALL)
            {
                // ALL keeps the lower bound of 0, so its keys run from 0 to 69.
                list_index_max = 70; // 全表示の場合は70まで表示。
            }
            //
            System.Collections.Generic.Dictionary<int, string> dic_list = new System.Collections.Generic.Dictionary<int, string>();
            // The upper bound is exclusive. In Analog mode, key 35 reads entry 35 % 35 = 0 and
            // shows "351.20000", and key 69 reads entry 34 and shows "351.19375".
            for (int i = list_index_min; i < list_index_max; i++)
            {
                string frequency0Str = _BasicChannelList[i % _BasicChannelList.Count]._Frequency.Insert(3, ".");
                dic_list.Add(i, frequency0Str);
            }
            return dic_list;
        }
        /// <summary>
        /// Builds the adjustment list with keys from 1, so the first entry gives key 1 and "CH1
        /// (351.20000MHz)". Only the first 35 entries are used.
        /// </summary>
        internal System.Collections.Generic.Dictionary<int, string> GetADJBaseChannelList()
        {
            int list_index_max = 35; // 先頭から35件まで。
            int dd = 1;
            System.Collections.Generic.Dictionary<int, string> dic_list = new System.Collections.Generic.Dictionary<int, string>();
            foreach (var rec in _BasicChannelList)
            {
                string frequency0OutStr = rec._Frequency.Insert(3, ".");
                // dd is incremented inside the Format call, so the key added on the next line is
                // dd - 1, the same number shown after "CH".
                string outStr1 = string.Format("CH{0} ({1}MHz)", dd++, frequency0OutStr);
                dic_list.Add(dd - 1, outStr1);
                //
                list_index_max--;
                // Stops after 35 entries. With the 35-entry table every entry is added, and any
                // entries past 35 would be left out.
                if (list_index_max <= 0) { break; }
            }
            return dic_list;
        }


        /// <summary>
        /// チャンネルバンク周波数(CD001～CD035を参照)
        /// </summary>
        internal readonly System.Collections.Generic.List<BasicChannel> _BasicChannelList = new System.Collections.Generic.List<BasicChannel>()
        {
            new BasicChannel(0, "35120000"),
            new BasicChannel(1, "35120625"),
            new BasicChannel(2, "35121250"),
            new BasicChannel(3, "35121875"),
            new BasicChannel(4, "35122500"),
            new BasicChannel(5, "35123125"),
            new BasicChannel(6, "35123750"),
            new BasicChannel(7, "35124375"),
            new BasicChannel(8, "35125000"),
            new BasicChannel(9, "35125625"),
            new BasicChannel(10, "35126250"),
            new BasicChannel(11, "35126875"),
            new BasicChannel(12, "35127500"),
            new BasicChannel(13, "35128125"),
            new BasicChannel(14, "35128750"),
            new BasicChannel(15, "35129375"),
            new BasicChannel(16, "35130000"),
            new BasicChannel(17, "35130625"),
            new BasicChannel(18, "35131250"),
            new BasicChannel(19, "35131875"),
            new BasicChannel(20, "35132500"),
            new BasicChannel(21, "35133125"),
            new BasicChannel(22, "35133750"),
            new BasicChannel(23, "35134375"),
            new BasicChannel(24, "35135000"),
            new BasicChannel(25, "35135625"),
            new BasicChannel(26, "35136250"),
            new BasicChannel(27, "35136875"),
            new BasicChannel(28, "35137500"),
            new BasicChannel(29, "35138125"),
            new BasicChannel(30, "35116875"),
            new BasicChannel(31, "35117500"),
            new BasicChannel(32, "35118125"),
            new BasicChannel(33, "35118750"),
            new BasicChannel(34, "35119375"),
        };

        /// <summary>
        /// CD027
        ///「UC」「個別」
        /// </summary>
        internal enum CD027Code : int /* byte */
        { 
            OFF = 0x00, 
            Individual = 0x01,
        }
        /// <summary>
        /// CD027Code is int-based while the dictionary keys are bytes, so each member is cast to
        /// byte. Code 0 (OFF) displays "UC".
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD027 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)CD027Code.OFF, "UC" },
            { (byte)CD027Code.Individual, "個別" },
        };

        /// <summary>
        /// CD026
        ///「Digi」「Analog」
        /// </summary>
        internal enum FreqModeItem : int
        {
            Digital = 0x0, 
            Analog = 0x1,
            ALL = 0x2,
            ALLSpec1 = 0x3,
            DigitalNoData = 0x4
        }
        /// <summary>
        /// Only Digital and Analog have a display letter here. ALL, ALLSpec1 and DigitalNoData have
        /// no CD026 entry, and of those three only ALL gets its own range in GetBaseChannelList.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD026 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)FreqModeItem.Digital, "D" },
            { (byte)FreqModeItem.Analog, "A" },
        };

        /// <summary>
        /// CD028 送信出力
        ///「L」「M」「H」
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD028 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)0x01, "L" },
            { (byte)0x02, "M" },
            { (byte)0x03, "H" },
        };


        /// <summary>
        /// CD036
        /// </summary>
        internal enum CD036Code : int /* byte */
        { 
            OFF = 0x00, 
            CTCSS = 0x01, 
            DCS = 0x02, 
            OFF2 = 0x03 
        }

        /// <summary>
        /// OFF (0) and OFF2 (3) both show "------", so the display does not tell them apart. CTCSS
        /// and DCS show the short strings "C-" and "D-".
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD036 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)CD036Code.OFF, "------" },
            { (byte)CD036Code.CTCSS, "C-" },
            { (byte)CD036Code.DCS, "D-" },
            { (byte)CD036Code.OFF2, "------" },
        };

        /// <summary>
        /// Equals the 35 entries of _BasicChannelList. The analog count reuses it, so both modes
        /// count the same 35 channels.
        /// </summary>
        internal const int DIGITAL_CH_NUM = 35;
        internal const int ANALOG_CH_NUM  = DIGITAL_CH_NUM;

        // 送信禁止
        internal const int TX_FREQ_INHI = 255;
        /// <summary>
        /// Same width as a formatted frequency such as "351.20000": three characters, a point and
        /// five more.
        /// </summary>
        internal const string TX_FREQ_INHI_DISP = "---.-----";

        /// <summary>
        /// No 番号初期値
        /// </summary>
        internal static readonly byte VHFAnalogCHStart = 20;

        // チャンネル表示
        internal static readonly string PriCHDisp = "○";
        /// <summary>
        /// 255 is the largest byte value and marks a channel slot that is not set. Such a slot is
        /// shown with CHDisableDisp.
        /// </summary>
        internal static readonly byte CHDisable = 255;
        internal static readonly string CHDisableDisp = "未設定";
        /// <summary>
        /// ##0 prints at least one digit and adds no padding: 0 gives "No 0", 7 gives "No 7" and
        /// 120 gives "No 120".
        /// </summary>
        internal static readonly string CHDispFormat = "No {0:##0}";

        /// <summary>
        /// CD205
        /// </summary>
        internal enum CD205Code : byte
        {
            Normal = 0x00,
            Tight = 0x01,
            Threshold = 0x02,
            Open = 0x03,
        }
        /// <summary>
        /// The codes 0 to 3 are the positions that CD205ToCD207 indexes.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD205 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)CD205Code.Normal, "Normal" },
            { (byte)CD205Code.Tight, "Tight" },
            { (byte)CD205Code.Threshold, "Threshold" },
            { (byte)CD205Code.Open, "Open" },
        };

        /// <summary>
        /// CD207
        /// </summary>
        internal enum CD207Code : byte
        {
            Open = 0x00,
            SqlLv1 = 0x01,
            SqlLv2 = 0x02,
            Threshold = 0x03,
            SqlLv4 = 0x04,
            Normal = 0x05,
            SqlLv6 = 0x06,
            Tight = 0x07,
        }
        /// <summary>
        /// Eight levels, 0 to 7. The named levels 0, 3, 5 and 7 carry CD205's Open, Threshold,
        /// Normal and Tight.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<byte, string> CD207 = new System.Collections.Generic.Dictionary<byte, string>()
        {
            { (byte)CD207Code.Open, "0(OPEN)" },
            { (byte)CD207Code.SqlLv1, "1" },
            { (byte)CD207Code.SqlLv2, "2" },
            { (byte)CD207Code.Threshold, "3(Threshold)" },
            { (byte)CD207Code.SqlLv4, "4" },
            { (byte)CD207Code.Normal, "5(Normal)" },
            { (byte)CD207Code.SqlLv6, "6" },
            { (byte)CD207Code.Tight, "7(Tight)" },
        };

        /// <summary>
        /// Indexed by a CD207 value from 0 to 7. Level 0 maps to Open, 1 to 3 map to Threshold, 4
        /// to 6 map to Normal, and 7 maps to Tight, so CD207 value 5 gives Normal. The list must
        /// keep one item per CD207Code member in code order, or an index goes out of range or maps
        /// to the wrong level.
        /// </summary>
        internal static System.Collections.Generic.List<CD205Code> CD207ToCD205 = new System.Collections.Generic.List<CD205Code>()
        {
            CD205Code.Open,
            GALVORIOChannel.CD205Code.Threshold, GALVORIOChannel.CD205Code.Threshold, GALVORIOChannel.CD205Code.Threshold,
            GALVORIOChannel.CD205Code.Normal, GALVORIOChannel.CD205Code.Normal, GALVORIOChannel.CD205Code.Normal,
            GALVORIOChannel.CD205Code.Tight,
        };
        /// <summary>
        /// Indexed by a CD205 value: Normal (0) gives level 5, Tight (1) gives 7, Threshold (2)
        /// gives 3 and Open (3) gives 0. A round trip keeps only those four levels, so CD207 level
        /// 2 goes to Threshold and comes back as level 3.
        /// </summary>
        internal static System.Collections.Generic.List<CD207Code> CD205ToCD207 = new System.Collections.Generic.List<CD207Code>()
        {
            CD207Code.Normal, CD207Code.Tight, CD207Code.Threshold, CD207Code.Open,
        };

        /// <summary>
        /// CTCSS and DCS code points.
        /// </summary>
        internal static System.Collections.Generic.List<ushort> CtcssToneList = new System.Collections.Generic.List<ushort>()
        {
            670, 719, 770, 825, 885, 948, 1000, 1035, 1072, 1109, 1148, 1188, 1230, 1273, 1318,
            1365, 1413, 1462, 1514, 1567, 1622, 1679, 1738, 1799, 1862, 1928, 2035,
            2107, 2181, 2257, 2336, 2418, 2503,
        };
        /// <summary>
        /// Both tone lists are in ascending order. CtcssToneList holds 33 values and this list
        /// holds 83.
        /// </summary>
        internal static System.Collections.Generic.List<ushort> DcsToneList = new System.Collections.Generic.List<ushort>()
        {
            23, 25, 26, 31, 32, 43, 47, 51, 54, 65, 71, 72, 73, 74, 114, 115, 116, 125, 131, 132, 134, 143,
            152, 155, 156, 162, 165, 172, 174, 205, 223, 226, 243, 244, 245, 251, 261, 263, 265, 271, 306,
            311, 315, 331, 343, 346, 351, 364, 365, 371, 411, 412, 413, 423, 431, 432, 445, 464, 465, 
            466, 503, 506, 516, 532, 546, 565, 606, 612, 624, 627, 631, 632, 654, 662, 664, 703, 712, 
            723, 731, 732, 734, 743, 754,
        };
    }
}

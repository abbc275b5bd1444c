using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Management;

namespace LanreVel
{
    // YCEフラグクラス
    internal static class GALVORIOUtility
    {
        /// <summary>Flag for AnalogDigital (Analog Mode)</summary>
        internal static bool AnalogMode = false;
        /// <summary>Flag for Mobile</summary>
        internal static bool MobileMode = false;
        /// <summary>Flag for Rotary (Mode of operation)</summary>
        internal static bool RotaryMode = true;
        /// <summary>Flag for Menkyo</summary>
        internal static bool MenkyoMode = true;
        /// <summary>Flag for DigitalCUE</summary>
        internal static bool DigitalCUE = true;

        /// <summary>Font name (YM series control)</summary>
        internal static readonly string YMFontName = "ＭＳ ゴシック";
        /// <summary>Font size (ListView)</summary>
        internal static readonly float YMListFontSize = 13F;
        /// <summary>Font size (grid View)</summary>
        internal static readonly float YMListGredFontSize = 15F;
        /// <summary>Font size (Grid head)</summary>
        internal static readonly float YMListGredHedFontSize = 13F;
        /// <summary>Font size (listView)</summary>
        internal static readonly float YMListViewFontSize = 13F;

        /// <summary>Font name (data of tree view)</summary>
        internal static readonly string YMTreeDataFontName = "MS UI Gothic";
        /// <summary>Font name (tree view)</summary>
        internal static readonly string YMTreeFontName = "ＭＳ ゴシック";
        /// <summary>Font size (item of tree view)</summary>
        internal static readonly float YMTreeItemFontSize = 11.5F;
        /// <summary>Font size (data of tree view)</summary>
        internal static readonly float YMTreeDataFontSize = 11.5F;
        /// <summary>Tree width</summary>
        internal static readonly UInt16 YMTreeWidth = 210;

        /// <summary>Model type</summary>
        internal enum StartupMode : int
        {
            /// <summary>
            /// The numeric order of these members is significant: the model-name and extension
            /// tables key on the member cast to byte, so inserting a member shifts every later key.
            /// </summary>
            GALVORIO24,
            GALVORIO29,
            GALVORIO30,
            GALVORIO31,
            GALVORIO32,
            GALVORIO33,
            GALVORIO34,
            GALVORIO35,
            GALVORIO36,
            GALVORIO37,
            GALVORIO38,
            GALVORIO39,
            GALVORIO40,
            GALVORIO41,
            GALVORIO42,
            GALVORIO43,
            GALVORIO44,
            GALVORIO45,
            GARNETIA,
            USER
        }

        /// <summary>Destination display</summary>
        internal enum DestinationDisp : int
        {
            GX1400E,
            GX1400,
        }

        /// <summary>Model type (for adjustment)</summary>
        internal enum StartupType : int
        {
            Normal,
            ADJ,
        }

        /// <summary>Storage location of the dual active or passive</summary>
        internal enum AKBKType : byte
        {
            /// <summary>
            /// BK is pinned to 0 and AK follows as 1, so the byte stored in the memory image maps
            /// directly onto this enum.
            /// </summary>
            BK = 0,
            AK
        }

        /// <summary>Product code</summary>
        internal enum ProductCode : int
        {
            AN006,
            AN008
        }

        /// <summary>Registry data Type</summary>
        internal enum RegistoryDataType : int
        {
            SavePathData,
            SavePathPrintToFile,
            COMPort,
            SavePathIDData,
        }

        /// <summary>Lot item</summary>
        internal enum LotItem : UInt16
        {
            /// <summary>
            /// Each value packs two ASCII digits into 16 bits, high byte first, so "01" is 0x30
            /// then 0x31 giving 0x3031.
            /// </summary>
            Lot01 = 0x3031,  // "01"
            Lot02 = 0x3032,  // "02"
            Lot03 = 0x3033,  // "03"
            Lot04 = 0x3034,  // "04"
            Lot15 = 0x3135,  // "15"
            // Three-digit lots of the NSQ tables: the plain number, which no two-digit pair above equals.
            LOT118 = 118,
            LOT153 = 153,
            LOT168 = 168,
            LOT192 = 192
        }

        /// <summary>Last lot</summary>
        internal const LotItem LOT_END = LotItem.Lot15;

        /// <summary>Address of LOT</summary>
        internal const UInt16 LOT_ADDR = 24;

        /// <summary> ModelCode for ID informations </summary>
        internal static readonly int ModelCode = 1400;          // for   GARNETIA

        /// <summary>Model name SR810U SR820U</summary>
        internal static readonly List<string> ModelNameGALVORIO24 = new List<string> {"SR810U","SR820U"};
        /// <summary>Model name XR8100U XR8200U</summary>
        internal static readonly List<string> ModelNameGALVORIO29 = new List<string> { "XR8100U", "XR8200U" };
        /// <summary>Model name SRM420U</summary>
        internal static readonly List<string> ModelNameGALVORIO30 = new List<string> {"SRM420U"};
        /// <summary>Model name XRM4200U</summary>
        internal static readonly List<string> ModelNameGALVORIO31 = new List<string> {"XRM4200U"};
        /// <summary>Model name SR730 SR740</summary>
        internal static readonly List<string> ModelNameGALVORIO32 = new List<string> { "SR730", "SR740" };
        /// <summary>Model name XR7300 XR7400</summary>
        internal static readonly List<string> ModelNameGALVORIO33 = new List<string> { "XR7300", "XR7400" };
        /// <summary>ModelName SRM320</summary>
        internal static readonly List<string> ModelNameGALVORIO34 = new List<string> { "SRM320" };
        /// <summary>Model name SRM520U</summary>
        internal static readonly List<string> ModelNameGALVORIO35 = new List<string> { "SRM520U" };
        /// <summary>Model name XRM3200</summary>
        internal static readonly List<string> ModelNameGALVORIO36 = new List<string> { "XRM3200" };
        /// <summary>Model name SRM420V</summary>
        internal static readonly List<string> ModelNameGALVORIO37 = new List<string> { "SRM420V" };
        /// <summary>Model name SRM520V</summary>
        internal static readonly List<string> ModelNameGALVORIO38 = new List<string> { "SRM520V" };
        /// <summary>Model name XRM4200V</summary>
        internal static readonly List<string> ModelNameGALVORIO39 = new List<string> { "XRM4200V" };
        /// <summary>Model name SR910U SR920U</summary>
        internal static readonly List<string> ModelNameGALVORIO40 = new List<string> { "SR910U", "SR920U" };
        /// <summary>Model name SR820V</summary>
        internal static readonly List<string> ModelNameGALVORIO41 = new List<string> { "SR820V" };
        /// <summary>Model name SR910V SR920V</summary>
        internal static readonly List<string> ModelNameGALVORIO42 = new List<string> { "SR910V", "SR920V" };
        /// <summary>Model name XR8100V XR8200V</summary>
        internal static readonly List<string> ModelNameGALVORIO43 = new List<string> { "XR8100V", "XR8200V" };
        /// <summary>Model name SR741</summary>
        internal static readonly List<string> ModelNameGALVORIO44 = new List<string> { "SR741" };
        /// <summary>Model name XR7401</summary>
        internal static readonly List<string> ModelNameGALVORIO45 = new List<string> { "XR7401" };
        /// <summary>
        /// USER has no entry in either lookup table below, so lookups by the current startup mode
        /// must handle a missing key.
        /// </summary>
        internal static readonly List<string> ModelNameGARNETIA = new List<string> { "FTM320R" };

        /// <summary>Data list of the model name. The KEY is the startup mode.</summary>
        internal static Dictionary<byte, List<string>> ModelNameData = new Dictionary<byte, List<string>>
        {
            {(byte)StartupMode.GALVORIO24, ModelNameGALVORIO24 },
            {(byte)StartupMode.GALVORIO29, ModelNameGALVORIO29 },
            {(byte)StartupMode.GALVORIO30, ModelNameGALVORIO30 },
            {(byte)StartupMode.GALVORIO31, ModelNameGALVORIO31 },
            {(byte)StartupMode.GALVORIO32, ModelNameGALVORIO32 },
            {(byte)StartupMode.GALVORIO33, ModelNameGALVORIO33 },
            {(byte)StartupMode.GALVORIO34, ModelNameGALVORIO34 },
            {(byte)StartupMode.GALVORIO35, ModelNameGALVORIO35 },
            {(byte)StartupMode.GALVORIO36, ModelNameGALVORIO36 },
            {(byte)StartupMode.GALVORIO37, ModelNameGALVORIO37 },
            {(byte)StartupMode.GALVORIO38, ModelNameGALVORIO38 },
            {(byte)StartupMode.GALVORIO39, ModelNameGALVORIO39 },
            {(byte)StartupMode.GALVORIO40, ModelNameGALVORIO40 },
            {(byte)StartupMode.GALVORIO41, ModelNameGALVORIO41 },
            {(byte)StartupMode.GALVORIO42, ModelNameGALVORIO42 },
            {(byte)StartupMode.GALVORIO43, ModelNameGALVORIO43 },
            {(byte)StartupMode.GALVORIO44, ModelNameGALVORIO44 },
            {(byte)StartupMode.GALVORIO45, ModelNameGALVORIO45 },
            {(byte)StartupMode.GARNETIA, ModelNameGARNETIA },
        };

        /// <summary>Unencrypted file extension per startup mode</summary>
        internal static Dictionary<byte, string> NoEncrFileExtension = new Dictionary<byte, string>
        {
            {(byte)StartupMode.GALVORIO24, "Y24" },
            {(byte)StartupMode.GALVORIO29, "Y29" },
            {(byte)StartupMode.GALVORIO30, "Y30" },
            {(byte)StartupMode.GALVORIO31, "Y31" },
            {(byte)StartupMode.GALVORIO32, "Y32" },
            {(byte)StartupMode.GALVORIO33, "Y33" },
            {(byte)StartupMode.GALVORIO34, "Y34" },
            {(byte)StartupMode.GALVORIO35, "Y35" },
            {(byte)StartupMode.GALVORIO36, "Y36" },
            {(byte)StartupMode.GALVORIO37, "Y37" },
            {(byte)StartupMode.GALVORIO38, "Y38" },
            {(byte)StartupMode.GALVORIO39, "Y39" },
            {(byte)StartupMode.GALVORIO40, "Y40" },
            {(byte)StartupMode.GALVORIO41, "Y41" },
            {(byte)StartupMode.GALVORIO42, "Y42" },
            {(byte)StartupMode.GALVORIO43, "Y43" },
            {(byte)StartupMode.GALVORIO44, "Y44" },
            {(byte)StartupMode.GALVORIO45, "Y45" },
            {(byte)StartupMode.GARNETIA, "Y48" },
        };

        /// <summary>Region setting file information</summary>
        public class IniFileInfo
        {
            /// <summary>Region code</summary>
            internal int _regionCode { get; set; }
            /// <summary>Region name</summary>
            internal string _regionName { get; set; }
            /// <summary>File path</summary>
            internal string _filepath { get; set; }

            /// <summary>Create a new instance</summary>
            public IniFileInfo(int RegionCode, string RegionName, string FilePath)
            {
                _regionCode = RegionCode;
                _regionName = RegionName;
                _filepath = FilePath;
            }
        }

        /// <summary>MainFrame instance</summary>
        private static MainFrame _MainFrame = null;

        /// <summary>Topic display area instance</summary>
        internal static WebBrowser TopicDisp { get; set; }

        /// <summary>Set of the main instance (settable only)</summary>
        internal static MainFrame MainObject
        {
            set
            {
                _MainFrame = value;
            }
        }

        /// <summary>Gets the window title (primary version). Read only.</summary>
        internal static string CaptionStart
        {
            get
            {
                // Reads GALVORIOMain.modelName at each call, so the title follows whatever model
                // is current rather than the one at startup.
                return string.Format(GALVORIOResources.CaptionStart, Application.ProductName, GALVORIOMain.modelName);
            }
            private set
            {
            }
        }
        /// <summary>File extension (read-only)</summary>
        internal static string FileExtension
        {
            get
            {
                return string.Format(GALVORIOResources.FileExtensionFormat, GALVORIOMain.fileExtension);
            }
            private set
            {
            }
        }
        /// <summary>File filter of the user (read-only)</summary>
        internal static string UserFileFilter
        {
            get
            {
                return string.Format(GALVORIOResources.UserFileFilterFormat, GALVORIOMain.fileExtension, GALVORIOMain.fileExtension);
            }
            private set
            {
            }
        }
        /// <summary>Gets the custom error message. Read only.</summary>
        internal static string CustomErrMSG
        {
            get
            {
                // The startup mode name is passed twice, so the resource format may use both
                // placeholders {0} and {1}.
                return string.Format(GALVORIOResources.Dialog00_40, GALVORIOMain.startupMode.ToString(), GALVORIOMain.startupMode.ToString());
            }
            private set
            {
            }
        }
        /// <summary>Unencrypted file extension of the user (read-only)</summary>
        internal static string UserNoEncrFileExtension
        {
            get
            {
                string extension = GALVORIOResources.UserNoEncrFileExtension;
                // GALVORIO24 and modes without a table entry, such as USER, keep the plain resource
                // extension; every other mode builds ".Yxx.<ext>", for example ".Y29.<ext>" for GALVORIO29.
                if (GALVORIOMain.startupMode != StartupMode.GALVORIO24
                    && NoEncrFileExtension.ContainsKey((byte)GALVORIOMain.startupMode))
                {
                    // The key is known to exist in NoEncrFileExtension here.
                    extension = string.Format(".{0}.{1}", NoEncrFileExtension[(byte)GALVORIOMain.startupMode], GALVORIOMain.fileExtension);
                }
                return extension;
            }
            private set
            {
            }
        }
        /// <summary>Get GALVORIO setup file name. Read only.</summary>
        internal static string GALVORIOSetupFile
        {
            get
            {
                return string.Format(GALVORIOResources.GALVORIOSetupFileFormat, GALVORIOMain.fileExtension);
            }
            private set
            {
            }
        }

        /// <summary>
        /// Check whether the specified model name is contained in the model name data of the current startup mode.
        /// </summary>
        /// <param name="modelName">Model name to be checked</param>
        /// <returns>True is valid model name</returns>
        internal static bool ChkModelName(string modelName)
        {
            // A startup mode with no model list, such as USER, rejects every name.
            if (!ModelNameData.ContainsKey((byte)GALVORIOMain.startupMode))
            {
                return false;
            }

            // Trailing padding from the radio is removed before comparing; leading spaces and case
            // must still match exactly. A null name throws here.
            string modelNameTrim = modelName.TrimEnd();
            if (!(ModelNameData[(byte)GALVORIOMain.startupMode].Contains(modelNameTrim)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the registry subkey
        /// </summary>
        internal static string RegSubKey
        {
            get
            {
                return string.Format(GALVORIOResources.RegSubKey, Application.ProductName);
            }
            private set
            {
            }
        }

        /// <summary>Set a value in the registry</summary>
        /// <param name="regType">registry type</param>
        /// <param name="value">value</param>
        internal static void SetRegistoryData(RegistoryDataType regType, object value)
        {
            // CreateSubKey opens the key if it exists or creates it, so the first write also makes
            // the subkey under HKCU.
            Microsoft.Win32.RegistryKey fsso = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(RegSubKey);

            string strName;
            Microsoft.Win32.RegistryValueKind rValueKind;
            switch (regType)
            {
                case RegistoryDataType.SavePathData:
                    strName = GALVORIOResources.RegName01;
                    rValueKind = Microsoft.Win32.RegistryValueKind.ExpandString;
                    break;
                case RegistoryDataType.SavePathPrintToFile:
                    strName = GALVORIOResources.RegName02;
                    rValueKind = Microsoft.Win32.RegistryValueKind.ExpandString;
                    break;
                case RegistoryDataType.COMPort:
                    strName = GALVORIOResources.RegName03;
                    rValueKind = Microsoft.Win32.RegistryValueKind.ExpandString;
                    break;
                case RegistoryDataType.SavePathIDData:
                    strName = GALVORIOResources.RegName04;
                    rValueKind = Microsoft.Win32.RegistryValueKind.ExpandString;
                    break;
                default:
                    // An unknown type returns without writing, and the opened key is not closed on
                    // this path.
                    return;
            }

            // Every entry is written as ExpandString, so the value is stored as text and %VAR%
            // references expand when read back.
            fsso.SetValue(strName, value, rValueKind);
            fsso.Close();
        }

        /// <summary>Get a value from the registry</summary>
        /// <param name="regType">registry type</param>
        /// <returns>The corresponding registry information</returns>
        internal static object GetRegistoryData(RegistoryDataType regType)
        {
            Microsoft.Win32.RegistryKey fsso = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(RegSubKey, false);
            // Null here means nothing has been saved yet; callers must treat null as "no stored
            // value".
            if (fsso == null)
            {
                // Subkey が作成されていない場合はnullを返す
                return null;
            }

            string strName;
            switch (regType)
            {
                case RegistoryDataType.SavePathData:
                    strName = GALVORIOResources.RegName01;
                    break;
                case RegistoryDataType.SavePathPrintToFile:
                    strName = GALVORIOResources.RegName02;
                    break;
                case RegistoryDataType.COMPort:
                    strName = GALVORIOResources.RegName03;
                    break;
                case RegistoryDataType.SavePathIDData:
                    strName = GALVORIOResources.RegName04;
                    break;
                default:
                    return null;
            }

            // GetValue returns null when the name is absent, and an ExpandString value comes back
            // already expanded.
            object retVal = fsso.GetValue(strName);
            fsso.Close();

            return retVal;
        }

        /// <summary>
        /// Cut in the string length specified by the ShiftJIS
        /// </summary>
        internal static void GetStringDataConv(ref string cnvData, int nLen)
        {
            Encoding ShiftJIS = Encoding.GetEncoding("Shift_JIS");

            // Strings already shorter than nLen bytes are left unchanged.
            if (ShiftJIS.GetByteCount(cnvData) < nLen)
            {
                // byte length is short
                return;
            }

            byte[] strArray = ShiftJIS.GetBytes(cnvData);
            // Cutting at nLen bytes can split a two-byte Shift_JIS character, and the split byte
            // decodes as a different final character.
            string retStr = ShiftJIS.GetString(strArray, 0, nLen);
            // If the last decoded character matches the source at that index, the cut fell on a
            // character boundary and is kept. Otherwise the broken last character is dropped, so
            // the result never exceeds nLen bytes.
            if (cnvData[retStr.Length - 1] == retStr[retStr.Length - 1])
            {
                cnvData = retStr;
            }
            else
            {
                cnvData = retStr.Substring(0, retStr.Length - 1);
            }
        }

        /// <summary>
        /// Retrieving the position of a number in the character string
        /// (such as the setting position of point channel name)
        /// </summary>
        internal static bool GetNumPos(string cnvString, string strMatches,out int startIndex, out UInt16 keta)
        {
            startIndex = 0;
            keta = 0;

            // Run the pattern as one character at a time to find the last run of matching
            // characters; the method reports its start and length.
            System.Text.RegularExpressions.MatchCollection ma = System.Text.RegularExpressions.Regex.Matches(cnvString, strMatches);
            if (ma.Count == 0)
            {
                return false;
            }

            foreach (System.Text.RegularExpressions.Match index in ma)
            {
                // A match that does not start right where the current run ends begins a new run,
                // so only the last contiguous run survives. For example, with "\d" on "A12B345",
                // startIndex is 4 and keta is 3.
                if(index.Index != (startIndex + keta))
                {
                    startIndex = index.Index;
                    keta = 0;
                }
                
                keta ++;
            }

            return true;
        }

        /// <summary>
        /// Half to full-width conversion
        /// </summary>
        internal static string ConvHanToZen(string cnvHankaku)
        {
            // Only ASCII digit runs are widened; other half-width characters are left as they are.
            var re = new System.Text.RegularExpressions.Regex("[0-9]+");
            return re.Replace(cnvHankaku, zenkakuReplacer);
        }

        /// <summary>
        /// Half-width to full-width conversion sub-method
        /// </summary>
        static string zenkakuReplacer(System.Text.RegularExpressions.Match m)
        {
            return Microsoft.VisualBasic.Strings.StrConv(m.Value, Microsoft.VisualBasic.VbStrConv.Wide, 0);
        }

        /// <summary>
        /// Full-width to half-width conversion
        /// </summary>
        internal static string ConvZenToHan(string cnvZenkaku)
        {
            // Only full-width digit runs are narrowed; other full-width characters are left as
            // they are.
            var re = new System.Text.RegularExpressions.Regex("[０-９]+");
            return re.Replace(cnvZenkaku, hankakuReplacer);
        }

        /// <summary>
        /// Full-width to half-width conversion sub-method
        /// </summary>
        static string hankakuReplacer(System.Text.RegularExpressions.Match m)
        {
            return Microsoft.VisualBasic.Strings.StrConv(m.Value, Microsoft.VisualBasic.VbStrConv.Narrow, 0);
        }
    }
}

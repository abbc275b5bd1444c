/*
 * Reads and writes single settings in the CommonData block of the memory image held by the
 * DataManager from DataManagerUtil.GetDataManager. _MemoryMapTable maps each setting id to a
 * block-relative position, a ConvType, a size and a bit position. GetItemData and SetItemData look
 * the id up, add the block address from MemoryMapTable.getMemMapBlockAddr to a new
 * MemoryMapTableData, and pass that to DataManager.GetData or SetData. Values cross this interface
 * as object. Many settings share one byte and are told apart only by bit position.
 */
using System.Collections.Generic;
using LanreVel;

namespace LanreVel
{
    /*
     * 共通データのテーブル構造
     */
    internal class CommonDao
    {
        /// <summary>
        /// Ids accepted by GetItemData and SetItemData. An id resolves only if _MemoryMapTable has
        /// an entry for it, and StartupMessage has none in the table below.
        /// </summary>
        internal enum DaoItemId
        {
            /// <summary>
            /// Kept at block offset 1, bit position 7, using ConvType.Bit. The same byte holds Bool
            /// flags at bit positions 1 to 6: StartupBacklight, CallBacklight, MSGCallBacklight,
            /// LedEnable, SignalStrengthDisp and BatteryLevelDisp.
            /// </summary>
            StartupMessageFlag,
            StartupMessage,
            /// <summary>
            /// Block offset 2 is split three ways: this item has size 2 at bit position 0,
            /// Backlight has size 2 at bit position 2, and BacklightOffTime has size 4 at bit
            /// position 4.
            /// </summary>
            StartupMessageType,
            /// <summary>
            /// LCDContrast and LCDLuminance share block offset 0, at bit positions 0 and 4, with a
            /// size of 4 each.
            /// </summary>
            LCDContrast,
            LCDLuminance,
            StartupBacklight,
            CallBacklight,
            MSGCallBacklight,
            SignalStrengthDisp,
            BatteryLevelDisp,
            Backlight,
            BacklightOffTime,
            /// <summary>
            /// Block offset 3 holds only this item, size 4 at bit position 0.
            /// </summary>
            MainDispFontSiza,
            /// <summary>
            /// Block offset 39 holds this item (size 2, bit position 0), TxChUcHyouji at bit 2,
            /// RxChUcHyouji at bit 3, and ChUcTime (size 4) at bit 4.
            /// </summary>
            ChUcHyouji,
            TxChUcHyouji,
            RxChUcHyouji,
            ChUcTime,
            LedEnable,
            /// <summary>
            /// CustomLedOnTime and CustomLedOffTime are whole Byte values at block offsets 4 and 5.
            /// </summary>
            CustomLedOnTime,
            CustomLedOffTime,
            /// <summary>
            /// Block offsets 6 to 15 each hold one color and type pair, color at bit position 0 and
            /// type at bit position 4, size 4 each. The order is Tx digital, Rx digital, Tx analog,
            /// Rx analog, Call, Vox, LowTx, EncryTx, EncryRx, Low.
            /// </summary>
            TxLedColorDigital,
            TxLedTypeDigital,
            RxLedColorDigital,
            RxLedTypeDigital,
            TxLedColorAnalog,
            TxLedTypeAnalog,
            RxLedColorAnalog,
            RxLedTypeAnalog,
            CallLedColor,
            CallLedType,
            VoxLedColor,
            VoxLedType,
            LowTxLedColor,
            LowTxLedType,
            EncryTxLedColor,
            EncryTxLedType,
            EncryRxLedColor,
            EncryRxLedType,
            LowLedColor,
            LowLedType,
            /// <summary>
            /// The Mic colors use size 2. Offset 69 holds Tx, Rx and Call at bit positions 0, 2 and
            /// 4. Offset 70 holds LowTx, EncryTx and EncryRx at the same positions.
            /// </summary>
            TxLedColorMic,
            RxLedColorMic,
            CallLedColorMic,
            LowTxLedColorMic,
            EncryTxLedColorMic,
            EncryRxLedColorMic,
            /// <summary>
            /// KeyBeep, StartupBeep, Notification and WarningBeep fill block offset 16 at bit
            /// positions 0, 2, 4 and 6, size 2 each. Their levels are size-4 fields at offset 20
            /// (bits 0 and 4) and offset 21 (bits 0 and 4).
            /// </summary>
            KeyBeep,
            KeyBeepLevel,
            StartupBeep,
            StartupBeepLevel,
            Notification,
            NotificationLevel,
            WarningBeep,
            WarningBeepLevel,
            /// <summary>
            /// Announce and Onetouch sit at block offset 18, bit positions 0 and 2, size 2.
            /// SecondaryPtt also lives in offset 18. AnnounceLevel and OnetouchLevel are whole
            /// bytes at offsets 24 and 25.
            /// </summary>
            Announce,
            AnnounceLevel,
            Onetouch,
            OnetouchLevel,
            /// <summary>
            /// MaxVolume and MinVolume are whole Byte values at block offsets 26 and 27.
            /// </summary>
            MaxVolume,
            MinVolume,
            /// <summary>
            /// Every bit position of block offset 29 is assigned. Acctype takes size 2 at bit 0,
            /// BatteryAlarm and BatteryAlarmTx take bits 2 and 3, and BatteySave, ABS, VoxRx and
            /// SemiVox take Bool bits 4 to 7.
            /// </summary>
            BatteryAlarm,
            BatteryAlarmTx,
            /// <summary>
            /// Block offset 31 holds BatteryAlarmTime at bit position 4 and VoxType at bit position
            /// 0, both size 4.
            /// </summary>
            BatteryAlarmTime,
            /// <summary>
            /// Size 2 at bit position 6 of block offset 28. The same byte holds NoiseCansel (bit
            /// 2), AccSupply (bit 3) and ExtSPKMode (bit 4). One-bit items here mix ConvType.Bool
            /// and ConvType.Bit.
            /// </summary>
            SpekerSts,
            /// <summary>
            /// The seven Chg items occupy bit positions 0 to 6 of block offset 78, size 1 each, and
            /// PaVolume takes bit 7.
            /// </summary>
            ChgFrontSpk,
            ChgMicSpk,
            ChgFrontMicSpk,
            ChgExtSpk,
            ChgFrontExtSpk,
            ChgMicExtSpk,
            ChgAllSpk,
            /// <summary>
            /// EqualizerRx and EqualizerTx share block offset 68, at bit positions 0 and 4, size 4
            /// each.
            /// </summary>
            EqualizerRx,
            EqualizerTx,
            NoiseCansel,
            /// <summary>
            /// MicLevelExt and MicLevelInt share block offset 19, at bit positions 0 and 4, size 4
            /// each.
            /// </summary>
            MicLevelExt,
            MicLevelInt,
            /// <summary>
            /// Size 6 at bit position 0 of block offset 32. MicExtPttBT shares that offset at bit
            /// position 7.
            /// </summary>
            MicLevelBT,
            MicExtPttBT,
            Acctype,
            AccSupply,
            /// <summary>
            /// A whole Byte at block offset 62.
            /// </summary>
            AccOut,
            VoxType,
            VoxRx,
            SemiVox,
            /// <summary>
            /// VoxTxWaitTime and VoxLevel share block offset 30, at bit positions 0 and 4, size 4
            /// each.
            /// </summary>
            VoxTxWaitTime,
            VoxLevel,
            BatteySave,
            ABS,
            /// <summary>
            /// Size 4 at bit position 0 of block offset 33.
            /// </summary>
            APOtime,
            Igni,
            /// <summary>
            /// The only ConvType.Int entry, at block offset 36 with size 1.
            /// </summary>
            PriorityCH,
            /// <summary>
            /// Size 3 starting at bit position 5 of block offset 18, after Announce and Onetouch at
            /// bits 0 and 2.
            /// </summary>
            SecondaryPtt,
            /// <summary>
            /// NoiseCansel2 and NoiseCansel3 share block offset 76, at bit positions 0 and 4, size
            /// 4 each.
            /// </summary>
            NoiseCansel2,
            NoiseCansel3,
            ExtSPKMode,
            PaVolume,
            PaVolumeFix,
            RemotePaBackup,
        }

        /// <summary>
        /// Block-relative layout for each setting. After construction the entries are only read;
        /// block offsets are added to new objects, never to these entries.
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /*
         * コンストラクタ
         */
        internal CommonDao()
        {
            createMemoryMapTable();
        }

        private void createMemoryMapTable()
        {
            // Offsets are relative to the CommonData block and are not listed in ascending order.
            // Many rows share an offset and split it by bit position, so adding a setting means
            // checking every row with the same offset for clashing bit ranges.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>
            {
                { DaoItemId.StartupMessageFlag, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 1, 1, 7) },
                { DaoItemId.StartupMessageType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 2, 2, 0) },
                { DaoItemId.LCDContrast, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0, 4, 0) },
                { DaoItemId.LCDLuminance, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 0, 4, 4) },
                { DaoItemId.StartupBacklight, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 1) },
                { DaoItemId.CallBacklight, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 2) },
                { DaoItemId.MSGCallBacklight, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 3) },
                { DaoItemId.SignalStrengthDisp, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 5) },
                { DaoItemId.BatteryLevelDisp, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 6) },
                { DaoItemId.Backlight, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 2, 2, 2) },
                { DaoItemId.BacklightOffTime, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 2, 4, 4) },
                { DaoItemId.MainDispFontSiza, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 3, 4, 0) },
                { DaoItemId.ChUcHyouji, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 39, 2, 0) },
                { DaoItemId.TxChUcHyouji, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 39, 1, 2) },
                { DaoItemId.RxChUcHyouji, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 39, 1, 3) },
                { DaoItemId.ChUcTime, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 39, 4, 4) },
                { DaoItemId.LedEnable, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 1, 1, 4) },
                { DaoItemId.CustomLedOnTime, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 4, 1) },
                { DaoItemId.CustomLedOffTime, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 5, 1) },
                { DaoItemId.TxLedColorDigital, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 6, 4, 0) },
                { DaoItemId.TxLedTypeDigital, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 6, 4, 4) },
                { DaoItemId.RxLedColorDigital, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 7, 4, 0) },
                { DaoItemId.RxLedTypeDigital, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 7, 4, 4) },
                { DaoItemId.TxLedColorAnalog, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 8, 4, 0) },
                { DaoItemId.TxLedTypeAnalog, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 8, 4, 4) },
                { DaoItemId.RxLedColorAnalog, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 9, 4, 0) },
                { DaoItemId.RxLedTypeAnalog, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 9, 4, 4) },
                { DaoItemId.CallLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 10, 4, 0) },
                { DaoItemId.CallLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 10, 4, 4) },
                { DaoItemId.VoxLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 11, 4, 0) },
                { DaoItemId.VoxLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 11, 4, 4) },
                { DaoItemId.LowTxLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 12, 4, 0) },
                { DaoItemId.LowTxLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 12, 4, 4) },
                { DaoItemId.EncryTxLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 13, 4, 0) },
                { DaoItemId.EncryTxLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 13, 4, 4) },
                { DaoItemId.EncryRxLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 14, 4, 0) },
                { DaoItemId.EncryRxLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 14, 4, 4) },
                { DaoItemId.LowLedColor, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 15, 4, 0) },
                { DaoItemId.LowLedType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 15, 4, 4) },
                { DaoItemId.TxLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 69, 2, 0) },
                { DaoItemId.RxLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 69, 2, 2) },
                { DaoItemId.CallLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 69, 2, 4) },
                { DaoItemId.LowTxLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 70, 2, 0) },
                { DaoItemId.EncryTxLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 70, 2, 2) },
                { DaoItemId.EncryRxLedColorMic, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 70, 2, 4) },
                { DaoItemId.KeyBeep, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 16, 2, 0) },
                { DaoItemId.KeyBeepLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 20, 4, 0) },
                { DaoItemId.StartupBeep, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 16, 2, 2) },
                { DaoItemId.StartupBeepLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 20, 4, 4) },
                { DaoItemId.Notification, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 16, 2, 4) },
                { DaoItemId.NotificationLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 21, 4, 0) },
                { DaoItemId.WarningBeep, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 16, 2, 6) },
                { DaoItemId.WarningBeepLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 21, 4, 4) },
                { DaoItemId.Announce, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 18, 2, 0) },
                { DaoItemId.AnnounceLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 24, 1, 0) },
                { DaoItemId.Onetouch, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 18, 2, 2) },
                { DaoItemId.OnetouchLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 25, 1, 0) },
                { DaoItemId.MaxVolume, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 26, 1, 0) },
                { DaoItemId.MinVolume, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 27, 1, 0) },
                { DaoItemId.BatteryAlarm, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 29, 1, 2) },
                { DaoItemId.BatteryAlarmTx, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 29, 1, 3) },
                { DaoItemId.BatteryAlarmTime, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 31, 4, 4) },
                { DaoItemId.SpekerSts, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 28, 2, 6) },
                { DaoItemId.ChgFrontSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 0) },
                { DaoItemId.ChgMicSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 1) },
                { DaoItemId.ChgFrontMicSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 2) },
                { DaoItemId.ChgExtSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 3) },
                { DaoItemId.ChgFrontExtSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 4) },
                { DaoItemId.ChgMicExtSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 5) },
                { DaoItemId.ChgAllSpk, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 6) },
                { DaoItemId.EqualizerRx, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 68, 4, 0) },
                { DaoItemId.EqualizerTx, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 68, 4, 4) },
                { DaoItemId.NoiseCansel, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 28, 1, 2) },
                { DaoItemId.MicLevelExt, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 19, 4, 0) },
                { DaoItemId.MicLevelInt, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 19, 4, 4) },
                { DaoItemId.MicLevelBT, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 32, 6, 0) },
                { DaoItemId.MicExtPttBT, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 32, 1, 7) },
                { DaoItemId.Acctype, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 29, 2, 0) },
                { DaoItemId.AccSupply, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 28, 1, 3) },
                { DaoItemId.AccOut, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 62, 1, 0) },
                { DaoItemId.VoxType, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 31, 4, 0) },
                { DaoItemId.VoxRx, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 29, 1, 6) },
                { DaoItemId.SemiVox, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 29, 1, 7) },
                { DaoItemId.VoxTxWaitTime, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 30, 4, 0) },
                { DaoItemId.VoxLevel, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 30, 4, 4) },
                { DaoItemId.BatteySave, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 29, 1, 4) },
                { DaoItemId.ABS, new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 29, 1, 5) },
                { DaoItemId.APOtime, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 33, 4, 0) },
                { DaoItemId.Igni, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 74, 1, 0) },
                { DaoItemId.PriorityCH, new MemoryMapTableData(MemoryMapTable.ConvType.Int, 36, 1) },
                { DaoItemId.SecondaryPtt, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 18, 3, 5) },
                { DaoItemId.NoiseCansel2, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 76, 4, 0) },
                { DaoItemId.NoiseCansel3, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 76, 4, 4) },
                { DaoItemId.ExtSPKMode, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 28, 1, 4) },
                { DaoItemId.PaVolume, new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 78, 1, 7) },
                { DaoItemId.PaVolumeFix, new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 79, 1, 0) }
            };
        }

        /*
         * idで指定したデータの読み込みを行う
         */
        internal object GetItemData(DaoItemId tblId)
        {
            // Enum.IsDefined catches values cast from out-of-range integers, for example
            // (DaoItemId)500, and sends them to the exception below. A defined id with no table
            // entry still throws KeyNotFoundException at the indexer.
            if (System.Enum.IsDefined(typeof(DaoItemId), tblId))
            {
                DataManager dataManager = DataManagerUtil.GetDataManager();
                // The block address is fetched on every call, not stored in this object.
                ushort SaveMemMapBlockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.CommonData);

                //IDから情報を取得し、格納したい場所を把握する
                MemoryMapTableData memMapData = _MemoryMapTable[tblId];
                // A new object receives the absolute position. Adding the block address to the
                // table entry itself would shift it for every later call.
                MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
                tmpMemMapData.MemoryPosition += SaveMemMapBlockAddr;

                // Returns the raw object from GetData; callers do their own conversion.
                return dataManager.GetData(tmpMemMapData);
            }
            else
            {
                throw new GALVORIOException("Invalid ID");
            }
        }

        /*
         * idで指定したデータの書き込みを行う
         */
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            //書き込み先
            DataManager dataManager = DataManagerUtil.GetDataManager();
            // There is no IsDefined check here. Any id missing from _MemoryMapTable, defined or
            // not, makes the indexer below throw KeyNotFoundException before anything is written.
            ushort SaveMemMapBlockAddr = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.CommonData);

            //IDから情報を取得し、格納したい場所を把握する
            MemoryMapTableData memMapData = _MemoryMapTable[tblId];
            // A new object receives the absolute position, so the table entry stays
            // block-relative.
            MemoryMapTableData tmpMemMapData = new MemoryMapTableData(memMapData.DataType, memMapData.MemoryPosition, memMapData.Size, memMapData.BitPosition);
            tmpMemMapData.MemoryPosition += SaveMemMapBlockAddr;

            // Only this one setting is written. setData is passed on as object, leaving its
            // conversion to DataManager.SetData.
            dataManager.SetData(tmpMemMapData, setData);
        }
    }
}

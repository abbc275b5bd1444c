/*
 * Maps named settings of one settings block onto reads and writes of packed device memory. Each
 * setting goes through a fixed table that gives its conversion type, its byte offset inside the
 * block, its size and its bit position. The constructor builds that table once, and after that it
 * is only read. GetItemData and SetItemData each look up an entry and copy it. They add the DCRSet
 * block's base address from MemoryMapTable.getMemMapBlockAddr to make the offset absolute, then
 * pass the copy to the DataManager returned by DataManagerUtil.GetDataManager(). Four expanded ID
 * settings are stored one lower than the value callers see, and DigitalFixedNoExp also swaps a
 * display marker for a stored marker from YCEIDSet.
 */
using System;
using System.Collections.Generic;

namespace LanreVel
{
    /// <summary>
    /// DCRセット部のデータを管理するクラス
    /// </summary>
    internal class DCRSetDataDao
    {

        /// <summary>
        /// DCRセット部のIDを定義する列挙型
        /// </summary>
        internal enum DaoItemId
        {
            #region デジタル設定

            /// <summary>
            /// デジタル機種
            /// </summary>
            DigitalType,

            /// <summary>
            /// デジタル機種(UC時選択バー用)
            /// </summary>
            DigitalTypeUC,

            /// <summary>
            /// UserCode
            /// </summary>
            DigitalUserCode,

            /// <summary>
            /// コールタイム
            /// </summary>
            DigitalCallTime,

            /// <summary>
            /// キャリアセンスタイム
            /// </summary>
            DigitalCarrierSencseTime,

            /// <summary>
            /// キャリアセンス警報音
            /// </summary>
            DigitalCarrierSencseAlarm,

            /// <summary>
            /// キャリアセンス警報音時間
            /// </summary>
            DigitalCarrierSencseAlarmTime,

            /// <summary>
            /// キャリアセンスタイプ
            /// </summary>
            DigitalCarrierSencseType,

            /// <summary>
            /// 拡張番号使用
            /// </summary>
            DigitalExpansionUsed,

            /// <summary>
            /// 送信予約モード
            /// </summary>
            DigitalTxReservation,

            /// <summary>
            /// クイックアンサー
            /// </summary>
            DigitalQuickAnswer,

            /// <summary>
            /// ビジー警報
            /// </summary>
            DigitalBusyAlarm,

            /// <summary>
            /// 暗号化モード
            /// </summary>
            DigitalEncryEnable,

            /// <summary>
            /// 暗号化の種類
            /// </summary>
            DigitalEncryType,

            /// <summary>
            /// 暗号通信コード(全般部)
            /// </summary>
            DigitalEncryCodeAll,

            /// <summary>
            /// 暗号通信コード(入力用)
            /// </summary>
            DigitalEncryCodeInput,
            #endregion

            #region 通信先１設定

            /// <summary>
            /// 個別ID番号
            /// </summary>
            OwnIndividualID,

            /// <summary>
            /// 個別ID番号(拡張あり)
            /// </summary>
            OwnIndividualNoExp,

            /// <summary>
            /// グループ呼出使用
            /// </summary>
            DigitalGrpCallUsed,

            /// <summary>
            /// グループID番号
            /// </summary>
            OwnGroupID,

            /// <summary>
            /// グループID番号(拡張あり)
            /// </summary>
            OwnGroupNoExp,

            /// <summary>
            /// 通信先
            /// </summary>
            DigitalDestination,

            /// <summary>
            /// 固定通信先ID
            /// </summary>
            DigitalFixdID,

            /// <summary>
            /// 固定通信先ID(拡張あり)
            /// </summary>
            DigitalFixedNoExp,

            /// <summary>
            /// グループ呼出通信先に応答
            /// </summary>
            DigitalResponseDestGrp,

            /// <summary>
            /// グループ呼出受信割込
            /// </summary>
            DigitalGrpRxInterrupt,

            /// <summary>
            /// 一斉通信使用
            /// </summary>
            DigitalAllCallUsed,

            /// <summary>
            /// 一斉ID番号(全般)
            /// </summary>
            DigitalAllID,

            /// <summary>
            /// 一斉ID番号(拡張あり)
            /// </summary>
            DigitalAllIDExp,

            /// <summary>
            /// 一斉通信先に応答
            /// </summary>
            DigitalResponseDestAll,

            /// <summary>
            /// マスター通信先
            /// </summary>
            DigitalMaster,

            /// <summary>
            /// アンサーバック
            /// </summary>
            DigitalAnserback,

            /// <summary>
            /// アンサーバック受信表示
            /// </summary>
            DigitalAnserbackRcvDisp,

            /// <summary>
            /// 応答待ち時間
            /// </summary>
            DigitalResponseWaitTime,

            /// <summary>
            /// 応答時間(0～15秒)
            /// </summary>
            DigitalResponseTime,

            /// <summary>
            /// データ送信遅延時間
            /// </summary>
            DigitalDataTxDelayTime,

            #endregion

            #region 着呼設定

            /// <summary>
            /// UC受信時の着信音
            /// </summary>
            DigitalUCBellRxType,

            /// <summary>
            /// UC受信時の着信音繰り返し回数
            /// </summary>
            DigitalUCBellRxAlarmCount,

            /// <summary>
            /// 着信音 0～100秒
            /// </summary>
            DigitalUCBellRxAlarm,

            /// <summary>
            /// SM受信時の着信音
            /// </summary>
            DigitalSMRxType,

            /// <summary>
            /// SM受信時の着信音の繰り返し回数
            /// </summary>
            DigitalSMRxAlarmCount,

            /// <summary>
            /// SMの受信時間
            /// </summary>
            DigitalSMRxAlarm,

            /// <summary>
            /// AB受信の際の着信音
            /// </summary>
            DigitalABRxType,

            /// <summary>
            /// AB受信の際の着信音の繰り返し回数
            /// </summary>
            DigitalABRxAlarmCount,

            /// <summary>
            /// ABの受信時間
            /// </summary>
            DigitalABRxAlarm,

            /// <summary>
            /// 着信履歴があったことを知らせる音
            /// </summary>
            DigitalMissedCallType,

            /// <summary>
            /// 着信履歴があったことを知らせる音の繰り返し回数
            /// </summary>
            DigitalMissedCallCount,

            /// <summary>
            /// 着信履歴があったことを知らせる音の時間
            /// </summary>
            DigitalMissedCallAlarm,

            /// <summary>
            /// 受信履歴件数
            /// </summary>
            DigitalRxHistoryNum,

            /// <summary>
            /// 送信履歴件数
            /// </summary>
            DigitalTxHistoryNum,

            /// <summary>
            /// SM履歴件数
            /// </summary>
            DigitalSMHistoryNum,

            /// <summary>
            /// 受信履歴(上書きの有無)
            /// </summary>
            DigitalRxHistoryOverwrite,

            /// <summary>
            /// 送信履歴(上書きの有無)
            /// </summary>
            DigitalTxHistoryOverwrite,

            /// <summary>
            /// SM履歴(上書きの有無)
            /// </summary>
            DigitalSMHistoryOverwrite,
            #endregion

            #region 通話機能設定

            /// <summary>
            /// 通話機能種類
            /// </summary>
            CallFuncType,

            /// <summary>
            /// 通話機能モード
            /// </summary>
            CallFuncMode,

            /// <summary>
            /// 通話機能PTT
            /// </summary>
            CallFuncPttTime,

            /// <summary>
            /// 通話機能送信タイプ
            /// </summary>
            CallFuncTxType,

            /// <summary>
            /// 通話機能受信タイプ
            /// </summary>
            CallFuncRxType,

            /// <summary>
            /// 通話機能時間
            /// </summary>
            CallFuncAlarm,

            #endregion

            #region GPS機能設定

            /// <summary>
            /// 送信機能
            /// </summary>
            GpsIntervalTx,

            /// <summary>
            /// 送信時間
            /// </summary>
            GpsIntervalTime,

            /// <summary>
            /// GPS位置情報
            /// </summary>
            GpsPolling,

            /// <summary>
            /// 送出先
            /// </summary>
            GpsCallTx,

            #endregion

            #region リモート設定

            /// <summary>
            /// モニタ
            /// </summary>
            RemoteMonitor,

            /// <summary>
            /// ロック
            /// </summary>
            RemoteLock,

            /// <summary>
            /// 通過情報
            /// </summary>
            RemotePass,

            /// <summary>
            /// ロック解除
            /// </summary>
            RemoteLockRelease,

            /// <summary>
            /// 警報ON
            /// </summary>
            RemoteAlarmON,

            /// <summary>
            /// 警報OFF
            /// </summary>
            RemoteAlarmOFF,

            /// <summary>
            /// 警報音
            /// </summary>
            RemoteAlarmVol,

            /// <summary>
            /// 警報
            /// </summary>
            RemoteAlarm,

            /// <summary>
            /// 警報音量
            /// </summary>
            RemoteAlarmLevel,

            /// <summary>
            /// 警報時間
            /// </summary>
            RemoteAlarmTime,

            #endregion

            #region ARTS機能設定

            /// <summary>
            /// ARTS機能
            /// </summary>
            DigitalARTSType,

            /// <summary>
            /// ログイン確認送信
            /// </summary>
            DigitalARTSLogin,

            /// <summary>
            /// ログオフ送信
            /// </summary>
            DigitalARTSLogOut,

            /// <summary>
            /// 継続確認送信
            /// </summary>
            DigitalARTSInterval,

            #endregion

            #region 緊急送信機能

            /// <summary>
            /// 緊急送信機能
            /// </summary>
            DigitalCUETxType,

            /// <summary>
            /// 緊急受信機能
            /// </summary>
            DigitalCUERxType,

            /// <summary>
            /// 緊急信送信優先
            /// </summary>
            DigitalCUEPriority,

            /// <summary>
            /// 緊急送信方法
            /// </summary>
            DigitalCUETxMode,

            /// <summary>
            /// 緊急受信方法
            /// </summary>
            DigitalCUERxMode,

            /// <summary>
            /// 緊急スピーカ-出力
            /// </summary>
            DigitalCUESpkMode,

            /// <summary>
            /// 送信警報
            /// </summary>
            DigitalCUEAlarm,

            /// <summary>
            /// 受信警報
            /// </summary>
            DigitalCUERxAlarm,

            /// <summary>
            /// 緊急送信中表示
            /// </summary>
            DigitalCUETxDisplay,

            /// <summary>
            /// 受信警報動作選択
            /// </summary>
            DigitalCUEAlarmAction,

            /// <summary>
            /// 警報種別
            /// </summary>
            DigitalCUEAlarmKind,

            /// <summary>
            /// 警報繰り返し回数
            /// </summary>
            DigitalCUEAlarmNum,

            /// <summary>
            /// 警報固定音量
            /// </summary>
            DigitalCUEAlarmFixVolume,

            /// <summary>
            ///  緊急受信音量
            /// </summary>
            DigitalCUERxFixVolume,

            /// <summary>
            /// 色LED点灯色
            /// </summary>
            DigitalCUERxLEDColor,

            /// <summary>
            /// LED動作
            /// </summary>
            DigitalCUERxLEDAction,

            /// <summary>
            /// 受信時間
            /// </summary>
            DigitalCUERxTime,

            /// <summary>
            /// 送出時間
            /// </summary>
            DigitalCUETxTime,

            #endregion

            #region 緊急通報設定

            /// <summary>
            /// 全域ID番号
            /// </summary>
            EmgAllId,

            /// <summary>
            /// 個別ID番号
            /// </summary>
            EmgIndId,

            /// <summary>
            /// 固定通信先ID
            /// </summary>
            FixedID,

            /// <summary>
            /// 全域ID番号(拡張あり)
            /// </summary>
            EmgAllIdExp,

            /// <summary>
            /// 個別ID番号(拡張あり)
            /// </summary>
            EmgIndNoExp,

            #endregion

            #region リモートパブリックアドレス設定

            /// <summary>
            /// リモートパブリックアドレス
            /// </summary>
            DigitalRemotePA,

            /// <summary>
            /// 遠隔PA呼出時の送信音
            /// </summary>
            RemotePaVolume,

            /// <summary>
            /// 既定の音量
            /// </summary>
            RemotePaVolumeFix,

            /// <summary>
            /// 送信時のビープ
            /// </summary>
            RemotePaTxBeep,

            /// <summary>
            /// バックアップ通信先への着信
            /// </summary>
            RemotePaBackup,
            #endregion

            /// <summary>
            /// 衛星CH使用
            /// </summary>
            SkyChUsed,
        }

        /// <summary>
        /// データメモリマップ
        /// </summary>
        private Dictionary<DaoItemId, MemoryMapTableData> _MemoryMapTable;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal DCRSetDataDao()
        {
            //変換テーブルの生成
            this.createMemoryMapTable();
        }

        /// <summary>
        /// メモリマップ変換テーブルを生成します。
        /// </summary>
        private void createMemoryMapTable()
        {
            // Each entry reads as conversion type, byte offset from the start of the DCRSet block,
            // size and bit position, the same order GetItemData uses when it copies an entry. Many
            // settings share one byte at different bits. Byte 57 carries eight one-bit fields at
            // bits 0 through 7, and byte 23 is split into sizes 2, 2 and 4 at bits 0, 2 and 4,
            // covering the byte without overlap. The initializer calls Add for each pair, so a
            // repeated key throws ArgumentException during construction. DigitalFixdID and FixedID
            // both name byte 9, so they address the same location.
            _MemoryMapTable = new Dictionary<DaoItemId, MemoryMapTableData>() 
            {
                #region デジタル設定

                {DaoItemId.DigitalType,                     new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 22, 2, 0)},
                {DaoItemId.DigitalTypeUC,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 1)},
                {DaoItemId.DigitalUserCode,                 new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 0, 2)},
                {DaoItemId.DigitalCallTime,                 new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 26, 2)},
                {DaoItemId.DigitalCarrierSencseTime,        new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 24, 2)},
                {DaoItemId.DigitalCarrierSencseAlarm,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 32, 1, 4)},
                {DaoItemId.DigitalCarrierSencseAlarmTime,   new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 28, 2)},
                {DaoItemId.DigitalCarrierSencseType,        new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 7)},
                {DaoItemId.DigitalExpansionUsed,            new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 0)},
                {DaoItemId.DigitalTxReservation,            new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 32, 1, 5)},
                {DaoItemId.DigitalQuickAnswer,              new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 32, 1, 7)},
                {DaoItemId.DigitalBusyAlarm,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 31, 1, 0)},
                {DaoItemId.DigitalEncryEnable,              new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 34, 1, 0)},
                {DaoItemId.DigitalEncryType,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 34, 1, 1)},
                {DaoItemId.DigitalEncryCodeAll,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 34, 5, 3)},
                {DaoItemId.DigitalEncryCodeInput,           new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 2, 2)},

                #endregion

                #region 通信先１設定

                {DaoItemId.OwnIndividualID,                 new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 4, 1)},
                {DaoItemId.OwnIndividualNoExp,              new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 10, 2)},
                {DaoItemId.DigitalGrpCallUsed,              new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 2)},
                {DaoItemId.OwnGroupID,                      new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 5, 1)},
                {DaoItemId.OwnGroupNoExp,                   new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 12, 2)},
                {DaoItemId.DigitalDestination,              new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 22, 2, 2)},
                {DaoItemId.DigitalFixdID,                   new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 9, 1)},
                {DaoItemId.DigitalFixedNoExp,               new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 18, 2)},
                {DaoItemId.DigitalResponseDestGrp,          new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 22, 1, 4)},
                {DaoItemId.DigitalGrpRxInterrupt,           new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 6)},
                {DaoItemId.DigitalAllCallUsed,              new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 3)},
                {DaoItemId.DigitalAllID,                    new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 6, 1)},
                {DaoItemId.DigitalAllIDExp,                 new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 20, 2)},
                {DaoItemId.DigitalResponseDestAll,          new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 22, 1, 5)},
                {DaoItemId.DigitalMaster,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 30, 1, 5)},
                {DaoItemId.DigitalAnserback,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 32, 1, 6)},
                {DaoItemId.DigitalAnserbackRcvDisp,         new MemoryMapTableData(MemoryMapTable.ConvType.Bool,41, 1, 5)},
                {DaoItemId.DigitalResponseWaitTime,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit,35, 4, 0)},
                {DaoItemId.DigitalResponseTime,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit,35, 4, 4)},
                {DaoItemId.DigitalDataTxDelayTime,          new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 39, 1)},
                #endregion

                #region 着呼設定

                {DaoItemId.DigitalUCBellRxType,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 23, 2, 0)},
                {DaoItemId.DigitalUCBellRxAlarmCount,       new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 23, 2, 2)},
                {DaoItemId.DigitalUCBellRxAlarm,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 23, 4, 4)},
                {DaoItemId.DigitalSMRxType,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 36, 2, 0)},
                {DaoItemId.DigitalSMRxAlarmCount,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 36, 2, 2)},
                {DaoItemId.DigitalSMRxAlarm,                new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 36, 4, 4)},
                {DaoItemId.DigitalABRxType,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 37, 2, 0)},
                {DaoItemId.DigitalABRxAlarmCount,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 37, 2, 2)},
                {DaoItemId.DigitalABRxAlarm,                new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 37, 4, 4)},
                {DaoItemId.DigitalMissedCallType,           new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 38, 2, 0)},
                {DaoItemId.DigitalMissedCallCount,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 38, 2, 2)},
                {DaoItemId.DigitalMissedCallAlarm,          new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 38, 4, 4)},
                {DaoItemId.DigitalRxHistoryNum,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 46, 4, 0)},
                {DaoItemId.DigitalTxHistoryNum,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 46, 4, 4)},
                {DaoItemId.DigitalSMHistoryNum,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 47, 4, 0)},
                {DaoItemId.DigitalRxHistoryOverwrite,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 47, 1, 4)},
                {DaoItemId.DigitalTxHistoryOverwrite,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 47, 1, 5)},
                {DaoItemId.DigitalSMHistoryOverwrite,       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 47, 1, 6)},
                #endregion
                
                #region 通話機能設定

                {DaoItemId.CallFuncType,                    new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 33, 2, 6)},
                {DaoItemId.CallFuncMode,                    new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 41, 1, 4)},
                {DaoItemId.CallFuncPttTime,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 40, 4, 0)},
                {DaoItemId.CallFuncTxType,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 41, 2, 0)},
                {DaoItemId.CallFuncRxType,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 41, 2, 2)},
                {DaoItemId.CallFuncAlarm,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 40, 4, 4)},
                #endregion

                #region GPS設定

                {DaoItemId.GpsIntervalTx,                    new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 33, 1, 0)},
                {DaoItemId.GpsIntervalTime,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 33, 3, 3)},
                {DaoItemId.GpsPolling,                       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 33, 1, 1)},
                {DaoItemId.GpsCallTx,                        new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 33, 1, 2)},
                #endregion
                
                #region リモート設定

                {DaoItemId.RemoteMonitor,                    new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 0)},
                {DaoItemId.RemoteLock,                       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 1)},
                {DaoItemId.RemotePass,                       new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 2)},
                {DaoItemId.RemoteLockRelease,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 3)},
                {DaoItemId.RemoteAlarmON,                    new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 4)},
                {DaoItemId.RemoteAlarmOFF,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 42, 1, 5)},
                {DaoItemId.RemoteAlarmVol,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 43, 1, 0)},
                {DaoItemId.RemoteAlarm,                      new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 44, 4, 4)},
                {DaoItemId.RemoteAlarmLevel,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 45, 4, 0)},
                {DaoItemId.RemoteAlarmTime,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 45, 4, 4)},
                #endregion

                #region ARTS機能設定

                {DaoItemId.DigitalARTSType,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 48, 2, 0)},
                {DaoItemId.DigitalARTSLogin,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 48, 1, 2)},
                {DaoItemId.DigitalARTSLogOut,                new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 48, 1, 3)},
                {DaoItemId.DigitalARTSInterval,              new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 48, 1, 4)},
                #endregion

                #region 緊急送信機能設定

                {DaoItemId.DigitalCUETxType,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 3)},
                {DaoItemId.DigitalCUERxType,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 2)},
                {DaoItemId.DigitalCUEPriority,               new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 1)},
                {DaoItemId.DigitalCUETxMode,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 2, 0)},
                {DaoItemId.DigitalCUERxMode,                 new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 1, 2)},
                {DaoItemId.DigitalCUEAlarm,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 1, 3)},
                {DaoItemId.DigitalCUERxAlarm,                new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 1, 4)},
                {DaoItemId.DigitalCUETxDisplay,              new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 1, 5)},
                {DaoItemId.DigitalCUESpkMode,                new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 0)},
                {DaoItemId.DigitalCUEAlarmAction,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 49, 2, 6)},
                {DaoItemId.DigitalCUEAlarmKind,              new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 50, 4, 0)},
                {DaoItemId.DigitalCUEAlarmNum,               new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 50, 4, 4)},
                {DaoItemId.DigitalCUEAlarmFixVolume,         new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 51, 4, 0)},
                {DaoItemId.DigitalCUERxFixVolume,            new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 52, 1)},
                {DaoItemId.DigitalCUERxLEDColor,             new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 53, 4, 0)},
                {DaoItemId.DigitalCUERxLEDAction,            new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 53, 4, 4)},
                {DaoItemId.DigitalCUERxTime,                 new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 54, 1)},
                {DaoItemId.DigitalCUETxTime,                 new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 55, 1)},
                #endregion

                #region 緊急通報設定

                {DaoItemId.EmgAllId,                         new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 7, 1)},
                {DaoItemId.EmgIndId,                         new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 8, 1)},
                {DaoItemId.FixedID,                          new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 9, 1)},
                {DaoItemId.EmgAllIdExp,                      new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 14, 2)},
                {DaoItemId.EmgIndNoExp,                      new MemoryMapTableData(MemoryMapTable.ConvType.IntReverse, 16, 2)},
                #endregion

                #region リモートパブリックアドレス設定

                {DaoItemId.DigitalRemotePA,                  new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 57, 1, 4)},
                {DaoItemId.RemotePaVolume,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 5)},
                {DaoItemId.RemotePaVolumeFix,                new MemoryMapTableData(MemoryMapTable.ConvType.Byte, 58, 1)},
                {DaoItemId.RemotePaTxBeep,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bit, 57, 1, 6)},
                {DaoItemId.RemotePaBackup,                   new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 57, 1, 7)},

                #endregion

                {DaoItemId.SkyChUsed,                        new MemoryMapTableData(MemoryMapTable.ConvType.Bool, 32, 2, 0)},
            };
        }

        /// <summary>
        /// 第一引数で示される情報に対応するデータを返します。
        /// </summary>
        /// <param name="tblId">取得データ</param>
        /// <returns>EEPROM情報より変換した情報</returns>
        internal object GetItemData(DaoItemId tblId)
        {
            // Enum.IsDefined rejects a value cast from an integer that names no member, such as
            // (DaoItemId)999, and reports it as GALVORIOException before the DataManager is
            // fetched or the table is indexed. The method then copies the table entry and adds the
            // block base address to the copy's offset. For example, a base of 256 plus
            // DigitalType's offset 22 gives 278. Because only the copy is changed, the stored
            // entry keeps its relative offset and later calls do not add the base twice. The sum
            // is cast to ushort, so base plus offset must stay within 0 to 65535.
            if (!Enum.IsDefined(typeof(DaoItemId), tblId)) throw new GALVORIOException("Invalid ID");

            //インスタンス取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            //対象ブロックの取得
            ushort targetBlockAddress = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DCRSet);

            //対象データの取得
            MemoryMapTableData targetData = this._MemoryMapTable[tblId];
            //ディープコピー
            MemoryMapTableData printTarget = new MemoryMapTableData(targetData.DataType, targetData.MemoryPosition, targetData.Size, targetData.BitPosition);

            //EEPROM内アドレス計算
            printTarget.MemoryPosition = (ushort)(targetBlockAddress + printTarget.MemoryPosition);

            // DigitalFixedNoExp is handled before the switch because its read has an extra case:
            // one stored marker value maps to a separate display value instead of being
            // incremented. SetItemData applies the inverse mapping, so the two methods have to be
            // changed together.
            if (tblId == DaoItemId.DigitalFixedNoExp)
            {
                // The raw object from GetData is converted to Int16 and then held as an int, so
                // the increment below cannot overflow: a stored 32767 is returned as 32768.
                // Convert.ToInt16 throws OverflowException for a value above 32767, so the stored
                // value must lie in the Int16 range to be read here.
                int data = Convert.ToInt16(dataManager.GetData(printTarget));
                // A stored value equal to YCEIDSet.DigitalExpAllSet is the marker case, and it is
                // translated rather than incremented.
                if (data == YCEIDSet.DigitalExpAllSet)
                {
                    // Callers get YCEIDSet.DigitalExpAllDisp instead. SetItemData turns that
                    // display value back into DigitalExpAllSet before writing.
                    data = YCEIDSet.DigitalExpAllDisp;
                }
                else
                {
                    // Every other stored value is zero-based and is shown one higher: a stored 0
                    // is returned as 1, and a stored 41 as 42.
                    data += 1;
                }
                // The result is boxed as an int rather than as the type GetData returned, so
                // callers receive an int for this ID in both branches.
                return data;
            }

            // These IDs use the plain one-based shift with no marker. DigitalAllIDExp and
            // EmgAllIdExp are also two-byte IntReverse entries, but they are not listed here and
            // are returned exactly as stored.
            switch (tblId)
            {
                // OwnIndividualNoExp, OwnGroupNoExp and EmgIndNoExp share one return. Each is a
                // two-byte IntReverse entry, at offsets 10, 12 and 16 in the table, whose stored
                // value is zero-based.
                case DaoItemId.OwnIndividualNoExp:
                case DaoItemId.OwnGroupNoExp:
                case DaoItemId.EmgIndNoExp:
                    // Int16 plus one is computed as int, so a stored 9 comes back as the int 10. A
                    // stored value above 32767 makes Convert.ToInt16 throw OverflowException, as
                    // in the DigitalFixedNoExp branch.
                    return Convert.ToInt16(dataManager.GetData(printTarget)) + 1;
            }

            // All remaining IDs return GetData's object unchanged, with no shift or marker
            // translation. Its runtime type is whatever the DataManager produces for the entry, so
            // callers must cast according to the setting they asked for.
            return dataManager.GetData(printTarget);
        }

        /// <summary>
        /// 第一引数で示される情報に対応するデータを第二引数に基づき更新を行います。
        /// </summary>
        /// <param name="tblId">取得データ</param>
        /// <param name="setData">更新データ</param>
        internal void SetItemData(DaoItemId tblId, object setData)
        {
            //インスタンス取得
            DataManager dataManager = DataManagerUtil.GetDataManager();

            //対象ブロックの取得
            ushort targetBlockAddress = MemoryMapTable.getMemMapBlockAddr(MemoryMapTable.MemMapBlockID.DCRSet);

            //対象データの取得
            MemoryMapTableData targetData = this._MemoryMapTable[tblId];
            //ディープコピー
            MemoryMapTableData updateTarget = new MemoryMapTableData(targetData.DataType, targetData.MemoryPosition, targetData.Size, targetData.BitPosition);

            //EEPROM内アドレス計算
            updateTarget.MemoryPosition = (ushort)(targetBlockAddress + updateTarget.MemoryPosition);

            // setData is converted to UInt16 for every ID, although the result is only used in the
            // comparison below. Any input therefore has to fit 0 to 65535: a negative number or a
            // value such as 70000 throws OverflowException here, before anything is written. An ID
            // that is not a key of the table has already stopped at the dictionary lookup above
            // with KeyNotFoundException. The absolute address is built the same way as in
            // GetItemData, on a copy of the entry, so the table's relative offset stays untouched.
            ushort data = Convert.ToUInt16(setData);

            // This mirrors the read path: for DigitalFixedNoExp, the display marker
            // DigitalExpAllDisp is written as the stored marker DigitalExpAllSet. The check must
            // come before the switch, because DigitalFixedNoExp is also listed there, and the
            // marker would otherwise be written one lower than DigitalExpAllDisp.
            if (tblId == DaoItemId.DigitalFixedNoExp && data == YCEIDSet.DigitalExpAllDisp)
            {
                // setData is replaced outright, so the caller's value is discarded and the stored
                // marker is what reaches DataManager.SetData.
                setData = YCEIDSet.DigitalExpAllSet;
            }
            else
            {
                // The expanded IDs are entered one-based and stored zero-based, the inverse of the
                // plus one in GetItemData: a caller's 1 is stored as 0, and 42 as 41.
                // DigitalFixedNoExp reaches this switch only when its value is not the display
                // marker. Every ID not listed here is written exactly as the caller passed it.
                switch (tblId)
                {
                    // These are the same three IDs as the read-side switch, plus DigitalFixedNoExp
                    // at offset 18. The list has to stay in step with the increments in
                    // GetItemData, or reading and writing one setting would disagree by one.
                    case DaoItemId.OwnIndividualNoExp:
                    case DaoItemId.OwnGroupNoExp:
                    // DigitalFixedNoExp appears here but not in GetItemData's switch, because the
                    // read side handles it in its own block before the switch.
                    case DaoItemId.DigitalFixedNoExp:
                    case DaoItemId.EmgIndNoExp:
                        // Convert.ToInt16 takes the boxed caller value, and subtracting one yields
                        // an int, so setData becomes a boxed int whatever numeric type the caller
                        // passed. A value above 32767 passes the UInt16 conversion but throws
                        // OverflowException here.
                        setData = (Convert.ToInt16(setData) - 1);
                        break;
                }
            }

            // The possibly replaced value and the copied descriptor, which carries the absolute
            // address, go to the DataManager. Conversion to the entry's stored form, and any
            // packing into shared bytes, is left to DataManager.SetData.
            dataManager.SetData(updateTarget, setData);
        }
    }
}

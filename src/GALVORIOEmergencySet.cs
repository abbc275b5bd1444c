/*
 * Supplies static display data for emergency, lone-worker and man-down settings: row label lists,
 * start, step and maximum values for stepped ranges, and dictionaries that turn stored codes into
 * Japanese display text. The CD926 and CD927 constants have the shape of the cmbMax, cmbStart and
 * cmbStep arguments of GALVORIOCommonSet.DgvCmbNumGet. Given CD927Max 30, CD927Start 1, CD927Step
 * 5 and CD927Zero as offType, that method would return key 0 with CD927Zero and keys 1, 5, 10, 15,
 * 20, 25 and 30. The one method here builds the CD-917 list from the shared NumDispOff and
 * TimeSecStrFormat, so changing those strings changes this list too.
 */
using System.Collections.Generic;

namespace LanreVel
{
    class GALVORIOEmergencySet
    {
		#region Fileds

		#region 個別定数

		#region 表示
		/// <summary>CD⑳ 送信禁止チャンネルでの緊急送信時間 = 0.1 * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD926Step = 10;
		/// <summary>CD⑳ 送信禁止チャンネルでの緊急送信時間 = 0.1 * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD926Max = 60;
		/// <summary>CD⑳ 送信禁止チャンネルでの緊急送信時間 = 0.1 * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD926Start = 1;

		/// <summary>CD㉗ 緊急キー長押し時間 = 200msec * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD927Step = 5;
		/// <summary>CD㉗ 緊急キー長押し時間 = 200msec * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD927Max = 30;
		/// <summary>CD㉗ 緊急キー長押し時間 = 200msec * Byte値 シーケンス操作用</summary>
		internal static readonly byte CD927Start = 1;
		/// <summary>Zero</summary>
		internal static readonly string CD927Zero = "Endress";

		/// <summary>CD-917 Max値</summary>
		internal static readonly byte CD917Max = 0x14;
		#endregion 表示

		#region リストデータ
		/// <summary>表示設定 画面名称</summary>
		internal static readonly List<string> _LabelDispData = new List<string> { 
			"緊急モード",
			"送信禁止チャンネルでの緊急送信",
			"キーONによる緊急停止",
			"緊急チャンネル",
			"緊急固定チャンネル",
			"緊急時アラーム音",
			"緊急時表示",
			"緊急時表示テキスト",
			"緊急キー長押し時間",
			"緊急送信時マイク感度",
			"緊急送信時間(ｘ1秒)",
			"緊急送信時LED 色",
			"緊急送信時LED 動作",
			"緊急送信インターバル",
			"緊急送信リピート回数",
			"緊急送信時ﾋﾞｰﾌﾟ 内部ｽﾋﾟｰｶｰ",
			"緊急送信時ﾋﾞｰﾌﾟ 内部ｽﾋﾟｰｶｰﾚﾍﾞﾙ",
			"緊急送信時ﾋﾞｰﾌﾟ 外部ｽﾋﾟｰｶｰ",
			"緊急送信時ﾋﾞｰﾌﾟ 外部ｽﾋﾟｰｶｰﾚﾍﾞﾙ",
			"緊急宛先",
			"緊急一斉ID",
            "緊急個別ID",
            "緊急個別ID (拡張)",
			"緊急受信",
			"緊急受信アラーム",
			"緊急受信時表示",
			"緊急受信時表示テキスト",
			"緊急受信アラーム音",
			"緊急受信時LED 色",
			"緊急受信時LED 動作",
			"緊急受信時ﾋﾞｰﾌﾟ 内部ｽﾋﾟｰｶｰ",
			"緊急受信時ﾋﾞｰﾌﾟ 内部ｽﾋﾟｰｶｰﾚﾍﾞﾙ",
			"緊急受信時ﾋﾞｰﾌﾟ 外部ｽﾋﾟｰｶｰ",
			"緊急受信時ﾋﾞｰﾌﾟ 外部ｽﾋﾟｰｶｰﾚﾍﾞﾙ",
			"緊急受信時応答先"
		};
		/// <summary>ローン表示設定 画面名称</summary>
		internal static readonly List<string> _LabelLoneDispData = new List<string> { 
			"ローンワーカーモード",
			"起動時ローンワーカー開始",
			"ローンワーカー警告時間",
			"ローンワーカー時PTT遅延時間",
			"ローンワーカー警告音"
		};
		/// <summary>マンダウン表示設定 画面名称</summary>
		internal static readonly List<string> _LabelManDownDispData = new List<string> { 
			"マンダウンモード",
			"起動時マンダウン開始",
			"マンダウン転倒検出角度",
			"マンダウン転倒検出後復帰角度",
			"マンダウン転倒検出時間",
			"マンダウン静止検出レベル",
			"マンダウン静止検出時間",
			"マンダウン検出後警告時間",
			"マンダウン警告音"
		};

		#endregion リストデータ

		/// <summary>CD-401 緊急モード</summary>
        internal static Dictionary<byte, string> CD401 = new Dictionary<byte, string>  
            {
                {(byte)0, "OFF"},
                {(byte)1, "アラーム"},
                {(byte)2, "送信"},
                {(byte)3, "アラーム+送信"},
                {(byte)4, "サイレント"}
            };
		/// <summary>CD-402 緊急チャンネル</summary>
        internal static Dictionary<byte, string> CD402 = new Dictionary<byte, string>
		{
			{(byte)0, "現在のチャンネル"},
			{(byte)2, "選択チャンネル"}
		};
        /// <summary>CD-403 緊急時表示</summary>
        internal static Dictionary<byte, string> CD403 = new Dictionary<byte, string>
		{
			{(byte)0, "OFF"},
			{(byte)1, "緊急表示"},
			{(byte)2, "テキスト  "},
			{(byte)3, "変化なし"}
		};
        /// <summary>CD-404 緊急受信</summary>
        internal static Dictionary<byte, string> CD404 = new Dictionary<byte, string>
		{
			{(byte)0, "受信しない"},
			{(byte)1, "受信する"}
		};
        /// <summary>CD-405 緊急受信時表示</summary> 
        internal static Dictionary<byte, string> CD405 = new Dictionary<byte, string>
		{
			{(byte)0, "表示しない"},
			{(byte)1, "緊急表示"},
			{(byte)2, "緊急+ID"},
			{(byte)3, "テキスト(別途入力)"}
		};

        /// <summary>
        /// Key 0 means off, and keys 1 to 6 are positions rather than minutes: key 6 shows 120
        /// minutes.
        /// </summary>
        internal static Dictionary<byte, string> CD406 = new Dictionary<byte, string>
		{
			{ (byte)0, "OFF" },
			{ (byte)1, "5分" },
			{ (byte)2, "10分" },
			{ (byte)3, "15分" },
			{ (byte)4, "30分" },
			{ (byte)5, "60分" },
			{ (byte)6, "120分" },
		};

        /// <summary>
        /// Key n above 0 shows n × 10 seconds before, from 10 at key 1 to 60 at key 6; key 0 is
        /// off.
        /// </summary>
        internal static Dictionary<byte, string> CD407 = new Dictionary<byte, string>
		{
			{(byte)0, "OFF"},
			{(byte)1, "10秒前"},
			{(byte)2, "20秒前"},
			{(byte)3, "30秒前"},
			{(byte)4, "40秒前"},
			{(byte)5, "50秒前"},
			{(byte)6, "60秒前"}
		};

        /// <summary>
        /// Key 0 is off, keys 1 and 2 each pick one of two detections, key 3 requires both and key
        /// 4 accepts either.
        /// </summary>
        internal static Dictionary<byte, string> CD408 = new Dictionary<byte, string>
		{
			{(byte)0,"OFF"},
			{(byte)1,"転倒検出"},
			{(byte)2,"静止検出"},
			{(byte)3,"転倒&静止検出"},
            {(byte)4,"転倒or静止検出"}
		};

        /// <summary>
        /// Key n shows 20 + 10n degrees, from 20 at key 0 to 90 at key 7; the first four texts
        /// carry a trailing space.
        /// </summary>
        internal static Dictionary<byte, string> CD409 = new Dictionary<byte, string>
		{
			{(byte)0,"20° "},
			{(byte)1,"30° "},
			{(byte)2,"40° "},
			{(byte)3,"50° "},
			{(byte)4,"60°"},
			{(byte)5,"70°"},
			{(byte)6,"80°"},
			{(byte)7,"90°"}
		};

        /// <summary>
        /// Key n shows n × 0.5 seconds, so key 10 shows 5 seconds. Whole-second texts are padded
        /// with spaces to line up with the half-second ones.
        /// </summary>
        internal static Dictionary<byte, string> CD410 = new Dictionary<byte, string> 
		{
            {(byte)0,"0   秒"},
            {(byte)1,"0.5 秒"},
            {(byte)2,"1   秒"},
            {(byte)3,"1.5 秒"},
            {(byte)4,"2   秒"},
            {(byte)5,"2.5 秒"},
            {(byte)6,"3   秒"},
            {(byte)7,"3.5 秒"},
            {(byte)8,"4   秒"},
            {(byte)9,"4.5 秒"},
            {(byte)10,"5   秒"}
		};

        /// <summary>
        /// Keys 0 to 2 choose the all-call, individual or emergency text.
        /// </summary>
        internal static Dictionary<byte, string> CD411 = new Dictionary<byte, string> 
		{
            {(byte)0,"一斉"},
            {(byte)1,"個別"},
            {(byte)2,"緊急"}
		};

        /// <summary>
        /// Key n shows type n + 1, so a stored 0 is type 1.
        /// </summary>
        internal static Dictionary<byte, string> CD412 = new Dictionary<byte, string>
		{
			{ (byte)0, "タイプ1" },
			{ (byte)1, "タイプ2" },
			{ (byte)2, "タイプ3" },
			{ (byte)3, "タイプ4" },
		};

        /// <summary>
        /// Unlike the other dictionaries, the keys equal the seconds shown: 10, 15, 20, 25 and 30.
        /// A stored value such as 0 or 12 therefore has no entry, and reading it through the
        /// indexer throws KeyNotFoundException.
        /// </summary>
        internal static Dictionary<byte, string> CD413 = new Dictionary<byte, string>
		{
			{ (byte)10, "10 秒" },
			{ (byte)15, "15 秒" },
			{ (byte)20, "20 秒" },
			{ (byte)25, "25 秒" },
			{ (byte)30, "30 秒" },
		};
		#endregion 個別定数

		#endregion Fileds

		#region コールメニュー　DropDownListComboColumn préparation
		/// <summary>DropDownListComboColumn用dictionary</summary>
		internal static Dictionary<byte, string> DgvCmbCD917Get()
		{
			/// <remarks>リソース取得</remarks>
			Dictionary<byte, string> setCollection = new Dictionary<byte, string>();

			/// <remarks>Dictionaryに追加</remarks>
			setCollection.Add(0x00, GALVORIOCommonSet.NumDispOff);
			// Keys 1 to CD917Max (0x14, which is 20) follow key 0, which shows NumDispOff.
			for (byte setal = 1; setal <= CD917Max; setal++)
			{
				// Each text is the key times 0.1 in TimeSecStrFormat: key 10 gives "1 秒" and key 5
				// gives "0.5 秒". The product is a double, so string.Format writes it with the
				// current culture's decimal separator.
				setCollection.Add(setal, string.Format(GALVORIOCommonSet.TimeSecStrFormat, (setal) * 0.1));
			}

			return setCollection;
		}

		#endregion コールメニュー　DropDownListComboColumn préparation

	}
}

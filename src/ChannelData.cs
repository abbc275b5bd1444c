namespace LanreVel
{
	/// <summary>
	/// チャネルデータクラス(ChannelDataWin用の引き渡しデータ)
	/// </summary>
	class ChannelData
	{
		/// <summary>CH番号</summary>
		internal int Index { get; set; }

		/// <summary>--- alloc ---
		/// 割当領域の使用状態
		/// true:使用中 / false:未使用
		/// </summary>
		internal bool Alloc { get; set; }

		/// <summary>
		/// 送信電力 H:0 L:1 M:2 E:3 不使用:3以上
		/// 単位：dBm
		/// </summary>
		internal byte TxPower { get; set; }

		/// <summary> --- 通話モード設定 ---
		/// 通話モード
		/// false:Enc通話 / true:Plain通話
		/// </summary>
		internal bool CallMode { get; set; }

		/// <summary>
		/// 空中線設定
		/// false:Main / true:Sky
		/// </summary>
		internal bool SkyCh { get; set; }

		/// <summary>
		/// ARTS
		/// false:off / true:on
		/// </summary>
		internal bool Arts { get; set; }

		/// <summary>--- 送信モード設定 ---
		/// 送信モード
		/// false:Plain / true:Enc
		/// </summary>
		internal bool TalkMode { get; set; }

		/// <summary>--- コンパンダ ---
		/// コンパンダ
		/// false:off / true:on
		/// </summary>
		internal bool Compander { get; set; }

		/// <summary>--- Call CH ---
		/// Call CH通知
		/// false:非通知 / true:通知
		/// </summary>
		internal bool CallCh { get; set; }

		/// <summary>--- Monitor CH ---
		/// Monitor CH通知
		/// false:非通知 / true:通知
		/// </summary>
		internal bool MonitorCh { get; set; }

		/// <summary>--- INHI CH ---
		/// INHI CH通知
		/// false:非通知 / true:通知
		/// </summary>
		internal bool InhiCh { get; set; }

		/// <summary>--- CH付加情報通知 ---
		/// CH付加情報通知
		/// false:非通知 / true:通知
		/// </summary>
		internal bool ChAddInfo { get; set; }

		/// <summary>--- Analog ---
		/// アナログCH
		/// false:デジタルCH / true:アナログCH
		/// </summary>
		internal bool AnalogCH { get; set; }

		/// <summary>--- CarrierSense ---
		/// キャリアセンス
		/// false:off / true:on
		/// </summary>
		internal bool CarrierSense { get; set; }

		/// <summary>--- TOT ---
		/// TOT
		/// false:２０秒タイマ有り / true:２０秒タイマ無し
		/// </summary>
		internal bool TOT { get; set; }

		/// <summary>設定範囲：on/off</summary>
		internal bool Save { get; set; }

		/// <summary>--- tone dec ---
		/// トーン dec on/off
		/// 0:off / 1:CTCSS / 2:DCS / 3:Bad Data
		/// </summary>
		internal byte ToneDec { get; set; }

		/// <summary>--- tone enc ---
		/// トーン enc on/off
		/// 0:off / 1:CTCSS / 2:DCS / 3:Bad Data
		/// </summary>
		internal byte ToneEnc { get; set; }

		/// <summary>--- Squelch ---
		/// スケルチ
		/// 0:OFF(全て聞こえるモード)  1:not control  2:level 2  3:level 3 (数字が大きいほどスケルチレベルが厳しい)
		/// </summary>
		internal byte SquelchLv { get; set; }

		/// <summary>--- 暗号化方式 on/off ---
		/// 暗号かの方式の有効/無効
		/// false:制御なし / true:制御あり
		/// </summary>
		internal bool Encryption { get; set; }

		/// <summary>--- 暗号化方式 ---
		/// 0-19 暗号化方式呼出ポインタ
		/// </summary>
		internal byte EncryptionNo { get; set; }

		/// <summary>--- Rx  Frequency ---
		/// 受信周波数        
		/// RPTモードの場合、送受信分かれている必要あり
		/// </summary>
		internal byte RxFreq { get; set; }

		/// <summary>--- Tx  Frequency ---
		/// 送信周波数        
		/// RPTモードの場合、送受信分かれている必要あり
		/// </summary>
		internal byte TxFreq { get; set; }

		/// <summary>--- Rx UC ---
		/// 受信ユニット
		/// データ修正ツールの通常モードでは 0-65535 未設定値：-1
		/// 0-65535 の数値(10進数表示)
		/// </summary>
		internal int RxUC { get; set; }

		/// <summary>--- Tx  UC ---
		/// 送信ユニット
		/// データ修正ツールの通常モードでは 0-65535 未設定値：-1
		/// 0-65535 の数値(10進数表示)
		/// </summary>
		internal int TxUC { get; set; }

		/// <summary>--- enc 暗号化方式Code ---
		/// 暗号化方式Code
		/// GUI設定CH毎では設定不可
		/// </summary>
		internal int EncryptionCode { get; set; }

		/// <summary>--- Tone Enc Code ---
		/// 送信用CTCSSコード
		/// 未設定値：___
		/// </summary>
		internal int ToneEncCode { get; set; }

		/// <summary>--- Tone Dec Code ---
		/// 受信用CTCSSコード
		/// 未設定値：___
		/// </summary>
		internal int ToneDecCode { get; set; }

		/// <summary>--- DataCH ---
		/// データCH
		/// false:制御なし / true:制御あり
		/// </summary>
		internal bool DataCh { get; set; }

		/// <summary>
		/// チャネルデータクラス作成
		/// </summary>
		internal ChannelData() { }
	}
}

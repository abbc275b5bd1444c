/*
 * Keeps one range per table ID, filled by the constructor, and checks values against it.
 * chkTBLData accepts only a boxed int from Min to Max inclusive. getTBLDataDisp uses that check to
 * produce either the zero-padded value or a row of dashes, both as wide as Max's digits.
 */
using System;
using System.Collections.Generic;

namespace LanreVel {
	class YCETBDataChk {

		private Dictionary<YCETBData.TBdataID, YCETBData> _TblDataTable;

		internal YCETBDataChk() {
			createYCETBDataChkTable();
		}

		private void createYCETBDataChkTable() {
			_TblDataTable = new Dictionary<YCETBData.TBdataID, YCETBData> {
				{YCETBData.TBdataID.TB004, new YCETBData( 0x00, 0xFF)},			// 1.続けて入力する桁数
				{YCETBData.TBdataID.TB005, new YCETBData( 0x01, 0x200)},		// 2.受信待受上親機ID
				{YCETBData.TBdataID.TB006, new YCETBData( 0x01, 250)},			// 3.同時接続子機台数
				{YCETBData.TBdataID.TB007, new YCETBData((UInt32)0x01, 9999)},	// 4.CPUの起動回数
				{YCETBData.TBdataID.TB009, new YCETBData( 0x00, 0x200)},		// 5.MultiBandSettting
				{YCETBData.TBdataID.TB101, new YCETBData( 0x00, 0x1FF)},		// 6.個別ID
				{YCETBData.TBdataID.TB102, new YCETBData((UInt32)0x01, 32767)},	// 7.グループID
				{YCETBData.TBdataID.TB103, new YCETBData((UInt32)0x00, 32767)},	// 8.UC CH DATA
				{YCETBData.TBdataID.TB201, new YCETBData( 0x00, 0x63)},			// 9.履歴の着信数
				{YCETBData.TBdataID.TB202, new YCETBData( 0x00, 0x63)},			// 10.履歴の発信数
				{YCETBData.TBdataID.TB203, new YCETBData( 0x00, 0xFF)},			// 11.アンサーバックメッセージ
				{YCETBData.TBdataID.TB204, new YCETBData( 0x00, 0xFF)},			// 12.ユーザーメッセージ
				{YCETBData.TBdataID.TB301, new YCETBData( 0x01, 10)},			// 13.送信出力設定値
				{YCETBData.TBdataID.TB302, new YCETBData( 0x00, 10)},			// 14.デフォルト送信出力設定値
			};
		}

		/// <summary>
		/// chkTBLData runs first and throws for an undefined ID, so the table lookup below is
		/// reached only for IDs that have entries.
		/// </summary>
		internal bool getTBLDataDisp(object chkData, YCETBData.TBdataID tblId, ref string cnvString) {
			bool blnReturn = chkTBLData(chkData, tblId);
			// Width is the digit count of Max: TB006 has Max 250, so 7 becomes "007" and a failed
			// check gives "---".
			int len = _TblDataTable[tblId].Max.ToString().Length;
			if (blnReturn) {
				cnvString = chkData.ToString().PadLeft(len, '0');
			} else {
				cnvString = "".ToString().PadLeft(len, '-');
			}
			return (blnReturn);
		}

		internal bool chkTBLData(object chkData, YCETBData.TBdataID tblId) {
			// An ID outside the enum throws GALVORIOException before the table is read. All 14
			// defined IDs have entries.
			if (!Enum.IsDefined(typeof(YCETBData.TBdataID), tblId)) {
				throw new GALVORIOException("Invalid ID");
			}

			YCETBData tblData = _TblDataTable[tblId];
			// Only a boxed int passes; a byte, uint or string returns false even when its value is
			// in range.
			if (chkData is int) {
				int valData = Convert.ToInt32(chkData);

				// Comparing int with uint widens both to long, so a negative value counts as below
				// Min and fails.
				if (valData < tblData.Min || valData > tblData.Max) {
					return (false);
				}
			} else {
				// エラー
				return (false);
			}
		return (true);
		}
	}
}

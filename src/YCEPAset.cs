/*
 * Holds only the eight row labels of the PA settings screen; readonly blocks reassigning the list,
 * not changing its items.
 */
using System.Collections.Generic;

namespace LanreVel
{
    class YCEPASet
    {
		#region Fileds
		#region リストデータ
		/// <summary>表示設定 画面名称</summary>
		internal static readonly List<string> _LabelDispData = new List<string> { 
			"リモートPAバックアップ",
			"外部スピーカー",
			"PAボリューム",
			"PA固定ボリューム",
			"リモートPA",
			"リモートPAボリューム",
			"リモートPA固定ボリューム",
			"リモートPA TX BEEP"
		};
		#endregion		
		#endregion Fileds

	}
}

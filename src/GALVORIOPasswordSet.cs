/*
 * Holds only the row labels of the password settings screen: seven names in a static list, one of
 * them listed twice.
 */
using System.Collections.Generic;

namespace LanreVel
{
    class GALVORIOPasswordSet
    {
		#region Fileds
		#region リストデータ
		/// <summary>表示設定 画面名称</summary>
		internal static readonly List<string> _LabelDispData = new List<string> { 
			"セットメニューパスワード",
			"コールメニューパスワード",
			"サービスメニューパスワード",
			"起動時パスワード",
			"メニューパスワード",
			"起動時パスワード",
			"リモートロックパスワード"
		};
		#endregion		
		#endregion Fileds

	}
}

using System;

namespace LanreVel
{
	/// <summary>
	/// シンプルメニューオブジェクトクラス
	/// </summary>
	class SimplicityMenu
	{
		/// <summary>
		/// ポインタ
		/// </summary>
		internal int Index { get; set; }

		/// <summary>
		/// No
		/// </summary>
		internal byte No { get; set; }

		/// <summary>
		/// 表示制御ビット
		/// </summary>
		internal byte Release { get; set; }

		/// <summary>
		/// 表示状態
		/// </summary>
		internal GALVORIOMenuItem.SimplicityMode Mode { get; set; }

		/// <summary>
		/// シンプルメニューオブジェクトクラス
		/// </summary>
		internal SimplicityMenu()
		{
			// Defaults stand when the stored mode is not a defined SimplicityMode, since the DAO
			// leaves such entries untouched.
			this.No = 0;
			this.Release = 0;
			this.Mode = GALVORIOMenuItem.SimplicityMode.OFF;
		}
	}
}

/// <summary>
/// RecPropertiesNv3V16x の概要の説明です。
/// </summary>
/// 

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画装置 1.6x対応版クラス
	///		録画装置プロパティクラス
	/// </summary>
	public class RecPropertiesNv3V16x : RecPropertiesNv3V14x
	{
		/// <summary>
		/// Adds nothing and uses the 1.4x tables as they are.
		/// </summary>
		public RecPropertiesNv3V16x():
			base()
		{
		}
		/// <summary>
		/// CreateGetStringTable
		///		文字列のリストの生成
		/// </summary>
		protected override void CreateGetStringTable()
		{
			// 基底クラスの処理
			base.CreateGetStringTable();
		}

	}
}

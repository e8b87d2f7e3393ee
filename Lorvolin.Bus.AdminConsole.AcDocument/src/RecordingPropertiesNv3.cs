/// <summary>
/// RecordingPropertiesNv3 の概要の説明です。
/// </summary>
/// 

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// 録画装置 1.7x対応版クラス
	///		録画装置プロパティクラス
	/// </summary>
	public class RecordingPropertiesNv3 : RecPropertiesNv3V16x
	{
		/// <summary>
		/// Uses the 1.6x tables unchanged. Later changes can override the table-building methods
		/// here.
		/// </summary>
		public RecordingPropertiesNv3():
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

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX4(Ver.2.1.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNx4V21x : RecPropertiesCommonNx002
	{
		/// <summary>
		/// コンストラクタを定義します。
		/// </summary>
		public RecPropertiesNx4V21x()
		{
			// バージョン初期化。
			this.RecModel	= (int)RecProperties.RecModel.Model400;	// 400:NX4

			// 初期化。
			Initialize();
		}
	}
}

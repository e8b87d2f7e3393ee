namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX3(Ver.2.0.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNx3V20x : RecPropertiesCommonNx002
	{
		/// <summary>
		/// コンストラクタを定義します。
		/// </summary>
		public RecPropertiesNx3V20x()
		{
			// バージョン初期化。
			this.RecModel	= (int)RecProperties.RecModel.Model300;	// 300:NX3(Umts)

			// 初期化。
			Initialize();
		}
	}
}

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX3(Ver.1.0.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNx3V10x : RecPropertiesCommonNx001
    {
		/// <summary>
		/// コンストラクタを定義します。
		/// </summary>
		public RecPropertiesNx3V10x()
		{
			// バージョン初期化。
			this.RecModel	= (int)RecProperties.RecModel.Model300;	// 300:NX3(UMTS)

			// 初期化。
			Initialize();
		}
	}
}

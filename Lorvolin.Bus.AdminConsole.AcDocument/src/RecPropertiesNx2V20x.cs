namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX2(Ver.2.0.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNx2V20x : RecPropertiesCommonNx002
    {
		/// <summary>
		/// コンストラクタを定義します。
		/// </summary>
		public RecPropertiesNx2V20x()
		{
			// バージョン初期化。
			this.RecModel	= (int)RecProperties.RecModel.Model200;	// 200:NX2

			// 初期化。
			Initialize();
		}
	}
}

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// NX2(Ver.2.2.x)用録画録音プロパティクラス
	/// </summary>
	public class RecPropertiesNx2V22x : RecPropertiesCommonNx003
	{
		/// <summary>
		/// コンストラクタを定義します。
		/// </summary>
		public RecPropertiesNx2V22x()
		{
			// バージョン初期化。
			this.RecModel	= (int)RecProperties.RecModel.Model200;	// 200:NX2

			// 初期化。
			Initialize();
		}
	}
}

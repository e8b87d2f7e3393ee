using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  機器の操作画面（ブラウザ）を開きます（機器の "OperatingWindow" コマンド）。
	/// </summary>
	public interface IOperatingWindow : ICommand
	{
		/// <param name="cameraID">カメラID</param>
		/// <param name="selectBrowser">使うブラウザ（0: 既定）</param>
		int startOperatingWindow(int cameraID, int selectBrowser = 0);

		/// <summary>操作画面を開く準備（ブラウザの互換表示の登録など）。0 で成功。</summary>
		int Prepare(int cameraID);

		/// <summary>Prepare で登録したものを消します。</summary>
		void Delete(int cameraID);
	}
}

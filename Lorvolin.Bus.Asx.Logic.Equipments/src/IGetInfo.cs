using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラから情報を取得するに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface IGetInfo : ICommand
	{
		#region 情報取得
		/// <summary>
		///  情報を取得します。
		/// </summary>
		/// <param name="conn">接続情報</param>
		/// <returns>バディ情報より値を切り出し格納したクラスを返します。</returns>
		GetInfoData GetInfo(HttpConnection conn);
		#endregion
	}
}

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
	/// <summary>
	/// マイクのログオンCGIリクエスト結果Enum
	/// </summary>
	public enum LogOnResult
	{
		/// <summary>
		/// Default is NoOperation, meaning no logon has been tried. It produces no error log
		/// message.
		/// </summary>
		NoOperation,			//処理なし
		Ok,						//処理成功
		UserExcess,				//ログイン制限
		UserAttestationError,	//不正ユーザー
		Timeout,				//タイムアウト
		NG,						//その他エラー
	}

	/// <summary>
	/// マイクの音声配信方式Enum
	/// </summary>
	public enum Delivery
	{
		/// <summary>
		/// NoOperation leaves the control's UDP and multicast settings untouched.
		/// </summary>
		NoOperation,			//処理なし
		Multicast,
		AutoUnicast,
		ManualUnicast,
	}

}

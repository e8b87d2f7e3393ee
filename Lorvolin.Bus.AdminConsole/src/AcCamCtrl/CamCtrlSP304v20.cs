/*
 * Builds on CamCtrlSP304v18 by running its whole chain and then a power-line-communication
 * settings step through the same ref arrays. The chain is SP304 parsing, then the SP305v18 step,
 * then Setdata1ParamToUploadHlc, and it stops at the first failing code.
 */
using System;
using System.Diagnostics;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	/// <summary>
	/// SP304v20系カメラ制御クラス 
	/// </summary>
	public class CamCtrlSP304v20 : CamCtrlSP304v18
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CamCtrlSP304v20()
		{
		}
		#endregion

		#region 各関数定義
		/// <summary>
		/// 付加情報データ１アップロード用パラメータ
		/// </summary>
		/// <param name="strSetData">付加情報登録ファイルデータ登録用変数</param>
		/// <param name="iCGIhttpMethod">付加情報アップロード用実行メソッド格納配列</param>
		/// <param name="strCGIName">付加情報アップロード用URL格納配列</param>
		/// <param name="strCGIParm">付加情報設定用URL引数（GET時）・POST時・モニター時格納配列</param>
		/// <returns>実行結果コード</returns>
		/// <remarks><para>付加情報データ１アップロード用パラメータを設定する。</para></remarks>
		protected override Int32 Setdata1ParamToUpload
		(
			string strSetData,										// 付加情報登録ファイルデータ登録用変数
			ref Int32[] iCGIhttpMethod,								// 付加情報アップロード用実行メソッド格納配列
			ref String[] strCGIName,								// 付加情報アップロード用URL格納配列
			ref String[] strCGIParm									// 付加情報設定用URL引数（GET時）・POST時・モニター時格納配列
		)
		{
			Int32 retVal = (Int32)(DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR_UNKNOWN);
			AdminConsoleException excAC = null;	// 付加情報設定処理例外
			Exception exc = null;				// 付加情報設定処理例外
			string retStr = "NG";
			DateTime timeStart = System.DateTime.Now;

			try
			{
				// 基底クラスの付加情報設定
				retVal = base.Setdata1ParamToUpload(
										strSetData,		// 付加情報登録ファイルデータ登録用変数
										ref iCGIhttpMethod,	// 付加情報アップロード用実行メソッド格納配列
										ref strCGIName,	// 付加情報アップロード用URL格納配列
										ref strCGIParm	// 付加情報設定用URL引数（GET時）・POST時・モニター時格納配列
				);
				// A failure code is rethrown so the catch logs and returns it, and the power-line
				// step is skipped.
				if (!DeviceCtrl.IsSuccess(retVal))
				{
					throw new AdminConsoleException(retVal);
				}
				// 電力線通信設定
				retVal = Setdata1ParamToUploadHlc(
										strSetData,		// 付加情報登録ファイルデータ登録用変数
										ref iCGIhttpMethod,	// 付加情報アップロード用実行メソッド格納配列
										ref strCGIName,	// 付加情報アップロード用URL格納配列
										ref strCGIParm	// 付加情報設定用URL引数（GET時）・POST時・モニター時格納配列
				);
				if (!DeviceCtrl.IsSuccess(retVal))
				{
					throw new AdminConsoleException(retVal);
				}
			}
			catch (AdminConsoleException ex)
			{
				excAC = ex;
				WriteAppLog(excAC);
				retVal = excAC.ErrorCode;
			}
			catch (Exception ex)
			{
				exc = ex;
				WriteAppLog(exc);
				// Any other exception maps to PROC_UPLOAD_CGI_SET_ERROR with ACCESS_ERROR.
				retVal = DeviceCtrl.MakeDllRetCode((Int32)DeviceCtrl.ProcessingOperationRetCodes.PROC_UPLOAD_CGI_SET_ERROR, (Int32)DeviceCtrl.DataAccessRetCodes.ACCESS_ERROR);	// 異常
			}
			finally
			{
				// Timing and OK/NG are logged on every outcome.
				if (DeviceCtrl.IsSuccess(retVal))
				{
					retStr = "OK";
				}
				// 所要時間計測（付加情報設定1パラメータ設定）
				Debug.WriteLine(String.Format("【所要時間】付加情報設定1パラメータ設定: {0}秒 結果:{1}",
					(DateTime.Now - timeStart).TotalSeconds.ToString(), retStr));
			}
			return retVal;
		}
		#endregion
	}
}

/*
 * Reads two camera-section values over HTTP, one per pass, and otherwise keeps the inherited
 * CamCtrlSP508 behaviour. DownloadSetupFile first fills the two static lookup tables and then
 * hands off to DownloadSetupFile_Multi. GetCamEvr reads the pass counter m_GetCamEvrProcCnt and
 * asks CamEvrAddrSizeGet for that pass's address and size. It then queries the cam_evr CGI and
 * parses the reply into address bytes, size bytes, data bytes and a count. From pass 2 on it makes
 * no request and only clears m_GetCamEvrProcFlg.
 */
namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Diagnostics;
	using global::System.Drawing;
	using global::System.IO;
	using global::System.Net;
	using global::System.Runtime.CompilerServices;
	using global::System.Runtime.InteropServices;
	using global::System.Text;
	using global::System.Windows.Forms;
	using global::Lorvolin.Bus.AdminConsole.AcCommon;
	using global::Lorvolin.Bus.AdminConsole.AcDocument;
	using global::System.Reflection;
	using global::Lorvolin.Bus.AdminConsole.AcFileIO;
	using global::Lorvolin.Bus.AdminConsole.AcProtocol;
	using global::Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
	using global::Lorvolin.Bus.AdminConsole.AcSettingCtrl;

	/// <summary>
	/// 【CAMコントロールSP企画版】
	/// カメラ操作を定義したDLLクラス。
	/// </summary>
	public class CamCtrlSP508v13 : CamCtrlSP508
	{
		/// <summary>
		/// カメラ拡張ズーム倍率テーブル.
		/// </summary>
		protected static int[,] CAM_EXZOOM_509_DAT;
		/// <summary>
		/// 周囲補正制御設定テーブル.
		/// </summary>
		protected static int[,] CAM_FOG_509_DAT;

		/// <summary>
		/// 本体設定ダウンロード
		/// </summary>
		/// <param name="ipAddr">カメラのIPアドレス</param>
		/// <param name="strWinSavePath">Windows側の自ファイル格納フォルダパス</param>
		/// <param name="strWinSaveFileName">Windows側の自ファイル格納ファイル名</param>
		/// <param name="bHttps">HTTPSで通信する場合にはTrueを設定</param>
		/// <returns>
		///  DeviceCtrlクラスで定義
		/// </returns>
		public override int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, [MarshalAs(UnmanagedType.U1)] bool bHttps)
		{
			//カメラ部アドレスサイズテーブル
			CamEvrAddrSizeSet();
			//本体設定ダウンロード
			return DownloadSetupFile_Multi(ipAddr, strWinSavePath, strWinSaveFileName, false, 2, bHttps);
		}

		/// <summary>
		/// カメラ部データ取得
		/// </summary>
		/// <param name="ipAddr">アドレス</param>
		/// <param name="numData">数</param>
		/// <param name="addData">アドレス</param>
		/// <param name="sizeData">サイズ</param>
		/// <param name="resData">データ</param>
		/// <param name="bHttps">HTTPSで通信する場合にはTrueを設定</param>
		/// <returns>
		///  DeviceCtrlクラスで定義
		/// </returns>
		protected override int GetCamEvr(IPAddress ipAddr, ref byte[] numData, ref byte[] addData, ref byte[] sizeData, ref byte[] resData, [MarshalAs(UnmanagedType.U1)] bool bHttps)
		{
			int iRetc  = 0;//戻り値
			//処理記録開始
			DateTime dTimeStart = DateTime.Now;//処理開始時刻

			string strUserName = null;//ユーザ名
			string strPassword = null;//パスワード

			try
			{

				ProtocolHttp objAnalysis;
				WebResult objWebResult = null;

				//認証情報取得
				strPassword = this.m_strAdminPassword;
				strUserName = this.m_strAdminUserName;

				//アドレス設定
				int httpPortNo = this.m_nHttpPortNo;
				// The client is built from the instance's HTTP port and admin credentials, so
				// those fields must be set before GetCamEvr runs.
				objAnalysis = new ProtocolHttp(ipAddr, httpPortNo, strUserName, strPassword);
				if (bHttps == true)
				{
					// For HTTPS the host is also set to the address's text form from
					// ConvertIp.ToString; over plain HTTP this step is skipped.
					objAnalysis.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
				}

				//初回ルーティン？
				int nGetCamEvrProcCnt = this.m_GetCamEvrProcCnt;
				// Pass 0 reads the CAM_EXZOOM_509_DAT entry (address 0x228, size 2) and pass 1 the
				// CAM_FOG_509_DAT entry (address 0x2FB, size 2); the counter is only read here,
				// never advanced.
				if (nGetCamEvrProcCnt < 2)
				{

					string strGetCamEvrAddr = null;
					string strGetCamEvrSize = null;
					//アドレス、サイズ取得
					this.m_GetCamEvrProcFlg = true;
					// The flag is raised before the lookup, so it stays set even if the lookup
					// fails; a failed lookup yields error 7004 with the counter as detail.
					if (!CamEvrAddrSizeGet(nGetCamEvrProcCnt, ref strGetCamEvrAddr, ref strGetCamEvrSize))
					{
						throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, this.m_GetCamEvrProcCnt)));
					}

					//コマンドパラメータ設定
					string strCommand = null;//コマンド文字列
					strCommand = string.Format("/cgi-bin/cam_evr?mode=re&add={0}&size={1}", strGetCamEvrAddr, strGetCamEvrSize);

					//## EncodingのGetStringを使用するとSJISでのみ文字化けが発生してしまうのでVarBinary型に変換する
					objWebResult = objAnalysis.HttpGet(strCommand, StdProtocolCommon.ResponseTypes.String, bHttps);

					//データ取得に成功したかチェック
					if (!objAnalysis.IsSuccess(objWebResult.StatusCode))
					{
						// A non-success HTTP status yields error 7004 with that status as detail,
						// and none of the output arrays are replaced.
						throw (new AdminConsoleException(DeviceCtrl.MakeDllRetCode(7004, objWebResult.StatusCode)));
					}

					//レスポンス文字列格納
					string strResponse = string.Copy(objWebResult.ResponseString);

					int i = 0;//反復用添字
					Encoding objEnc = Encoding.UTF8; //エンコーディング

					//アドレスバイト配列作成
					int nIndex;//検索文字位置
					int nStart;//検索開始位置
					int nLen;//切り出し文字数
					string str16Tmp;//切り出し文字列
					ushort u16Target;//アドレス16進数値
					byte[] u16Value;//アドレスバイト配列
					byte[] u16ValueOut;//逆順アドレスバイト配列

					//文字列から抽出
					nIndex = strResponse.IndexOf("var sAddress", 0);
					// The offset skips the 12-character marker and four more characters, and the
					// value runs to the next double quote; the 9-character size and data markers
					// use 13 for the same four-character gap.
					nStart = nIndex + 16;
					nLen = strResponse.IndexOf('"', nStart) - nStart;
					str16Tmp = strResponse.Substring(nStart, nLen);
					// The text is read as hex into a short and then cast, so "228" gives 552 and
					// "FFFF" gives -1, which becomes 65535; more than four hex digits throws
					// OverflowException, which ends as 5007/5002.
					u16Target = (ushort)(short.Parse(str16Tmp, System.Globalization.NumberStyles.AllowHexSpecifier));
					//バイト列変換
					u16Value = BitConverter.GetBytes(u16Target);
					u16ValueOut = new byte[(u16Value.Length)];
					//バイト順を反転
					for (i = 0; i <= (u16ValueOut.Length - 1); i++)
					{
						// BitConverter yields the host's byte order, and reversing it makes the
						// address big-endian on a little-endian host: 0x0228 goes from {0x28,
						// 0x02} to {0x02, 0x28}.
						u16ValueOut[i] = u16Value[(u16Value.Length - i) - 1];
					}
					//出力へ反映
					addData = u16ValueOut;

					//サイズ格納配列作成
					nIndex = strResponse.IndexOf("var sSize", nIndex + 1);
					nStart = nIndex + 13;
					nLen = strResponse.IndexOf('"', nStart) - nStart;
					str16Tmp = strResponse.Substring(nStart, nLen);
					u16Target = (ushort)(short.Parse(str16Tmp, System.Globalization.NumberStyles.AllowHexSpecifier));
					u16Value = BitConverter.GetBytes(u16Target);
					// Unlike the address, the size keeps BitConverter's order, so size 2 is {0x02,
					// 0x00} on a little-endian host.
					sizeData = u16Value;

					//データ格納配列作成
					nIndex = strResponse.IndexOf("var sData", nIndex + 1);
					nStart = nIndex + 13;
					nLen = strResponse.IndexOf('"', nStart) - nStart;
					// The data value is not parsed as hex; its characters are stored as UTF-8
					// bytes, so "1A" becomes {0x31, 0x41}.
					str16Tmp = strResponse.Substring(nStart, nLen);
					(resData) = new byte[objEnc.GetByteCount(str16Tmp)];
					(resData) = objEnc.GetBytes(str16Tmp);

					//変数設定
					u16Target = (ushort)(short.Parse(string.Format("{0}", 1), System.Globalization.NumberStyles.AllowHexSpecifier));
					// The count is always 1, as {0x01, 0x00} on a little-endian host, because each
					// pass reads a single entry.
					u16Value = BitConverter.GetBytes(u16Target);
					numData = u16Value;
					//戻り値設定
					iRetc = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
				}
				else if (nGetCamEvrProcCnt >= 2)
				{
					this.m_GetCamEvrProcFlg = false;
					iRetc = DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
					// This early return still runs the finally block, so the timing line is logged
					// for this pass too.
					return (iRetc);
				}
			}
			catch (AdminConsoleException exp)
			{
				//アプリログ記録
				WriteAppLog(exp);
				iRetc = exp.ErrorCode;
			}
			catch (Exception exp)
			{
				//アプリログ記録
				WriteAppLog(exp);
				// Codes thrown above keep their value; any other exception, such as a failed parse
				// or substring, becomes 5007/5002.
				iRetc = DeviceCtrl.MakeDllRetCode(5007, 5002);
			}
			finally
			{
				//処理記録終了
				//戻り値設定
				string strResult = null;
				if (DeviceCtrl.IsSuccess(iRetc) == true)
				{
					strResult = "OK";
				}
				else
				{
					strResult = "NG";
				}
				TimeSpan tsTime = DateTime.Now - dTimeStart;

				//メッセージメモリ書込み
				Debug.WriteLine("【所要時間】カメラ部データ取得: " + tsTime.TotalSeconds + "秒 " + "IPv4Address:" + ConvertIp.ToString(ipAddr.GetAddressBytes()) + " 結果:" + strResult);
			}
			return (iRetc);
		}

		/// <summary>
		/// カメラ部アドレスサイズテーブル
		/// </summary>
		protected override void CamEvrAddrSizeSet()
		{
			//カメラ拡張ズーム倍率テーブル
			//機種別カメラリレーコマンドアドレス、サイズ
			CAM_EXZOOM_509_DAT = new int[1, 3] {
				{0x228, 2, 0} //拡張ズーム倍率
			};

			//周囲補正制御設定テーブル
			//機種別カメラリレーコマンドアドレス、サイズ
			CAM_FOG_509_DAT = new int[1, 3] {
				{0x2FB, 2, 0} //周囲補正制御
			};

		}

		/// <summary>
		/// カメラ部アドレスサイズ取得.
		/// </summary>
		/// <param name="GetCamEvrProcCnt">カウンタ</param>
		/// <param name="Addr">アドレス</param>
		/// <param name="Size">サイズ</param>
		/// <returns>
		///  必要パラメータ格納成否
		/// </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		protected override bool CamEvrAddrSizeGet(int GetCamEvrProcCnt, ref string Addr, ref string Size)
		{
			// Both tables are static and filled only by CamEvrAddrSizeSet, which must run before
			// this lookup, as DownloadSetupFile ensures.
			if (GetCamEvrProcCnt < 1)
			{
				//カメラ部アドレス
				Addr = SaCamStdafx2.__hex_box((short)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 0]);
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_EXZOOM_509_DAT[GetCamEvrProcCnt, 1]);
			}
			else if (GetCamEvrProcCnt < 2)
			{
				//カメラ部アドレス
				Addr = SaCamStdafx2.__hex_box((short)CAM_FOG_509_DAT[GetCamEvrProcCnt - 1, 0]);
				// Count 1 is shifted down by one so that it reads row 0 of the FOG table.
				Size = SaCamStdafx2.__hex_box((sbyte)CAM_FOG_509_DAT[GetCamEvrProcCnt - 1, 1]);
			}
			else
			{
				//検索失敗
				return (false);
			}

			// Addr and Size are written only on the paths that return true; counts of 2 or more
			// leave them untouched.
			return (true);
		}

	}
}

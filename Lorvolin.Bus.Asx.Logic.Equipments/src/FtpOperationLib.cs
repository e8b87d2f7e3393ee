using System;
using System.Collections.Generic;
using FtpOperationWrapLibrary;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	/// FTP制御ライブラリラッパークラス
	/// </summary>
	public class FtpOperationLib
	{
		#region 定数定義
		/// <summary>
		/// The wrappers return 0 on success, -1 when the library failed and no error number could
		/// be read, or the decoded error number.
		/// </summary>
		public const Int32 INT_RET_SUCCESS = 0;					// 共通戻り値（成功）
		public const Int32 INT_RET_ERROR = -1;					// 共通戻り値（エラー）
		public const Int32 INT_RET_OPEN_ERROR = 903;			// 共通戻り値（ファイルオープンエラー）
		public const Int32 INT_RET_WRITE_ERROR = 904;			// 共通戻り値（ファイルライトエラー）
		#endregion

		#region 公開定数値
		/// <summary>
		/// FTP領域の定義
		/// </summary>
		public enum DeviceType
		{
			DigitalDiskRecorder = 0,	// Digital Disk Recorder
			NetworkDiskRecorder = 1,	// Network Disk Recorder
			NetworkCamera = 2,			// ネットワークカメラ
			Encoder = 3,                // エンコーダ
            Decoder = 4                 // デコーダ
		}

		/// <summary>
		/// アクセス方法定義
		/// </summary>
		public enum AccessType
		{
			DependsOnIESetting = 0,		// IEの<設定>に依存
			DirectAccess = 1,			// ダイレクトにアクセス
			AccessViaProxyServer = 2	// プロキシサーバー経由でアクセス
		}

		/// <summary>
		/// FTP転送モードの定義
		/// </summary>
		public enum TransMode
		{
			PassiveMode = 0,				// Passive Mode
			ActiveMode = 1				// Activeモード
		}

		/// <summary>
		/// FTPヘルスチェックの定義
		/// </summary>
		public enum HealthCheck
		{
			Off = 0						// 設定しない
		}

		/// <summary>
		/// ファイル属性情報定義
		/// </summary>
		public enum FileAttributes
		{
			None = 0x00000000,
			ReadOnly = 0x00000001,		// 属性:読み取り専用
			Hidde = 0x00000002,			// 属性:隠しファイル
			System = 0x00000004,		// 属性:システム
			Directory = 0x00000010,		// 属性:ディレクトリ
			Archive = 0x00000020,		// 属性:アーカイブ
			Encrypted = 0x00000040,		// 属性:暗号化
			Normal = 0x00000080,		// 属性:その他
			Temporary = 0x00000100,		// 属性:一時ファイル
			SparseFile = 0x00000200,	// 属性:疎ファイル
			ReparsePoint = 0x00000400,	// 属性:リパースポイント
			Compressed = 0x00000800,	// 属性:圧縮
			Offline = 0x00001000		// 属性:オフライン
		}

		/// <summary>
		/// イメージタイプ定義
		/// </summary>
		public enum ImageType
		{
			AlarmMovie = 0,				// アラーム動画
			ManualMovie = 1				// マニュアル動画
		}

		/// <summary>
		/// イベントタイプ定義
		/// </summary>
		public enum FileEventType
		{
			NotAlarm = 0,				// アラーム以外
			TerminalAlarm = 1,			// 端子アラーム
			VMDAlarm = 2,				// VMD
			CommandAlarm = 3,			// コマンドアラーム
			Termnal2Alarm = 6,			// 端子2アラーム
			Termnal3Alarm = 7			// 端子3アラーム
		}

		/// <summary>
		/// カメライベントタイプ定義
		/// </summary>
		public enum CameraEventType
		{
			Emergency = 0,				// 緊急録画
			PreRecording = 1,			// プレ録画
			CommandAlarm = 2,			// コマンドアラーム
			Terminal = 3,				// 端子アラーム
			CameraSiteAlarm = 4,		// カメラサイトアラーム
			Schedule = 5,				// スケジュール
			Manual = 6,					// マニュアル
			Bit7 = 7,
			Bit8 = 8,
			Bit9 = 9,
			Bit10 = 10,
			Bit11 = 11,
			Bit12 = 12,
			Bit13 = 13,
			Bit14 = 14,
			Bit15 = 15,
			Bit16 = 16,
			Bit17 = 17,
			Bit18 = 18,
			Bit19 = 19,
			Bit20 = 20,
			Bit21 = 21,
			Bit22 = 22,
			Bit23 = 23,
			Bit24 = 24,
			Bit25 = 25,
			Bit26 = 26,
			Bit27 = 27,
			Bit28 = 28,
			Bit29 = 29,
			Bit30 = 30,
			Bit31 = 31
		}

		/// <summary>
		/// エラーコード定義
		/// </summary>
		public enum ErrorCode
		{
			NoError = 0,							// No Error
			AuthenticationError = 721,				// 認証エラー
			NoSpecifiedURLError = 722,				// 指定URLなし
			ServerInternalError = 723,				// サーバ内部エラー
			SDcardAccessDeniedError = 724,			// SDカードアクセス拒否
			SDFileListcsvFileFormatError = 725		// SDカードファイルリスト（csvファイル）フォーマットエラー

		}

		/// <summary>
		/// ビジーフラグをリッスンするデリゲートメソッドを定義する
		/// </summary>
		public delegate void IFtpOpListener();

		public delegate void IAppFtpCB();
		#endregion
		#region Private Member
		// FTPサーバー制御構造体定義
		FtpOperation m_pfuncFtpOp;						// FTP制御ライブラリポインタ
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FtpOperationLib()
		{
			// One native FtpOperation per wrapper; Dispose releases it, and Dispose does not clear
			// the field.
			m_pfuncFtpOp = new FtpOperation();
		}

		/// <summary>
		/// デストラクタ
		/// </summary>
		public void Dispose()
		{
			if( m_pfuncFtpOp != null)
			{
				m_pfuncFtpOp.Dispose();
			}
		}
		
		/// <summary>
		/// サーバURLと接続ポート番号等を設定します。
		/// </summary>
		/// <param name="stNwParam">
		/// [I/-]:ネットワーク初期化情報のポインタ
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		/// </returns>
		public int SetParameterLib( FoNetworkParam stNwParam)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int iLastError = INT_RET_SUCCESS;

			try
			{
				iRet = m_pfuncFtpOp.SetParameter(
							stNwParam.lDeviceType,
							stNwParam.lAccessType,
							stNwParam.lpcszHttpURL,
							stNwParam.lHttpPort,
							stNwParam.lHttpTimeOut,
							stNwParam.lpcszProxyName,
							stNwParam.lProxyPort,
							stNwParam.lRetryCount,
							stNwParam.lRetryTime,
							stNwParam.lpcszUserName,
							stNwParam.lpcszPassword,
							stNwParam.lHealthCheck);
				// On -1, the value is replaced by the error from GetLastErrorLib when that lookup
				// succeeds; otherwise -1 is returned. Any exception also maps to -1.
				if (iRet== INT_RET_ERROR)
				{
					if (GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// サーバURLと接続ポート番号等を設定します。
		/// </summary>
		/// <param name="lPortNo">
		/// [I/-]:常時ポート:10
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		/// </returns>
		public int SetFtpPortLib(
				 int lPortNo)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;

			try
			{
				iRet = m_pfuncFtpOp.SetFtpPort(lPortNo);
				if (iRet == INT_RET_ERROR)
				{
					if (GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// SetFtpPortLib関数で設定した通信ポート番号を取得します。
		/// </summary>
		/// <param name="lPortNo">
		/// [O/-]:通信ポート番号
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		/// </returns>
		public int GetFtpPortLib(
				 ref int lPortNo)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;
			
			try
			{
				iRet = m_pfuncFtpOp.GetFtpPort(ref lPortNo);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// FTPサーバーへの交信におけるFTP転送モードを設定します。
		/// </summary>
		/// <param name="lTransMode">
		/// [I/-]:転送モード<br/>
		/// PassiveMode ... =0<br/>
		/// ActiveMode	... =1<br/>
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		///</returns>
		public int SetFtpTransModeLib(
				 int lTransMode)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;
			
			try
			{
				iRet = m_pfuncFtpOp.SetFtpTransMode(lTransMode);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// SetFtpTransModeLib関数で設定したFTP転送モードを取得します。
		/// </summary>
		/// <param name="lTransMode">
		/// [O/-]:転送モード<br/>
		/// PassiveMode ... =0<br/>
		/// ActiveMode	... =1<br/>
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		/// </returns>
		public int GetFtpTransModeLib(
				 ref int lTransMode)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;
			
			try
			{
				iRet = m_pfuncFtpOp.GetFtpTransMode(ref lTransMode);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// デコーダ・エンコーダの FTP パーミッションを変更する。
		/// <para>SetFtpPermissionCamLib関数で設定したコマンド(Open/Close)をデコーダ・エンコーダに送信します。関数は排他的に動作します。</para>
		/// </summary>
		/// <param name="lCommand">
		/// [I/-]:パーミッション設定種別
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		///</returns>
		public int SetFtpPermissionCamLib(
				 int lCommand)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;

			try
			{
				iRet = m_pfuncFtpOp.SetFtpPermissionCam(
							lCommand);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		#region ムービー取得系API
		/// <summary>
		/// 【CS-TT200D専用】各装置のFTP領域内のファイルリストを取得する。
		/// </summary>
		/// <param name="imageType">
		/// [I/-]:イメージタイプ<br/>
		/// ２回目以降はFtpGetFileList関数に比べ、処理時間が短縮します。
		/// </param>
		/// <param name="stFtpFileListInfo">
		/// [O/-]:FTPファイル情報
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		/// </returns>
		public int FtpGetFileListLib(
				 Int32 imageType,
				 ref List<FoFtpFileListInfoDisp> stFtpFileListInfo)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;

			try
			{
				// A file list is fetched into library state, then read out one item at a time.
				iRet = m_pfuncFtpOp.FtpGetFileList(imageType);
				if (iRet == INT_RET_SUCCESS)
				{
					int iListCount = 0;
					iRet = m_pfuncFtpOp.GetListCount(ref iListCount);
					if (iRet == INT_RET_SUCCESS)
					{
						// The library's list items are numbered from 1, so the loop runs from 1 to
						// the count inclusive.
						for (int i = 1; i <= iListCount; i++)
						{
							// 取得したファイル情報格納
							FoFtpFileListInfo stFtpFileListInfoTemp = new FoFtpFileListInfo();
							FoFtpFileListInfoDisp stFtpFileListInfoDisp = new FoFtpFileListInfoDisp();
							iRet = m_pfuncFtpOp.GetListItem(i, ref stFtpFileListInfoTemp);
							// Stops at the first failed item; items already added remain in the
							// caller's list, which is appended to and never cleared.
							if (iRet != INT_RET_SUCCESS)
							{
								break;
							}

							stFtpFileListInfoDisp.cFilePath = stFtpFileListInfoTemp.cFilePath;
							stFtpFileListInfoDisp.lFileSize = stFtpFileListInfoTemp.lFileSize;
							stFtpFileListInfoDisp.cCreateTD = stFtpFileListInfoTemp.cCreateTD;
							stFtpFileListInfoDisp.cLastWriteTD = stFtpFileListInfoTemp.cLastWriteTD;
							stFtpFileListInfoDisp.lFileAttributes = stFtpFileListInfoTemp.lFileAttributes;
							stFtpFileListInfoDisp.cAlarmDate = stFtpFileListInfoTemp.cAlarmDate;
							if (imageType == (int)ImageType.AlarmMovie)
							{
								stFtpFileListInfoDisp.lEventType = stFtpFileListInfoTemp.lEventType;
							}
							else
							{
								// Entries that are not alarm movies always get event type 10
								// instead of the library value.
								stFtpFileListInfoDisp.lEventType = 10;
							}
							stFtpFileListInfoDisp.cID = stFtpFileListInfoTemp.cID;

							// ファイル情報リストに格納
							stFtpFileListInfo.Add(stFtpFileListInfoDisp);
						}

						// The library list is cleared only when items existed and all of them were
						// read, so after a failed read the list stays in the library.
						if (iListCount != 0 && iRet == INT_RET_SUCCESS)
						{
							// ListClear関数呼出し
							iRet = m_pfuncFtpOp.ListClear();
						}
					}
				}

				// This is also reached when the count or clear call fails, so those failures are
				// mapped to an error number as well.
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// 【CS-TT200D専用】FTPサーバーからカメラ・エンコーダ・デコーダの動画像ファイルを取得する。
		/// </summary>
		/// <param name="lpcszSrcFile">
		/// [I/-]:カメラ・エンコーダ・デコーダ上のFTP領域にあるファイルへのパス:HTTPサーバからのURIで指定
		/// </param>
		/// <param name="lpcszDestFile">
		/// [I/-]:画像データの保存先ファイルへのパス
		/// </param>
		/// <param name="bBlockingMode">
		/// [I/-]:FtpGetCamLib関数の終了時ネットワークが継続接続した状態にするか指定します。<br/>
		/// true : FtpGetCamLib関数終了時にネットワークを解放しない<br/>
		/// false: FtpGetCamLib関数終了時にネットワークを解放する
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		///</returns>
		public int FtpGetCamLib(
				 String lpcszSrcFile,
				 String lpcszDestFile,
				 Boolean bBlockingMode)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;

			try
			{
				iRet = m_pfuncFtpOp.FtpGetCam(
							lpcszSrcFile,
							lpcszDestFile,
							bBlockingMode);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}

		/// <summary>
		/// 【CS-TT200D専用】ファイル転送処理の状態確認を行う。
		/// </summary>
		/// <param name="lStatus">
		/// [O/-]:転送処理状態<br/>
		///		状態(エラーコード)についてはREADME.txtを参照して下さい。
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		///</returns>
		public int GetFtpStatusLib(
				 ref int lStatus)
		{
			// 戻り値
			int	iRet = INT_RET_SUCCESS;
			int	iLastError = INT_RET_SUCCESS;

			try
			{
				iRet = m_pfuncFtpOp.GetFtpStatus(ref lStatus);
				if (iRet == INT_RET_ERROR)
				{
					if( GetLastErrorLib(ref iLastError) == INT_RET_SUCCESS)
					{
						iRet = iLastError;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}
		#endregion

		/// <summary>
		/// 直前に発生したエラーを取得します。
		/// </summary>
		/// <param name="errorNo">
		/// [O/-]:エラー番号
		/// </param>
		/// <returns>
		///	 0:正常終了
		/// -1:リターン値なし異常終了
		/// 不正な値:異常終了。（GetLastError()で不正な値から判定可）
		///</returns>
		public int GetLastErrorLib(ref Int32 errorNo)
		{
			Int32	iRet = INT_RET_SUCCESS;
			try
			{
				Int32 lastError = 0;
				iRet = m_pfuncFtpOp.GetLastError(ref lastError);
				if (iRet == INT_RET_SUCCESS)
				{
					string strLastError = lastError.ToString();
					// Only a nine-digit error value is decoded, and its last three digits become
					// the result; for example, 123456721 gives 721, which is AuthenticationError.
					if (strLastError.Length == 9)
					{
						Int32 result;
						if (Int32.TryParse(strLastError.Substring(6, 3), out result))
						{
							errorNo = result;
						}
						else
						{
							// A value that is not nine digits yields -1, as does a value whose
							// last three characters do not parse.
							errorNo = INT_RET_ERROR;
						}
					}
					else
					{
						// errorNo is written only when the library call succeeds; otherwise the
						// caller's value is left unchanged.
						errorNo = INT_RET_ERROR;
					}
				}
			}
			catch (Exception)
			{
				return INT_RET_ERROR;
			}

			return iRet;
		}
	}
}

/*
 * Restores the timeline and HDD-info database files and reinitializes the database, each as a
 * background work method of the partial DatabaseMaintenance class. Each work method stops Windows
 * services in a fixed order and returns early as soon as a stop fails, leaving that stop's code in
 * the shared Result field. It then copies or imports data. Its finally block restarts services
 * unless Result is UserCancel, and a restart failure overwrites Result. Progress goes to the
 * dialog through ReportProgress when the DoWorkEventArgs is non-null, otherwise to
 * RemoteStatus.Instance, which receives Result only with the final 100 notice.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.Linq;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>
	/// DBクラス
	/// </summary>
	public partial class DatabaseMaintenance : IDisposable
	{
		/// <summary>
		/// バックアップ、リストアをバックグラウンドで実行中の処理終了イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void workProgressDialog_TLLoadDoWork(object sender, DoWorkEventArgs e)
		{
			// Restart outcomes are kept here, apart from Result, so that a successful restart
			// chain leaves the earlier stop or copy outcome in Result untouched.
			int retResult = (int)WindowsServiceResult.Success;

			// Declared outside the try so the finally block can see whether the destination stream
			// was ever opened.
			FileStream fs1 = null;
			FileStream fs2 = null;
			try
			{
				// A null e selects remote reporting through RemoteStatus instead of the progress
				// dialog. Every progress step below follows the same pattern, with 0 as the second
				// argument until the final notice.
				if (e != null)
				{
					ReportProgress(10);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(10, 0, null, false);
				}

				// ASMDataService削除
				Result = StopWindowsService(ASMServiceType.ASMDataService.ServiceName());
				// Stop order is ASMDataService, Acceptance, Storage, OperationControl (only with
				// the Operation_Monitor option), then Second. Each failed stop returns with its
				// code in Result, and the finally block still runs the restart chain unless that
				// code is UserCancel.
				if (Result == (int)WindowsServiceResult.Success)
				{
					// Acceptance削除
					Result = StopWindowsService(ASMServiceType.Acceptance.ServiceName());
					if (Result != (int)WindowsServiceResult.Success)
					{
						return;
					}
				}
				else
				{
					return;
				}
				Result = StopWindowsService(ASMServiceType.Storage.ServiceName());
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}
				// 操作コントロール以上
				if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Operation_Monitor))
				{
					// 操作コントロール
					Result = StopWindowsService(ASMServiceType.OperationControl.ServiceName());
					if (Result != (int)WindowsServiceResult.Success)
					{
						return;
					}
				}
				// ASMSecondStorage削除
				Result = StopWindowsService(ASMServiceType.Second.ServiceName());
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}
				// These steps are reported back to back with no work between them, with
				// MAX_SCREEN_MINI placed between 10 and 30.
				if (e != null)
				{
					ReportProgress(MAX_SCREEN_MINI);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(30);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(30, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(40);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(50);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(50, 0, null, false);
				}
				try
				{
					// ファイルコピー(リストア中ファイル⇒DB保存ファイル)
					string zipFilePath = getASTLDBBackupFileName(_saveFilePath);
					// The path is built by plain concatenation, so ASDBPATH must carry its own
					// separators.
					string copyPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_FILE_ASM300TL;

					// A failed CheckDBTableInfo sets DBMergeFailed and returns before the
					// destination is opened, so fs2 stays null and nothing is deleted in finally.
					if (CheckDBTableInfo(zipFilePath))
					{
						fs1 = new FileStream(zipFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);
						// FileMode.Create truncates an existing destination. The loop copies one
						// byte at a time until ReadByte returns -1 at end of stream.
						fs2 = new FileStream(copyPath, FileMode.Create, FileAccess.ReadWrite);
						int bufferByte;
						while ((bufferByte = fs1.ReadByte()) != -1)
						{
							fs2.WriteByte((byte)bufferByte);
						}
						fs1.Close();
						fs2.Close();
					}
					else
					{
						Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
						return;
					}
				}
				catch (System.IO.FileNotFoundException fne)
				{
					// A missing file is only logged, not returned on, so execution falls through
					// to the remaining progress steps and sets Success.
					APLog.Print("FileCopyError", APLog.LogLevel.ERROR, fne.ToString());
				}
				catch (Exception ex)
				{
					APLog.Print("FileCopyError", APLog.LogLevel.ERROR, ex.ToString());
					Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
					return;
				}
				if (e != null)
				{
					ReportProgress(60);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(70);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(70, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(80);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(90);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(90, 0, null, false);
				}

				Result = (int)DatabaseMaintenenceResult.Success;
				return;

			}
			catch
			{
				// 処理失敗
				Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
				// The rethrow hands the exception on to the caller once the finally block has
				// restarted services and reported 100.
				throw;
			}
			finally
			{
				// The restart order is Second, ASMDataService, Acceptance, Storage, then
				// OperationControl when the Operation_Monitor option is present. Each start runs
				// only if the previous one succeeded, so the first failing code ends the chain and
				// lands in Result.
				if (Result != (int)WindowsServiceResult.UserCancel)
				{
					// ASMSecondStorage再起動
					retResult = StartWindowsService(ASMServiceType.Second.ServiceName());
					if (retResult == (int)WindowsServiceResult.Success)
					{
						// ASMDataService再起動
						retResult = StartWindowsService(ASMServiceType.ASMDataService.ServiceName());
						if (retResult == (int)WindowsServiceResult.Success)
						{
							retResult = StartWindowsService(ASMServiceType.Acceptance.ServiceName());
							if (retResult == (int)WindowsServiceResult.Success)
							{
								retResult = StartWindowsService(ASMServiceType.Storage.ServiceName());
								if ((retResult == (int)WindowsServiceResult.Success) &&
									ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Operation_Monitor))
								{
									// 操作コントロール以上
									retResult = StartWindowsService(ASMServiceType.OperationControl.ServiceName());
								}
							}
						}
					}
					// サービスの起動に失敗した場合
					if (retResult != (int)WindowsServiceResult.Success)
					{
						Result = retResult;
					}
				}

				// Deletion of TlFilePath happens only when fs2 was created, that is after the
				// table check passed and the destination was opened.
				if(fs2 != null)
				{
					fs2.Dispose();
					System.IO.File.Delete(_sqlMaintenance.TlFilePath);
				}

				//処理終了
				if (e != null)
				{
					ReportProgress(100);
				}
				else
				{
					// Only this final remote notice carries Result, so a remote caller learns the
					// outcome here.
					RemoteStatus.Instance.NoticeStatusChange(100, Result, null, false);
				}
				// Holds the worker for one second after reporting 100 before the method returns.
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// HDD情報をバックグラウンドで実行中の処理終了イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void workProgressDialog_HDDInfoLoadDoWork(object sender, DoWorkEventArgs e)
		{
			// 正常終了
			int retResult = (int)WindowsServiceResult.Success;

			try
			{
				if (e != null)
				{
					ReportProgress(10);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(10, 0, null, false);
				}

				// ASM HDD情報管理サービス停止
				Result = StopWindowsService(ASMServiceType.HDDInfo.ServiceName());
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}

				// プログレスバーの進捗率を更新
				if (e != null)
				{
					ReportProgress(MAX_SCREEN_MINI);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(30);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(30, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(40);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(50);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(50, 0, null, false);
				}
				try
				{
					// ファイルコピー(リストア中ファイル⇒DB保存ファイル)
					string fileName = "";
					// The source name swaps everything after the last dot for ".hba", e.g.
					// "D:\bk\data.bak" becomes "D:\bk\data.hba". With no dot, LastIndexOf returns
					// -1 and Substring throws, which the general catch below turns into
					// DBMergeFailed.
					fileName = _saveFilePath.Substring(0, _saveFilePath.LastIndexOf(".")) + ".hba";
					string copyPath = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + ASDBPATH + DB_FILE_ASM300HDD_INFO;
					if (CheckDBTableInfo(fileName))
					{
						// The using blocks close both streams before the SQLite connection opens
						// the copied file.
						using (FileStream fs1 = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
						{
							using (FileStream fs2 = new FileStream(copyPath, FileMode.Create, FileAccess.ReadWrite))
							{
								int bufferByte;
								while ((bufferByte = fs1.ReadByte()) != -1)
								{
									fs2.WriteByte((byte)bufferByte);
								}
							}
						}

						//SQLiteのVACUUMを実行
						using (SQLiteConnection con = new SQLiteConnection())
						{
							// VACUUM rebuilds the copied database file. An error is logged and
							// sets DBMergeFailed without leaving the method.
							try
							{
								string conStr = "Data Source=" + copyPath + ";Version=3;";

								con.ConnectionString = conStr;
								con.Open();

								//VACUUM実行
								using (SQLiteCommand cmd = con.CreateCommand())
								{
									cmd.CommandText = "VACUUM";
									cmd.ExecuteNonQuery();
								}
							}
							catch (Exception ex)
							{
								Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
								APLog.Print("FileCopyError",
									   APLog.LogLevel.ERROR, "DBaccess2:" + ex.ToString() + ":VACUUM ERROR");
							}
						}
					}
					else
					{
						Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
						return;
					}
				}
				catch (System.IO.FileNotFoundException fne)
				{
					APLog.Print("FileCopyError", APLog.LogLevel.ERROR, fne.ToString());
				}
				catch (Exception ex)
				{
					APLog.Print("FileCopyError", APLog.LogLevel.ERROR, ex.ToString());
					Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
					return;
				}

				// プログレスバーの進捗率を更新
				if (e != null)
				{
					ReportProgress(60);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(70);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(70, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(80);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(90);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(90, 0, null, false);
				}
				// ASM HDD情報管理サービス起動は、バックアップデータの保管場所の有無に関わらず起動させたいため、
				// ここでは正常終了のみ指定する
				Result = (int)WindowsServiceResult.Success;
				return;
			}
			catch
			{
				// 処理失敗
				Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
				throw;
			}
			finally
			{
				// Apart from a user cancel, the service is restarted whatever happened above. A
				// failed start replaces Result with its code.
				if (Result != (int)WindowsServiceResult.UserCancel)
				{
					// どのような異常であれ復帰できるよう、無条件に HDD情報管理サービス再起動
					retResult = StartWindowsService(ASMServiceType.HDDInfo.ServiceName());

					// サービスの起動に失敗した場合
					if (retResult != (int)WindowsServiceResult.Success)
					{
						Result = retResult;
					}
				}
				// ファイルが存在すれば、ファイルを削除する
				if (System.IO.File.Exists(_sqlMaintenance.HDDInfoFilePath))
				{
					System.IO.File.Delete(_sqlMaintenance.HDDInfoFilePath);
				}

				//処理終了
				if (e != null)
				{
					ReportProgress(100);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(100, Result, null, false);
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// 初期化をバックグラウンドで実行中の処理終了イベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void workProgressDialog_InitializeDoWork(object sender, DoWorkEventArgs e)
		{
			int retResult = (int)WindowsServiceResult.Success;

			try
			{
				// バックアップファイルが存在しているかの確認
				if (!File.Exists(_sqlMaintenance.FilePath))
				{
					throw new FileNotFoundException("初期化用バックアップファイルが存在しない");
				}

				// バックアップファイルのバージョンチェックを行う
				Result = CheckVersionAgreement();
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}

				if (e != null)
				{
					ReportProgress(10);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(10, 0, null, false);
				}

				// プログレスバーの進捗率を更新
				// ASMDataService削除
				Result = StopWindowsService(ASMServiceType.ASMDataService.ServiceName());
				if (Result == (int)WindowsServiceResult.Success)
				{
					// Acceptance削除
					Result = StopWindowsService(ASMServiceType.Acceptance.ServiceName());
					if (Result != (int)WindowsServiceResult.Success)
					{
						return;
					}
				}
				else
				{
					return;
				}
				APLog.Print("DataBaseMaintenace", APLog.LogLevel.DEBUG, "LineupValue:" + ConstantManager.Lineup);

				// 補修メニュー以外の場合
				if (ConstantManager.Lineup != ConstantManager.LineupValue.RepairUSB)
				{
					// コンバート台帳サービス停止
					Result = StopWindowsService(ASMServiceType.Storage.ServiceName());
					if (Result != (int)WindowsServiceResult.Success)
					{
						return;
					}
					// 操作コントロール以上
					if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Operation_Monitor))
					{
						// 操作コントロールサービス停止
						Result = StopWindowsService(ASMServiceType.OperationControl.ServiceName());
						if (Result != (int)WindowsServiceResult.Success)
						{
							return;
						}
					}
				}

				// ASM HDD情報管理サービス停止
				Result = StopWindowsService(ASMServiceType.HDDInfo.ServiceName());
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}

				// ASMSecondStorage削除
				Result = StopWindowsService(ASMServiceType.Second.ServiceName());
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}

				// プログレスバーの進捗率を更新
				if (e != null)
				{
					ReportProgress(MAX_SCREEN_MINI);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
				}

				// バックアップファイル、初期化処理の成否判定
				if (_sqlMaintenance.Result != (int)WindowsServiceResult.Success)
				{
					Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
				}

				// プログレスバーの進捗率を更新
				if (e != null)
				{
					ReportProgress(30);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(30, 0, null, false);
				}
				if (e != null)
				{
					ReportProgress(40);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);
				}

				//ファイルロック中なのでコネクションを解除する
				SQLiteConnection.ClearAllPools();

				// バックアップファイルから、DBにデータ移行（初期化の実使用）
				_sqlMaintenance.ImportDBData();
				if (_sqlMaintenance.Result != (int)WindowsServiceResult.Success)
				{
					Result = _sqlMaintenance.Result;
					return;
				}

				// プログレスバーの進捗率を更新
				if (e != null)
				{
					ReportProgress(60);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);
				}
				if (Result != (int)WindowsServiceResult.Success)
				{
					return;
				}
				if (e != null)
				{
					ReportProgress(80);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);
				}
				// Whatever InitializeRegistryValue returns stays in Result. The following writes
				// copy each "<name>Default" value from the constant key into the system key, and
				// Save persists them.
				Result = InitializeRegistryValue();
				RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue
					("DecodeMode", RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("DecodeModeDefault"));
				RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue
					("DiagnosisResult", RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("DiagnosisResultDefault"));
				RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue
					("H265DecodeMode", RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("H265DecodeModeDefault"));
				RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue
					("H265DiagnosisResult", RegistryFolder.Instance.GetKey(XML_SYSTEM_CONST_KEY_NAME).GetIntValue("H265DiagnosisResultDefault"));
				if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Event))
				{
					// With the Event option, the image-save value is forced to 1 before the key is
					// saved.
					RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).SetIntValue(IMAGE_SAVE_KEY_NAME, 1);
				}
				RegistryFolder.Instance.GetKey(XML_SYSTEM_KEY_NAME).Save();
				if (e != null)
				{
					ReportProgress(90);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(90, 0, null, false);
				}
				// Timeline data is reset only outside the RepairUSB lineup, matching the services
				// stopped above.
				if (ConstantManager.Lineup != ConstantManager.LineupValue.RepairUSB)
				{
					// TLデータの更新
					InitTLData();
				}

				// ユーザー制御以上
				if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.UserManage))
				{
					// グループのログイン失敗回数の認証を行う
					using (var basicSetting = new SettingSystemSetting())
					{
						// Reads the current system settings, turns on logon authentication with a
						// count of 3, and writes the model back.
						BasicSettingModel model = new BasicSettingModel();

						// システム情報を取得
						basicSetting.GetSystemInfo(out model);

						model.LogOnAuthenticationFlag = true;
						model.LogOnAuthenticationCount = 3;

						// システム情報を更新
						basicSetting.UpdateSystemInfo(model);
					}
				}
			}
			catch
			{
				// 処理失敗
				Result = (int)DatabaseMaintenenceResult.DBMergeFailed;
				throw;
			}
			finally
			{
				// Only Second, ASMDataService and Acceptance are started here. Storage,
				// OperationControl and HDDInfo, stopped above, are not started by this method.
				if (Result != (int)WindowsServiceResult.UserCancel)
				{
					// ASMSecondStorage再起動
					retResult = StartWindowsService(ASMServiceType.Second.ServiceName());
					if (retResult == (int)WindowsServiceResult.Success)
					{
						// ASMDataService再起動
						retResult = StartWindowsService(ASMServiceType.ASMDataService.ServiceName());
						if (retResult == (int)WindowsServiceResult.Success)
						{
							retResult = StartWindowsService(ASMServiceType.Acceptance.ServiceName());
						}
					}

					// サービスの起動に失敗した場合
					if (retResult != (int)WindowsServiceResult.Success)
					{
						Result = retResult;
					}
				}

				//処理終了
				if (e != null)
				{
					ReportProgress(100);
				}
				else
				{
					RemoteStatus.Instance.NoticeStatusChange(100, Result, null, false);
				}
				Thread.Sleep(1000);
			}
		}

		/// <summary>
		/// プログレスバーの進捗率を更新
		/// </summary>
		/// <param name="percent">進捗率（%）</param>
		private void ReportProgress(int percent)
		{
			// Each percentage is logged at DEBUG level before being forwarded to the progress
			// dialog.
			APLog.Print("DataBaseMaintenance.ReportProgress()"
				, APLog.LogLevel.DEBUG, "進捗:" + percent);
			_workProgressDialog.ReportProgress(percent);
		}
	}
}

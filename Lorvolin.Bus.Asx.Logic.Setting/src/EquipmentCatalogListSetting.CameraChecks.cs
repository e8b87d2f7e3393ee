/*
 * Checks whether a networked camera or encoder can be registered and records the outcome as a
 * DeviceStatus. CheckNetworkCamera sends the GetInfo CGI with retries and cancellation, and it
 * copies MAC address and version into the data model. CheckDeviceConnectionCamera takes GetInfo
 * data and runs three steps: a model check through CheckModelCamera, an authorization CGI that is
 * skipped for names the VSeries manager contains, and a serial-number CGI. Each step writes its
 * final status onto the EquipmentSettingDataModel. Cancellation is shared through the _bw
 * background worker: cancel() requests it, and CheckCancel polls it inside the retry loop.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using DeviceEditorDataModel = Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Diagnostics;
using System.ComponentModel;
using System.Data.SQLite;
using System.Security;

using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	public partial class EquipmentCatalogListSetting
	{

		#region Camera

		/// <summary>
		/// Each failing step writes its status to targetDevice.DeviceStatus and returns early, so
		/// ConnectOk is written only after every step that runs has passed. getInfoData must
		/// already hold a GetInfo item, because its DispCatalogName is read with no null check.
		/// </summary>
		private void CheckDeviceConnectionCamera(
			ThreadParameterCheckDeviceConnectionInformation checkDeviceInfo
			, Equipments.GetInfoData getInfoData
			)
		{
			// Null input returns without writing any status, so the device keeps whatever status
			// it had.
			if ((checkDeviceInfo == null) || (checkDeviceInfo._dataModel == null))
			{
				return;
			}

			DeviceEditorDataModel.DeviceStatus result = DeviceEditorDataModel.DeviceStatus.Uncheck;
			EquipmentSettingDataModel targetDevice = checkDeviceInfo._dataModel;

			APLog.PrintEx("Setting", APLog.LogLevel.Debug, targetDevice.IpAddress + ":" + targetDevice.HttpPort);
			// The password passes through SecureStringConverter.Encode. Authentication is cast
			// straight to HttpConnection.AuthenticationType, so the numeric values of the two
			// enums must line up.
			HttpConnection httpConnection = new HttpConnection(targetDevice.IpAddress, targetDevice.HttpPort
				, checkDeviceInfo._httpProxyHostName, checkDeviceInfo._httpProxyPort
				, targetDevice.ProxyFlag, targetDevice.UserName, SecureStringConverter.Encode(targetDevice.Password), targetDevice.SslFlag, (HttpConnection.AuthenticationType)targetDevice.Authentication);

			// カタログモデル確認

			result = CheckModelCamera(httpConnection, getInfoData);
			// Any model result other than ConnectOk, such as UnknownModel, becomes the device
			// status, and the method returns before an authorization request is sent.
			if (result != DeviceEditorDataModel.DeviceStatus.ConnectOk)
			{
				targetDevice.DeviceStatus = result;
				return;
			}


			// The name from SplitCameraModelName is looked up in the VSeries manager. Names it
			// contains skip the authorization CGI and go straight to the serial-number request.
			string splitName = DeviceSettingCommon.SplitCameraModelName(getInfoData.Item.DispCatalogName);
			if (!VSeriesLiveImageSourceModeManager.Instance.ContainsVSeries(splitName))
			{
				// カメラ認証
				result = CheckAuthorizationCamera(httpConnection);
				if (result != DeviceEditorDataModel.DeviceStatus.ConnectOk)
				{
					targetDevice.DeviceStatus = result;
					return;
				}
			}

			// SerialNo取得

			switch (targetDevice.EquipmentType)
			{
				// The CGI reply is stored with "as String", so a non-string reply sets SerialNo to
				// null instead of throwing. Failures are mapped from the exception's
				// Data["errcode"]: 1 gives timeout, 2 wrong IP, 4 certificate not registered and
				// 16 initial password. Any other code, or no code, gives GetInfoError.
				case DeviceEditorDataModel.EquipmentSettingType.Camera:
					try
					{
						targetDevice.SerialNo = CgiSender.Instance.CallCgi(
							httpConnection, "Camera_Serial_Cgi", new string[] { CgiSender.GetRandomValue }) as String;
					}
					catch (Exception ex)
					{
						APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Error:" + ex);
						if (ex?.Data.Contains("errcode") == true)
						{
							// This unboxes straight to int, so an errcode stored as another type
							// would throw from inside this catch block.
							int code = ((int)ex?.Data["errcode"]);
							if (code == 1)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.ConnectionTimeout;
							}
							else if (code == 2)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.IncorrectIPAddress;
							}
							else if (code == 4)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.ServerCertificateNotRegistered;
							}
							else if (code == 16)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.InitialPassword;
							}
							else
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.GetInfoError;
							}
						}
						else
						{
							targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.GetInfoError;
						}
						// Returning here skips the final ConnectOk assignment, so the error status
						// set above is the one that stays.
						return;
					}
					break;

				// The encoder path mirrors the camera path, with the encoder serial CGI and the
				// same error-code mapping.
				case DeviceEditorDataModel.EquipmentSettingType.Encoder:
					try
					{
						targetDevice.SerialNo = CgiSender.Instance.CallCgi(
							httpConnection, "Encoder_Serial_Cgi", new string[] { CgiSender.GetRandomValue }) as String;
					}
					catch (Exception ex)
					{
						APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Error:" + ex);
						if (ex?.Data.Contains("errcode") == true)
						{
							int code = ((int)ex?.Data["errcode"]);
							if (code == 1)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.ConnectionTimeout;
							}
							else if (code == 2)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.IncorrectIPAddress;
							}
							else if (code == 4)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.ServerCertificateNotRegistered;
							}
							else if (code == 16)
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.InitialPassword;
							}
							else
							{
								targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.GetInfoError;
							}
						}
						else
						{
							targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.GetInfoError;
						}
						return;
					}
					break;
			}

			// Camera and Encoder reach this line only after a serial read that threw nothing. Any
			// other EquipmentType reaches it with no serial request at all.
			targetDevice.DeviceStatus = DeviceEditorDataModel.DeviceStatus.ConnectOk;
		}

		/// <summary>
		/// Sends GetInfo up to 1 + httpRetryCount times; for example, httpRetryCount 2 allows three
		/// attempts, with a sleep of httpRetryWaitTime ms after each unrecognized result. Every
		/// recognized result ends the loop at once. getInfoData is set to null first, so the caller
		/// never sees data from an earlier call.
		/// </summary>
		private DeviceEditorDataModel.DeviceStatus CheckNetworkCamera(HttpConnection httpConnection
			, int httpRetryCount, int httpRetryWaitTime
			, EquipmentSettingDataModel dataModel, ref GetInfoData getInfoData)
		{
			DeviceEditorDataModel.DeviceStatus result = DeviceEditorDataModel.DeviceStatus.Uncheck;
			getInfoData = null;
			result = DeviceEditorDataModel.DeviceStatus.GetInfoError;

			for (int count = 0; count < (1 + httpRetryCount); count++)
			{
				if(CheckCancel())
				{
					APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug
					, String.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
					, dataModel.IpAddress
					, dataModel.ModelName)
					);
					// A cancel at the top of the loop returns directly and skips the null and
					// CheckResult handling after the loop.
					return DeviceEditorDataModel.DeviceStatus.Cancel;
				}

				RegistKeyInfoMain registKeyInfoMain = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;

				// カメラGetInfo
				getInfoData = GetInfoCgiSender.SendGetInfoCgi(httpConnection, EquipmentHardwareType.Camera);
				if (getInfoData.Result == CatalogInfoCallCgiResult.Success)
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectOk;

					// MAC address and version are copied on success before the mobile check. They
					// stay set even if that check then changes the result to GetInfoError.
					dataModel.MacAddress = getInfoData.Item.MacAddress;
					dataModel.Version = getInfoData.Item.Version;

					// With key Category 3 and the Mobile option present, only catalog name
					// "ASF900" is accepted. Any other name is changed to NotSupportMobile and
					// GetInfoError.
					if (registKeyInfoMain.Category == 3)
					{
						if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Mobile))
						{
							if (getInfoData.Item.CatalogName != "ASF900")
							{
								getInfoData.Result = CatalogInfoCallCgiResult.NotSupportMobile;
								result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
							}
						}
					}

					break;
				}
				else if ((getInfoData.Result == CatalogInfoCallCgiResult.NotSupportMobile) || (getInfoData.Result == CatalogInfoCallCgiResult.GetInfoError))
				{
					result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.AuthorizationError)
				{
					result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.CapabilityNotmatch)
				{
					result = DeviceEditorDataModel.DeviceStatus.CapabilityNotmatch;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.UnknownModel)
				{
					result = DeviceEditorDataModel.DeviceStatus.UnsupportedModel;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.UnsupportedVersion)
				{
					result = DeviceEditorDataModel.DeviceStatus.UnsupportedVersion;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.ConnectionTimeout)
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectionTimeout;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.IncorrectIPAddress)
				{
					result = DeviceEditorDataModel.DeviceStatus.IncorrectIPAddress;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.ServerCertificateNotRegistered)
				{
					result = DeviceEditorDataModel.DeviceStatus.ServerCertificateNotRegistered;
					break;
				}
				else if (getInfoData.Result == CatalogInfoCallCgiResult.InitialPassword)
				{
					result = DeviceEditorDataModel.DeviceStatus.InitialPassword;
					break;
				}
				else
				{
					// Only results not matched above reach this branch and are retried. A pending
					// cancel here ends the loop with Cancel instead of sleeping.
					if (CheckCancel())
					{
						APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug
						, String.Format("接続確認：キャンセル. IPAddress:{0} Model Name:{1}"
						, dataModel.IpAddress
						, dataModel.ModelName)
						);
						result = DeviceEditorDataModel.DeviceStatus.Cancel;
						break;
					}

					System.Threading.Thread.Sleep(httpRetryWaitTime);
				}
			}

			// getInfoData is still null only when the loop never ran, that is, when 1 +
			// httpRetryCount is zero or less; the status then falls back to Uncheck.
			if (getInfoData == null)
			{
				result = DeviceEditorDataModel.DeviceStatus.Uncheck;
			}
			else if (!CheckResult(getInfoData.Result))
			{
				// When CheckResult rejects the final GetInfo result, the result is logged, and a
				// ConnectOk is lowered to Uncheck, so a rejected reply is never reported as
				// success.
				APLog.Print("EquipmentCatalogSetting", APLog.LogLevel.Debug, 
					String.Format("GetInfo取得失敗 Status:{0} IPAddress:{1} Model Name:{2}"
					, result
					, dataModel.IpAddress
					, dataModel.ModelName)
					);

				if (result == DeviceEditorDataModel.DeviceStatus.ConnectOk)
				{
					result = DeviceEditorDataModel.DeviceStatus.Uncheck;
				}
			}

			return result;
		}

		/// <summary>
		/// A model is accepted in one of four ways: CheckCatalogName accepts the item; a DG-, WV-
		/// or BB- name has stored capability info for its version; the capability CGI confirms the
		/// camera; or the name starts with a known product type plus a hyphen. For example, a WV-
		/// name with no stored capability info for its version triggers the capability CGI.
		/// </summary>
		private DeviceEditorDataModel.DeviceStatus CheckModelCamera(HttpConnection httpConnection, GetInfoData getInfoData)
		{
			DeviceEditorDataModel.DeviceStatus result = DeviceEditorDataModel.DeviceStatus.Uncheck;

			EquipmentCatalogSetting settingInstance = new EquipmentCatalogSetting();
			if (settingInstance.CheckCatalogName(getInfoData.Item))
			{
				result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
			}
			else if (
				getInfoData.Item.DispCatalogName.StartsWith("DG-") ||
				getInfoData.Item.DispCatalogName.StartsWith("WV-") ||
				getInfoData.Item.DispCatalogName.StartsWith("BB-"))
			{
				if (CapabilityInfoCommon.ExistCapabilityInfo(getInfoData.Item.DispCatalogName, getInfoData.Item.Version))
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
				}
				else
				{
					#region 5Mカメラ用 暫定処理

					// Names that FishEyeCameraManager reports as 5M fisheye return ConnectOk at
					// once, without the capability CGI and without AddTemp.
					if (FishEyeCameraManager.Instance.Is5mFisheyeCamera(getInfoData.Item.DispCatalogName))
					{
						APLog.PrintEx("※※※", APLog.LogLevel.Debug, "5M全方位カメラ用暫定処理");

						return DeviceEditorDataModel.DeviceStatus.ConnectOk;
					}

					#endregion

					// Capability使用

					CapabilityInfoItem cgi = CapabilityCgiSender.Send(httpConnection);
					if ((cgi.Result == CapabilityCgiResult.Success) && CapabilityInfoCommon.CheckCamera(cgi.ConvertedData))
					{
						result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
					}
					else
					{
						result = DeviceEditorDataModel.DeviceStatus.UnknownModel;
					}

					// Capability data is stored under catalog name and version whether the check
					// passed or not, so a failed check still keeps the device's reply.
					CapabilityInfoManager.Instance.AddTemp(getInfoData.Item.DispCatalogName, getInfoData.Item.Version, cgi.Data, "");
				}
			}
			else
			{
				bool loopResult = false;
				// The prefix tested is productType + '-'. A type X therefore matches names
				// starting with "X-", but not names where X is followed by more letters.
				foreach (string productType in ProductType.Instance.ProductTypeCollection())
				{
					if (getInfoData.Item.DispCatalogName.StartsWith(productType + '-'))
					{
						loopResult = true;
						break;
					}
				}

				if (loopResult)
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
				}
				else
				{
					result = DeviceEditorDataModel.DeviceStatus.UnknownModel;
				}
			}
			return result;
		}

		/// <summary>
		/// Maps the authorization CGI result to a status. A LogOnResult value not listed below
		/// leaves the result at Uncheck. WebException error codes are mapped as in the serial step,
		/// but unknown codes, a missing code and any other exception give IdPasswordMismatch.
		/// </summary>
		private DeviceEditorDataModel.DeviceStatus CheckAuthorizationCamera(HttpConnection httpConnection)
		{
			DeviceEditorDataModel.DeviceStatus result = DeviceEditorDataModel.DeviceStatus.Uncheck;

			// １ＣＧＩ作成
			try
			{
				// A reply that is null or not a LogOnResult makes this cast throw. The general
				// catch below then turns it into IdPasswordMismatch.
				Equipments.Common.LogOnResult rc =(Equipments.Common.LogOnResult) CgiSender.Instance.CallCgi(
					httpConnection, "Camera_Check_Authorization_Cgi", new string[] { CgiSender.GetRandomValue });
				if (rc == Equipments.Common.LogOnResult.Success)
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
				}
				else if (rc == Equipments.Common.LogOnResult.GetInfoError)
				{
					result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
				}
				else if (rc == Equipments.Common.LogOnResult.AuthorizationError)
				{
					result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
				}
				else if (rc == Equipments.Common.LogOnResult.CapabilityNotmatch)
				{
					result = DeviceEditorDataModel.DeviceStatus.CapabilityNotmatch;
				}
				else if (rc == Equipments.Common.LogOnResult.UnsupportedModel)
				{
					result = DeviceEditorDataModel.DeviceStatus.UnsupportedModel;
				}
			}
			catch (WebException webEx)
			{
				// タイムアウト
				Trace.WriteLine(string.Format("Web Exception: Host Name:{0} Error:{1}", httpConnection.HostName, webEx.ToString()));

				// Codes 1, 2, 4 and 16 map to the same statuses as in the serial step. Every other
				// case is treated as a credential mismatch.
				if (webEx?.Data.Contains("errcode") == true)
				{
					int code = ((int)webEx?.Data["errcode"]);
					if (code == 1)
					{
						result = DeviceEditorDataModel.DeviceStatus.ConnectionTimeout;
					}
					else if (code == 2)
					{
						result = DeviceEditorDataModel.DeviceStatus.IncorrectIPAddress;
					}
					else if (code == 4)
					{
						result = DeviceEditorDataModel.DeviceStatus.ServerCertificateNotRegistered;
					}
					else if (code == 16)
					{
						result = DeviceEditorDataModel.DeviceStatus.InitialPassword;
					}
					else
					{
						result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
					}
				}
				else
				{
					result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(string.Format("Exception: Host Name:{0} Error:{1}", httpConnection.HostName, ex.ToString()));
				result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
			}

			return result;
		}

		/// <summary>
		/// Sends the same request with the same mapping as CheckAuthorizationCamera, except that
		/// unknown error codes, a missing code and unexpected exceptions give GetInfoError instead
		/// of IdPasswordMismatch.
		/// </summary>
		private DeviceEditorDataModel.DeviceStatus CheckAuthorizationCameraSetup(HttpConnection httpConnection)
		{
			DeviceEditorDataModel.DeviceStatus result = DeviceEditorDataModel.DeviceStatus.Uncheck;

			// １ＣＧＩ作成
			try
			{
				Equipments.Common.LogOnResult rc = (Equipments.Common.LogOnResult)CgiSender.Instance.CallCgi(
					httpConnection, "Camera_Check_Authorization_Cgi", new string[] { CgiSender.GetRandomValue });
				if (rc == Equipments.Common.LogOnResult.Success)
				{
					result = DeviceEditorDataModel.DeviceStatus.ConnectOk;
				}
				else if (rc == Equipments.Common.LogOnResult.GetInfoError)
				{
					result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
				}
				else if (rc == Equipments.Common.LogOnResult.AuthorizationError)
				{
					result = DeviceEditorDataModel.DeviceStatus.IdPasswordMismatch;
				}
				else if (rc == Equipments.Common.LogOnResult.CapabilityNotmatch)
				{
					result = DeviceEditorDataModel.DeviceStatus.CapabilityNotmatch;
				}
				else if (rc == Equipments.Common.LogOnResult.UnsupportedModel)
				{
					result = DeviceEditorDataModel.DeviceStatus.UnsupportedModel;
				}
			}
			catch (WebException webEx)
			{
				// タイムアウト
				Trace.WriteLine(string.Format("Web Exception: Host Name:{0} Error:{1}", httpConnection.HostName, webEx.ToString()));

				if (webEx?.Data.Contains("errcode") == true)
				{
					int code = ((int)webEx?.Data["errcode"]);
					if (code == 1)
					{
						result = DeviceEditorDataModel.DeviceStatus.ConnectionTimeout;
					}
					else if (code == 2)
					{
						result = DeviceEditorDataModel.DeviceStatus.IncorrectIPAddress;
					}
					else if (code == 4)
					{
						result = DeviceEditorDataModel.DeviceStatus.ServerCertificateNotRegistered;
					}
					else if (code == 16)
					{
						result = DeviceEditorDataModel.DeviceStatus.InitialPassword;
					}
					else
					{
						result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
					}
				}
				else
				{
					result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(string.Format("Exception: Host Name:{0} Error:{1}", httpConnection.HostName, ex.ToString()));
				result = DeviceEditorDataModel.DeviceStatus.GetInfoError;
			}

			return result;
		}

		#endregion

		/// <summary>
		/// Asks the background worker to cancel. CheckNetworkCamera notices the request at its next
		/// CheckCancel call. CancelAsync requires the worker to have WorkerSupportsCancellation
		/// set.
		/// </summary>
		private void cancel()
		{
			if(_bw == null)
			{
				return;
			}

			_bw.CancelAsync();
		}

		/// <summary>
		/// Returns false when there is no worker, so checks run without a _bw always go to
		/// completion.
		/// </summary>
		private bool CheckCancel()
		{
			if(_bw == null)
			{
				return false;
			}

			return _bw.CancellationPending;
		}
	}
}

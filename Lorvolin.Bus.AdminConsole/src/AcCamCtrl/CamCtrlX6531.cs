/*
 * Camera control for model 236, built on CamCtrlSUD638. The firmware-update wait and the reboot
 * wait each block the calling thread for 660000 ms (eleven minutes). After that, the firmware wait
 * hands over to the base class, and the reboot wait reports success without contacting the camera.
 * DownloadFile_S2 fetches setup data (.dat) or the system log (.tgz) over HTTP and saves it in a
 * given folder. SDCardChangeCameraS2 copies a saved .dat file into an SD\SETTINGS folder, then
 * sends sdcard?cmd=bkup_settings. Results are DLL codes from MakeDllRetCode, and #define DEBUG
 * enables the Debug.WriteLine timing line.
 */
#define DEBUG
using System;
using System.Globalization;
using System.Net;
using System.Diagnostics;
using System.Threading;
using System.IO;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// Anything not overridden here is taken from CamCtrlSUD638.
    /// </summary>
    public class CamCtrlX6531 : CamCtrlSUD638
    {
        public override int ModelNo { get { return 236; } }
        public CamCtrlX6531()
        {

        }

        protected override int WaitForEndofUpdateFirmware(IPAddress iPAddress, int httpPortNo, string userName, string password, bool bHttps)
        {
            // Blocks for eleven minutes before the base class starts its own wait, so the total
            // wait is at least that long.
            Thread.Sleep(660000);
            return base.WaitForEndofUpdateFirmware(iPAddress, httpPortNo, userName, password, bHttps);
        }
        protected override int WaitForReboot()
        {
            // No device check follows the sleep: this always returns the success code.
            Thread.Sleep(660000);
            return AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
        }

        /// <summary>
        /// nType 0 saves setup data as strWinSaveFileName.dat and nType 1 saves the system log as
        /// .tgz, both in strWinSavePath. Every failure returns main code 7063.
        /// </summary>
        protected override int DownloadFile_S2(IPAddress ipAddr, int nHttpPortNo, string strUserName, string strPassword, string strWinSavePath, string strWinSaveFileName, int nType, bool bHttps)
        {
            ProtocolHttp protocolHttp = new ProtocolHttp(ipAddr, nHttpPortNo, strUserName, strPassword);
            if (true == bHttps)
            {
                protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
            }
            AcProtocol.WebResult objWebResult = null;
            var strWinSaveFiles = string.Empty;
            int nRet = 0;
            AdminConsoleException adminConsoleException = null;
            Exception exception = null;

            FileCtrl fileCtrl = null;

            // An empty path, a missing folder and a null address all raise the same (7063, 5001)
            // code, so the caller cannot tell them apart.
            try
            {
                #region [引数チェック]
                //※保存先フォルダ
                if (true == string.IsNullOrEmpty(strWinSavePath))
                {
                    AdminConsoleException aceEx = new AdminConsoleException(AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, 5001));
                    throw aceEx;
                }
                //※保存先フォルダ
                if (false == System.IO.Directory.Exists(strWinSavePath))
                {
                    AdminConsoleException aceEx = new AdminConsoleException(AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, 5001));
                    throw aceEx;
                }
                //※カメラIPアドレスチェック
                if (null == ipAddr)
                {
                    AdminConsoleException aceEx = new AdminConsoleException(AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, 5001));
                    throw aceEx;
                }

                // Stores the address in the instance field m_IPAddress; it stays set even if the
                // download later fails.
                m_IPAddress = ipAddr;
                fileCtrl = new FileCtrl();

                #endregion [引数チェック]

                //HTTPタイムアウトを再設定
                protocolHttp.TimeoutSend = 180000;
                protocolHttp.TimeoutRecv = 180000;

                //リトライ設定
                protocolHttp.RetryCnt = 3;
                // Allows up to three retries 3000 ms apart; the send and receive timeouts set
                // above are 180000 ms, three minutes each.
                protocolHttp.RetryInterval = 3000;


                // Holds -1 until a response arrives; a status that is not a success is passed on
                // as the detail code.
                int nStatusCode = -1;

                //単一ファイルのダウンロード
                if (0 == nType)
                {
                    //HTTP-GET
                    objWebResult = protocolHttp.HttpGet("/cgi-bin/data_download?kind=setupdata",
                                                        StdProtocolCommon.ResponseTypes.ByteArray,bHttps);
                    strWinSaveFiles = $"{strWinSaveFileName}.dat";
                    strWinSaveFiles = System.IO.Path.Combine(strWinSavePath, strWinSaveFiles);
                }
                else if (1 == nType)
                {
                    //HTTP-GET
                    objWebResult = protocolHttp.HttpGet("/cgi-bin/data_download?kind=systemlog",
                                                        StdProtocolCommon.ResponseTypes.ByteArray,bHttps);
                    strWinSaveFiles = $"{strWinSaveFileName}.tgz";
                    strWinSaveFiles = System.IO.Path.Combine(strWinSavePath, strWinSaveFiles);
                }

                // For any nType other than 0 or 1, no request was made and objWebResult is still
                // null. This line then throws, and the generic catch returns (7063, 5002).
                nStatusCode = objWebResult.StatusCode;

                if (false == protocolHttp.IsSuccess(nStatusCode))
                {
                    AdminConsoleException aceEx = new AdminConsoleException(AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, nStatusCode));
                    throw aceEx;
                }

                #region [ダウンロードデータを保存]

                // A null body is not treated as an error: no file is written and the method still
                // reports success.
                if (null != objWebResult.ResponseByteArray)
                {
                    //バイナリデータをファイルに保存
                    int nFileRet = fileCtrl.Save(objWebResult.ResponseByteArray, strWinSaveFiles);
                    if (false == FileCtrl.IsSuccess(nFileRet))
                    {
                        // FileCtrl.GetDllErrDetail turns the save result into the detail part of
                        // the code.
                        AdminConsoleException aceEx = new AdminConsoleException(AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, FileCtrl.GetDllErrDetail(nFileRet)));
                        throw aceEx;
                    }
                }

                #endregion [ダウンロードデータを保存]

                //正常終了
                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
            }
            catch (AdminConsoleException ace)
            {
                // Both handlers write to the shared application log. This one returns the
                // exception's own code.
                adminConsoleException = ace;
                SharedInstance.AppLog.Write(adminConsoleException.ToString());
                nRet = adminConsoleException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                SharedInstance.AppLog.Write(exception.ToString());
                // Unexpected exceptions are mapped to (7063, 5002).
                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(7063, 5002);
            }

            return nRet;
        }

        /// <summary>
        /// The local file steps run before the try block, so their I/O errors reach the caller
        /// instead of becoming a return code.
        /// </summary>
        protected override int SDCardChangeCameraS2(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName,bool bHttps)
        {
            int nRet = 0;

            ProtocolHttp protocolHttp = null;
            string strResult = "NG";

            //設定ファイルコピー
            var commonFilePath = System.IO.Path.Combine(strWinSavePath, "SD\\SETTINGS");
            // Creates strWinSavePath\SD\SETTINGS if it is missing. Directory.CreateDirectory also
            // creates SD when that folder does not exist.
            if (!System.IO.Directory.Exists(commonFilePath))
            {
                System.IO.Directory.CreateDirectory(commonFilePath);
            }
            var srcPath = string.Empty;
            int modelNo = -1;

            // The save file name is passed to ChangeModelNoName; srcPath is used to build a target
            // only when that call returns true.
            if (true == DeviceInfoBasic.ChangeModelNoName(SystemAdmin.eSaDeviceKinds.Camera,
                                                                strWinSaveFileName,
                                                                ref modelNo,
                                                                ref srcPath))
            {
                //コピー先のファイル名を小文字に
                srcPath = $"{srcPath.ToLower(CultureInfo.CurrentCulture)}.dat";

                // The returned name is lowercased with the current culture and given .dat inside
                // SD\SETTINGS. For example, "ABC" becomes SD\SETTINGS\abc.dat.
                srcPath = System.IO.Path.Combine(commonFilePath, srcPath);
                var destPath = string.Format("{0}.dat", strWinSaveFileName);
                destPath = System.IO.Path.Combine(strWinSavePath, destPath);
                if (!string.IsNullOrEmpty(destPath))
                {
                    // Copies from destPath (the saved .dat file in the save folder) to srcPath,
                    // overwriting any existing file. If the saved file is missing, nothing is
                    // copied and the request is still sent.
                    if (true == System.IO.File.Exists(destPath))
                    {
                        //ファイルをコピーし、
                        //上書く
                        System.IO.File.Copy(destPath, srcPath, true);
                    }
                }
            }

            // Timing starts after the local copy, so the debug line measures only the HTTP
            // request.
            var start = DateTime.Now;

            AdminConsoleException adminConsoleException = null;
            Exception exception = null;

            try
            {
                #region [カメラからデータをダウンロード]

                AcProtocol.WebResult webResult = null;

                // Uses the administrator credentials and port stored in instance fields, not
                // parameters, so these must be set before this call.
                var adminPassword = m_strAdminPassword;
                var adminUserName = m_strAdminUserName;
                var httpPortNo = m_nHttpPortNo;

                //※ [HTTPプロトコル]
                protocolHttp = new ProtocolHttp(ipAddr, httpPortNo, adminUserName, adminPassword);

                if (true == bHttps)
                {
                    protocolHttp.HostAddressHttps = ConvertIp.ToString(ipAddr.GetAddressBytes());
                }

                // Three-minute timeouts; no retry settings are applied here, unlike in
                // DownloadFile_S2.
                protocolHttp.TimeoutSend = 180000;
                protocolHttp.TimeoutRecv = 180000;

                //HTTP-GET
                webResult = protocolHttp.HttpGet("/cgi-bin/sdcard?cmd=bkup_settings", StdProtocolCommon.ResponseTypes.ByteArray, bHttps);

                // A status that is not a success is only logged. The method still returns the
                // success code, so the caller sees OK even when the camera rejected the request.
                if (true != protocolHttp.IsSuccess(webResult.StatusCode))
                {
                    SharedInstance.AppLog.Write(string.Format("sdcard?cmd=bkup_settings {0}", webResult.StatusCode));
                }

                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(DeviceCtrl.DLL_OK, DeviceCtrl.DLL_OK);
                #endregion [カメラからデータをダウンロード]


            }
            catch (AdminConsoleException ace)
            {
                adminConsoleException = ace;
                WriteAppLog(adminConsoleException);
                nRet = adminConsoleException.ErrorCode;
            }
            catch (Exception e)
            {
                exception = e;
                WriteAppLog(exception);
                // Unexpected exceptions here are mapped to (5007, 5002).
                nRet = AcRecCamCtrl.DeviceCtrl.MakeDllRetCode(5007, 5002);
            }
            finally
            {
                if (true == AcRecCamCtrl.DeviceCtrl.IsSuccess(nRet))
                {
                    strResult = "OK";
                }
                else
                {
                    strResult = "NG";
                }
                var ts = DateTime.Now - start;
                System.Diagnostics.Debug.WriteLine(string.Format("【所要時間】sdcard?cmd=bkup_settings: {0}秒 IPv4Address:{1} 結果:{2}", ts.TotalSeconds, ConvertIp.ToString(ipAddr.GetAddressBytes()), strResult));
            }

            return nRet;
        }
    }
}

/*
 * Uploads an application or firmware package to a camera over an HTTP multipart POST, and
 * downloads a setup file by handing off to an overridable method; every public method reports its
 * result as a DLL return code rather than throwing. Both update methods follow the same path: hold
 * the ExecutiveParallel lock, create a new ProtocolHttp in m_protocol, set its timeouts from the
 * package file, post the parts, release the lock, then wait for the device. Failures become codes
 * in two catch blocks, and a finally block releases the lock if it is still held. Defining DEBUG
 * keeps this file's Debug.WriteLine calls compiled in, because they are conditional on that
 * symbol.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Diagnostics;
using System.Web;
using System.Threading;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcDocument;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    public partial class CamCtrl : Lorvolin.Bus.AdminConsole.AcRecCamCtrl.DeviceCtrl
    {
        /// <summary>
        /// applicationパッケージアップデートメソッド
        /// </summary>
        public virtual int UpdateKmsApplication(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile)
        {
            int nDllRet;
            List<HttpContent> lstContents = null;
            string strIp = null;
            AdminConsoleException aExp = null;
            Exception exp = null;
            string strIpAddress;

            // This conversion runs before the try, so if it throws (for example on a null iPAddr)
            // the exception reaches the caller instead of becoming a return code.
            strIpAddress = ConvertIp.ToString(iPAddr.GetAddressBytes());
            try
            {
                // The lock covers only the upload. It is released once the upload succeeds, so the
                // reboot wait runs without it, and the finally block releases it when the upload
                // throws while m_LockExecutiveParallel is set.
                Lock(LockKids.ExecutiveParallel, true);

                DateTime dtTimeStart = DateTime.Now;
                DateTime dtTimeA = dtTimeStart;

                // m_protocol is a shared field that each call replaces, so any later use of it by
                // this class talks to this device with these credentials.
                m_protocol = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                int nHttpState = -1;
                string strHttpResponse = string.Empty;

                // The send timeout comes from the package file through
                // CalculateVersionUpSendTimeout, and the receive timeout is set to the same value.
                int nSendTimeout = CalculateVersionUpSendTimeout(strExtentionFile);
                m_protocol.TimeoutSend = nSendTimeout;
                m_protocol.TimeoutRecv = m_protocol.TimeoutSend;

                lstContents = new List<HttpContent>();

                
                Debug.WriteLine(String.Format("IP:{0} Now Sending... new firmware data! Send timeout:{1}", strIpAddress, nSendTimeout));

                // There are two form parts: a file part named "pics" carrying the package path,
                // and a text part "initial" with value 0. The path is also passed on its own to
                // HttpPostUploadS2.
                lstContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "pics", strExtentionFile, ProtocolHttp.EncryptType.None));
                lstContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "initial", 0, ProtocolHttp.EncryptType.None));
                strIp = ConvertIp.ToString(iPAddr.GetAddressBytes());
                SharedInstance.AppLog.Write(String.Format("IP:{0} before /cgi-bin/upload.", strIp));
                // On failure the HTTP status becomes the second half of the code, so a 401 reply
                // yields MakeDllRetCode(28047, 401). The throw lands in the AdminConsoleException
                // catch, which returns that code unchanged.
                nDllRet = m_protocol.HttpPostUploadS2("/cgi-bin/upload", lstContents.AsReadOnly(), strExtentionFile, ref nHttpState, ref strHttpResponse, true);
                if (!m_protocol.IsSuccess(nDllRet))
                {
                    SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", m_protocol.UriText, "upload", nHttpState, strHttpResponse, m_protocol.LastOsError));
                    throw new AdminConsoleException(MakeDllRetCode(28047, nHttpState));
                }
                SharedInstance.AppLog.Write(String.Format("IP:{0} after /cgi-bin/upload.", strIp));

                TimeSpan specTime = DateTime.Now - dtTimeStart;
                Debug.WriteLine(String.Format("{0} IP:{1} ファームウェアファイル送信所要時間:{2}   Now waiting for reboot...", DateTime.Now.ToString(), strIp, specTime.ToString()));
                Lock(LockKids.ExecutiveParallel, false);

                DateTime dtTimeReboot = DateTime.Now;
                dtTimeA = dtTimeReboot;

                // There is a fixed 60-second pause before completion is polled, so this call
                // blocks its thread for at least a minute after the upload.
                System.Threading.Thread.Sleep(60*1000);

                nDllRet = WaitForEndofUpdateFirmware(iPAddr, nHttpPortNo, strUserName, strPassword);

                // Any failure from the wait is replaced by (28047, 28056), discarding the inner
                // code. Returning from inside the try still runs the finally block.
                if (!IsSuccess(nDllRet))
                {
                    nDllRet = MakeDllRetCode(28047, 28056);
                    return nDllRet;
                }

                TimeSpan specTime2 = DateTime.Now - dtTimeReboot;
                Debug.WriteLine(String.Format("{0} IP:{1} ファーム更新に伴う、カメラの自発的再起動待ち所要時間:{2}",DateTime.Now.ToString(), strIp, specTime2.ToString()));

                // (28000, 28000) is the success code for both update methods.
                nDllRet = MakeDllRetCode(28000, 28000);
            }
            catch (AdminConsoleException e)
            {
                aExp = e;
                nDllRet = aExp.ErrorCode;
                Debug.WriteLine(String.Format("IP:{0} UpdateKmsApplicationError:{1}", strIpAddress, aExp.ToString()));
                SharedInstance.AppLog.Write(aExp.ToString());
            }
            catch (Exception e)
            {
                exp = e;
                // Any exception that is not an AdminConsoleException, such as an I/O or socket
                // error, maps to (28047, 28002).
                nDllRet = MakeDllRetCode(28047, 28002);
                Debug.WriteLine(String.Format("IP:{0} UpdateKmsApplicationError:{1}", strIpAddress, exp.ToString()));
                SharedInstance.AppLog.Write(exp.ToString());
            }
            finally
            {
                if (m_LockExecutiveParallel) { Lock(LockKids.ExecutiveParallel, false); }
            }
            return nDllRet;
        }
        /// <summary>
        /// applicationパッケージアップデートメソッドS2
        /// </summary>
        public virtual int UpdateKmsApplicationS2(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strExtentionFile)
        {
            int nDllRet;
            List<HttpContent> lstContents = null;
            string strIp = null;
            AdminConsoleException aExp = null;
            Exception exp = null;
            string strIpAddress;


            strIpAddress = ConvertIp.ToString(iPAddr.GetAddressBytes());
            try
            {
                Lock(LockKids.ExecutiveParallel, true);

                DateTime dtTimeStart = DateTime.Now;
                DateTime dtTimeA = dtTimeStart;

                m_protocol = new ProtocolHttp(iPAddr, nHttpPortNo, strUserName, strPassword);

                int nHttpState = -1;
                string strHttpResponse = string.Empty;

                int nSendTimeout = CalculateVersionUpSendTimeout(strExtentionFile);
                m_protocol.TimeoutSend = nSendTimeout;
                m_protocol.TimeoutRecv = m_protocol.TimeoutSend;

                lstContents = new List<HttpContent>();


                Debug.WriteLine(String.Format("IP:{0} Now Sending... new Application file! Send timeout:{1}", strIpAddress, nSendTimeout));

                // Unlike the firmware path, the parts are a text field
                // methodName=installApplication and a file part applicationPackage named by the
                // file name only. The full path is still passed separately so the file contents
                // can be read.
                lstContents.Add(new HttpContent(ProtocolHttp.ContentType.Text, "methodName", "installApplication", ProtocolHttp.EncryptType.None));
                lstContents.Add(new HttpContent(ProtocolHttp.ContentType.File, "applicationPackage", Path.GetFileName(strExtentionFile), ProtocolHttp.EncryptType.None));
                strIp = ConvertIp.ToString(iPAddr.GetAddressBytes());
                SharedInstance.AppLog.Write(String.Format("IP:{0} before /cgi-bin/adam.cgi?methodName=installApplication&applicationPackage=", strIp));
                nDllRet = m_protocol.HttpPostUploadS2("/cgi-bin/adam_install.cgi", lstContents.AsReadOnly(), strExtentionFile, ref nHttpState, ref strHttpResponse, true);
                if (!m_protocol.IsSuccess(nDllRet))
                {
                    SharedInstance.AppLog.Write(String.Format("CGI Err: Uri:{0:s} cgi:{1:s} httpState:{2:d} httpRes:{3:s} .NetErrText{4:s}", m_protocol.UriText, "upload", nHttpState, strHttpResponse, m_protocol.LastOsError));
                    // As in the firmware path, the HTTP status is folded into the second half of
                    // the error code.
                    throw new AdminConsoleException(MakeDllRetCode(28047, nHttpState));
                }
                SharedInstance.AppLog.Write(String.Format("IP:{0} after /cgi-bin/adam.cgi?methodName=installApplication&applicationPackage=", strIp));

                TimeSpan specTime = DateTime.Now - dtTimeStart;
                Debug.WriteLine(String.Format("{0} IP:{1} アプリケーションファイル送信所要時間:{2}   Now waiting for reboot...", DateTime.Now.ToString(), strIp, specTime.ToString()));
                Lock(LockKids.ExecutiveParallel, false);

                DateTime dtTimeReboot = DateTime.Now;
                dtTimeA = dtTimeReboot;

                // Only a 3-second pause follows, with no completion polling. Success is reported
                // once the upload is accepted, whatever state the device reaches afterwards.
                System.Threading.Thread.Sleep(3 * 1000);

                TimeSpan specTime2 = DateTime.Now - dtTimeReboot;
                Debug.WriteLine(String.Format("{0} IP:{1} アプリケーション追加に伴う、カメラの自発的再起動待ち所要時間:{2}", DateTime.Now.ToString(), strIp, specTime2.ToString()));

                nDllRet = MakeDllRetCode(28000, 28000);
            }
            catch (AdminConsoleException e)
            {
                aExp = e;
                nDllRet = aExp.ErrorCode;
                Debug.WriteLine(String.Format("IP:{0} UpdateKmsApplicationError:{1}", strIpAddress, aExp.ToString()));
                SharedInstance.AppLog.Write(aExp.ToString());
            }
            catch (Exception e)
            {
                exp = e;
                // Unexpected exceptions here get the same (28047, 28002) code as in the firmware
                // update.
                nDllRet = MakeDllRetCode(28047, 28002);
                Debug.WriteLine(String.Format("IP:{0} UpdateKmsApplicationError:{1}", strIpAddress, exp.ToString()));
                SharedInstance.AppLog.Write(exp.ToString());
            }
            finally
            {
                if (m_LockExecutiveParallel) { Lock(LockKids.ExecutiveParallel, false); }
            }
            return nDllRet;
        }

        /// <summary>
        /// 属性セットアップファイルダウンロードメソッド
        /// </summary>
        /// <returns>DLLリターン値</returns>
        // KMS端末と当DLL参照アプリとの新版セットアップ情報の取り扱い仕様のすり合わせにより、独自メソッドを提供
        public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, string userName, string password, string rootSavePath, string modelName, ref string fileName, ref StGetInfo getInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
        {
            int nDllRet;
            try
            {
                // The credentials and ports are kept in fields so that DownloadSetupFile
                // overrides, which receive only the address, path and name, can reach the device.
                m_strAdminUserName = userName;
                m_strAdminPassword = password;
                m_nFtpPortNo = ftpPortNo;
                m_nHttpPortNo = httpPortNo;
                // The save name is "{name}_{ip}_v{ver}" taken from getInfo. A device named X at
                // version 1.0 gives "X_<ip text>_v1.0".
                string strWinSaveFileName = string.Format("{0:s}_{1:s}_v{2:s}", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);

                nDllRet = DownloadSetupFile(iPAddr, rootSavePath, strWinSaveFileName, bHttps);
                if (!IsSuccess(nDllRet))
                {
                    // A failing code is thrown only to reach the catch below, which returns it
                    // unchanged.
                    throw new AdminConsoleException(nDllRet);
                }

                nDllRet = MakeDllRetCode(DLL_OK, DLL_OK);
            }
            catch (AdminConsoleException e)
            {
                Debug.WriteLine(e.ToString());
                nDllRet = e.ErrorCode;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.ToString());
                // Errors that are not AdminConsoleException map to (5007, 5002).
                nDllRet = MakeDllRetCode(5007, 5002);
            }
            return nDllRet;
        }

        /// <summary>
        /// This bHttps overload is the one DownloadProperty calls. Unless a derived class overrides
        /// it, it returns (5007, 5017), and DownloadProperty passes that failure on to its caller.
        /// </summary>
        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName, [MarshalAs(UnmanagedType.U1)] Boolean bHttps)
        {
            //機能を派生クラスが抱えるもので
            return MakeDllRetCode(5007, 5017);
        }
        /// <summary>
        /// The overload without bHttps returns the same (5007, 5017) code unless a derived class
        /// overrides it.
        /// </summary>
        public virtual int DownloadSetupFile(IPAddress ipAddr, string strWinSavePath, string strWinSaveFileName)
        {
            //機能を派生クラスが抱えるもので
            return MakeDllRetCode(5007, 5017);
        }

    }
}

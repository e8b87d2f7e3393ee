/*
 * Checks whether the face-matching server answers correctly. It posts a JSON server-info request
 * to the server's health-check CGI URL and reads status and error codes from the response header.
 * The constructor keeps the equipment, which supplies the host, the port and the stored
 * HealthCheckResult, and it parses a retry setting from the equipment's info. ExecuteHealthCheck
 * forces the flag to 0 when the face-matching licence option is missing. It then makes up to two
 * attempts, with a six-second pause after a failed first attempt. The single-argument overload
 * passes a null parameter dictionary.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using PersonRegist;

namespace Lorvolin.Bus.Asx.Logic.Equipments.FMServer
{
    /// <summary>
    /// ヘルスチェックコンポーネント
    /// </summary>
    public class HealthCheckComponent : IHealthCheck, ICommand
    {
        private IndependEquipment _equipment;

        #region 定数
        /// <summary>
        /// With RETRY_NUM at 1 the loop runs for i = 0 and i = 1, so there are at most two
        /// attempts.
        /// </summary>
        private const int RETRY_NUM = 1; //リトライ回数
        /// <summary>
        /// The pause in milliseconds (6000 = six seconds). It is used only after the first attempt
        /// fails.
        /// </summary>
        private const int SLEEP_TIME = 6000;//sleep時間
        #endregion

        private int _cgiRetry;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">装置</param>
        public HealthCheckComponent(IEquipment equipment)
        {
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "HealthCheckComponent.HealthCheckComponent()");
            if (equipment == null)
            {
                throw new System.ArgumentNullException("equipment");
            }

            // The cast throws InvalidCastException if the equipment is not an IndependEquipment.
            // HostName and HttpPort are read from it again on each attempt.
            this._equipment = (IndependEquipment)equipment;
            // int.Parse throws if the stored HealthCheckCgiRetry value is not an integer string,
            // so construction fails instead of falling back to a default.
            _cgiRetry = int.Parse(equipment.GetInfo("HealthCheckCgiRetry", null));
        }

        /// <summary>
        /// ヘルスチェックの実行
        /// </summary>
        /// <param name="value">有効/無効判定</param>
        /// <param name="healthCheckParams">※使用しない※</param>
        /// <returns>処理成功/再起動要求</returns>
        public HealthCheckStatus ExecuteHealthCheck(int value, Dictionary<string, object> healthCheckParams)
        {
            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() START");

            // Starts as failed. An attempt that throws, or that returns a code none of the
            // branches recognise, leaves this value unchanged, and the loop retries.
            HealthCheckStatus status = HealthCheckStatus.HealthCheckFailed;

            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FaceMatching) == false)
        	{
              // Without the face-matching licence option, the caller's flag is replaced by 0
              // before the Enable comparison.
              value = 0;
           	}
                    
            if (value == (int)HealthCheckFlg.Enable)
            {
                #region ヘルスチェック実行
                for (int i = 0; i <= RETRY_NUM; i++)
                {
                    try
                    {
                        // The URL is looked up on each attempt from the host and port, under the
                        // key ifurl-helthcheck.
                        string url = FMServerDataManager.Instance.GetFMServerCGIInfo(_equipment.HostName, _equipment.HttpPort, "ifurl-helthcheck");

                        JsonUtil json = new JsonUtil(false);
                        string postString = json.CreateJsonForServerInfo(-1);
                        
                        InterfaceHeader header = new InterfaceHeader();
                        // The header object is passed into the post and read afterwards. The
                        // checks below test the first status element for success before they look
                        // at the error codes.
                        json.PostJson(url, postString, header, true);

                        //判定コード
                        if (FaceMatchingConst.RES_OK == header.XStatus[0])
                        {
                            // 正常
                            status = HealthCheckStatus.Normal;
                        }
                        else if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_CERTIFICATION_ERROS)
                        {
                            // 証明書エラー
                            status = HealthCheckStatus.Certification_error;
                        }
                        else if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_EXPIRED_DATE)
                        {
                            // 証明書有効期限切れ
                            status = HealthCheckStatus.Expired_certificate;
                        }
                        else if (header.XErrorCode[0] == FaceMatchingConst.REG_FACE_NAME_MISMATCH)
                        {
                            // ssl名が一致しない
                            status = HealthCheckStatus.SSL_name_mismatch;
                        }
                        else if (header.XStatus[0] == FaceMatchingConst.REG_FACE_HTTPS_CONNECTION_REFUSED)
                        {
                            // HTTPSコネクションに失敗
                            status = HealthCheckStatus.HTTPS_Connection_failed;
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception is only logged. The status keeps its current value, and
                        // the check after the catch decides whether to retry.
                        APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() ★Exception e=" + e.ToString());
                    }

                    // Normal and each recognised certificate, SSL-name or HTTPS failure are final
                    // answers, so the loop stops. Only HealthCheckFailed leads to another attempt.
                    if (status == HealthCheckStatus.Normal            ||
                        status == HealthCheckStatus.Certification_error   ||
                        status == HealthCheckStatus.Expired_certificate   ||
                        status == HealthCheckStatus.SSL_name_mismatch     ||
                        status == HealthCheckStatus.HTTPS_Connection_failed)
                    {
                        break;
                    }

                    // Sleeps only after attempt 0, with no pause after the last attempt. A check
                    // that fails every time therefore takes about six seconds plus the time of two
                    // requests.
                    if (i <= 0)
                    {
                        Thread.Sleep(SLEEP_TIME);//sleep時間追加
                    }
                    APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() count = " + i.ToString());
                }
                #endregion
            }
            else
            {
                #region ヘルスチェック無効(処理無し)
                // When the check is not enabled, the result is Normal and no request is made.
                status = HealthCheckStatus.Normal;
                #endregion
            }

            APLog.Print("HealthCheck", APLog.LogLevel.DEBUG, "FMServer.HealthCheckComponent.ExecHealthCheck() END");

            return status;
        }

        /// <summary>
        /// ヘルスチェックの実行（IHealthCheck: HealthCheckManager は有効/無効判定だけを渡す）
        /// </summary>
        public HealthCheckStatus ExecuteHealthCheck(int value)
        {
            // Delegates to the two-argument version with a null parameter dictionary.
            return ExecuteHealthCheck(value, null);
        }

        /// <summary>
        /// ヘルスチェック結果
        /// </summary>
        public HealthCheckStatus HealthCheckResult
        {
            get
            {
                // The result is stored on the equipment, not in this component, so it is shared
                // with any other code that holds the same equipment.
                return this._equipment.HealthCheckResult;
            }
            set
            {
                this._equipment.HealthCheckResult = value;
            }
        }

        /// <summary>
        /// Returns the HealthCheckCgiRetry value parsed once in the constructor, so later changes
        /// to the equipment's info are not picked up.
        /// </summary>
        public int HealthCheckReTry
        {
            get
            {
                return _cgiRetry;
            }
        }
    }
}

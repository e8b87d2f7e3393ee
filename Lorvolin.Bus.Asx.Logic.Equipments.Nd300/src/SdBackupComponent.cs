/*
 * Sends SD backup requests to an ND300 recorder over CGI. The constructor builds one
 * HttpConnection from the equipment's host, port, proxy and SSL settings. Both public operations
 * reuse that connection through SendCgi, which passes the recorder's current UID and a random
 * value to CgiSender. Neither method returns anything.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// NDシリーズのSDバックアップコンポーネント
    /// </summary>
    public class SdBackupComponent : ISdBackup, ICommand
    {
        private const string LogSection = "Nd300";

        private Nd300Component _equipment;
        private HttpConnection httpConn;

        private const string CGI_ID_QUERY_SD_DATA = "ND300_SdBackup_QuerySdData_Cgi";
        private const string CGI_ID_BEGIN_SD_BACKUP = "ND300_SdBackup_BeginSdBackup_Cgi";

        public SdBackupComponent(IEquipment equipment)
        {
            InitializeField(equipment);
        }

        private void InitializeField(IEquipment equipment)
        {
            // The cast throws InvalidCastException if equipment is not an Nd300Component. The
            // connection settings are read only once, here, when this instance is built.
            _equipment = (Nd300Component)equipment;

            httpConn = new HttpConnection(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.ProxySetting,
                _equipment.SslFlag
                );
        }

        /// <summary>
        /// 録画機内に有効なSDデータが存在しているか問い合わせる
        /// </summary>
        public void QueryHasSdData()
        {
            APLog.Print(LogSection, APLog.LogLevel.Trace, "SdBackupComponent.QueryHasSdData()");
            SendCgi(CGI_ID_QUERY_SD_DATA);
        }

        /// <summary>
        /// SDバックアップを開始する
        /// </summary>
        public void BeginSdBackup()
        {
            APLog.Print(LogSection, APLog.LogLevel.Trace, "SdBackupComponent.BeginSdBackup()");
            SendCgi(CGI_ID_BEGIN_SD_BACKUP);
        }

        private void SendCgi(string cgiId)
        {
            var uid = _equipment.Uid;
            // The UID is read on every call, not at construction. While it is null or empty, no
            // CGI is sent and the call returns silently.
            if (!string.IsNullOrEmpty(uid))
            {
                string[] parameter = new string[] { uid, CgiSender.GetRandomValue, };
                CgiSender.Instance.CallCgi(httpConn, cgiId, parameter);
            }
        }
    }
}

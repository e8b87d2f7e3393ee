/*
 * Sends the two SD backup requests to the equipment: one asks whether SD data exists, the other
 * starts a backup. The constructor builds one HttpConnection from the equipment's host, port,
 * proxy and SSL settings. Both public methods pass a CGI id to SendCgi, which calls CgiSender with
 * the equipment's UID and a random value.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class SdBackupComponent : ISdBackup, ICommand
    {
        private const string CGI_ID_QUERY_SD_DATA = "ND400_SdBackup_QuerySdData_Cgi";
        private const string CGI_ID_BEGIN_SD_BACKUP = "ND400_SdBackup_BeginSdBackup_Cgi";

        private Nd400Component _equipment;
        private HttpConnection httpConn;

        public SdBackupComponent(IEquipment equipment)
        {
            InitializeField(equipment);
        }

        private void InitializeField(IEquipment equipment)
        {
            _equipment = (Nd400Component)equipment;
            // The connection is built once from the values the equipment holds at construction;
            // the last argument is always false here.
            httpConn = new HttpConnection(
                _equipment.HostName,
                _equipment.HttpPort,
                _equipment.ProxyName,
                _equipment.ProxyPort,
                _equipment.ProxySetting,
                _equipment.SslFlag,
                false);
        }

        #region ISdBackup メンバ

        public void QueryHasSdData()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "SdBackupComponent.QueryHasSdData()");

            this.SendCgi(CGI_ID_QUERY_SD_DATA);
        }

        public void BeginSdBackup()
        {
            APLog.Print("Nd400", APLog.LogLevel.Debug, "SdBackupComponent.BeginSdBackup()");

            this.SendCgi(CGI_ID_BEGIN_SD_BACKUP);
        }

        #endregion

        private void SendCgi(string cgiId)
        {
            string recorderUId = _equipment.Uid;
            // With no UID stored on the equipment nothing is sent and no error is raised, so both
            // public methods then do nothing.
            if (!string.IsNullOrEmpty(recorderUId))
            {
                // Argument order is fixed, UID first and then CgiSender.GetRandomValue; whatever
                // CallCgi returns is not used.
                string[] cgiArg = new[] { recorderUId, CgiSender.GetRandomValue };

                CgiSender.Instance.CallCgi(this.httpConn, cgiId, cgiArg);
            }
        }
    }
}

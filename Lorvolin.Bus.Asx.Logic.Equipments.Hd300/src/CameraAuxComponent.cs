/*
 * Switches auxiliary outputs of a camera channel on an HD300 on and off through CGI requests. The
 * constructor keeps the Hd300Component. On and Off each pass its connection and proxy settings,
 * health check result and Uid to ControlCgiSender.PostEquipmentCgi, with "Aux_On_Cgi_Hd300" or
 * "Aux_Off_Cgi_Hd300" as the CGI name. The component tracks no AUX state, so repeated On or Off
 * calls each send a new request.
 */
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    /// <summary>
    /// カメラ操作/AUXのクラスです。
    /// </summary>
    public class CameraAuxComponent : ICameraAux, Lorvolin.Bus.Asx.FW.Common.ICommand
    {
        /// <summary>
        /// HD300コンポーネント
        /// </summary>
        private Hd300Component _equipment;

        /// <summary>
        /// CameraAuxのコンストラクタです
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraAuxComponent(Lorvolin.Bus.Asx.FW.Equipments.IEquipment equipment)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAuxComponent.CameraAuxComponent()");
            // The cast throws InvalidCastException if the equipment is not an Hd300Component.
            this._equipment = (Hd300Component)equipment;
        }
        #region --------------------■ICameraAux メンバ ---------------------------------------------
        /// <summary>
        /// AuxをONにします。
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="auxNo">Aux番号</param>
        public virtual void On(int chNo, int auxNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAuxComponent.On()");
            // The argument array holds two entries: the channel number and the AUX label. Example:
            // chNo 2 and auxNo 1 give { "2", "AUX1" }.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "Aux_On_Cgi_Hd300",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture), "AUX" + auxNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        /// <summary>
        /// AuxをOFFにします
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="auxNo">Aux番号</param>
        public virtual void Off(int chNo, int auxNo)
        {
            Lorvolin.Bus.Asx.FW.APLogLib.APLog.Print("Hd300", Lorvolin.Bus.Asx.FW.APLogLib.APLog.LogLevel.TRACE, "CameraAuxComponent.Off()");
            // Builds the same two arguments as On, for example { "2", "AUX1" }. Only the CGI name
            // differs, so both calls address the same channel and output.
            ControlCgiSender.PostEquipmentCgi(this._equipment.HostName,
                                                             this._equipment.HttpPort,
                                                             this._equipment.UserName,
                                                             this._equipment.Password,
                                                             this._equipment.ProxySetting,
                                                             this._equipment.ProxyName,
                                                             this._equipment.ProxyPort,
                                                             this._equipment.HealthCheckResult,
                                                             "Aux_Off_Cgi_Hd300",
                                                             this._equipment.Uid,
                                                             new string[] { chNo.ToString(System.Globalization.CultureInfo.CurrentCulture), "AUX" + auxNo.ToString(System.Globalization.CultureInfo.CurrentCulture) });
        }
        #endregion

    }
}

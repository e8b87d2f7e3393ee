/*
 * Sends pan, tilt, zoom, focus, preset, wiper, washer and light commands to a swivel base through
 * its camera's host. Each public method maps to one operation word plus its numeric arguments. All
 * of them go through Send, which opens a connection to the host on port 80 with no authentication
 * and calls one named CGI. The single shared instance keeps no per-host state, so commands for
 * different cameras don't affect each other. Only PresetEntry reports whether the command got
 * through.
 */
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラに一体化した旋回台（ライセンスのオプション）の操作。カメラのアドレスへ旋回台の
    /// 制御CGI（CgiLib.xml の Swivel_Control_Cgi、引数は操作と値）を送る。
    /// </summary>
    public class SwivelControlManager
    {
        /// <summary>
        /// Created when the type is initialised; the private constructor keeps this the only
        /// instance.
        /// </summary>
        private static readonly SwivelControlManager _instance = new SwivelControlManager();

        private SwivelControlManager()
        {
        }

        public static SwivelControlManager Instance
        {
            get { return _instance; }
        }

        public void Stop(string hostName) { Send(hostName, "stop"); }
        /// <summary>
        /// x and y travel as one comma-joined value string, e.g. x=10 and y=-5 give "10,-5".
        /// </summary>
        public void StartPanTilt(string hostName, int x, int y) { Send(hostName, "pantilt", x.ToString(), y.ToString()); }
        public void PanTiltUp(string hostName) { Send(hostName, "up"); }
        public void PanTiltDown(string hostName) { Send(hostName, "down"); }
        public void PanTiltLeft(string hostName) { Send(hostName, "left"); }
        public void PanTiltRight(string hostName) { Send(hostName, "right"); }
        public void PanTiltLeftUp(string hostName) { Send(hostName, "leftup"); }
        public void PanTiltLeftDown(string hostName) { Send(hostName, "leftdown"); }
        public void PanTiltRightUp(string hostName) { Send(hostName, "rightup"); }
        public void PanTiltRightDown(string hostName) { Send(hostName, "rightdown"); }
        /// <summary>
        /// The order is always pan, tilt, zoom, sent as "pan,tilt,zoom".
        /// </summary>
        public void PanTiltDirectControl(string hostName, int pan, int tilt, int zoom) { Send(hostName, "direct", pan.ToString(), tilt.ToString(), zoom.ToString()); }
        public void ZoomWide(string hostName) { Send(hostName, "wide"); }
        public void ZoomTele(string hostName) { Send(hostName, "tele"); }
        public void ZoomReset(string hostName) { Send(hostName, "zoomreset"); }
        public void FocusNear(string hostName) { Send(hostName, "near"); }
        public void FocusFar(string hostName) { Send(hostName, "far"); }
        public void FocusAuto(string hostName) { Send(hostName, "autofocus"); }
        public void PresetSet(string hostName, int presetNo) { Send(hostName, "presetset", presetNo.ToString()); }
        /// <summary>
        /// This is the only command whose delivery result reaches the caller; the other methods
        /// discard the bool from Send.
        /// </summary>
        public bool PresetEntry(string hostName, int presetNo) { return Send(hostName, "presetentry", presetNo.ToString()); }
        public void AutoPan(string hostName) { Send(hostName, "autopan"); }
        public void AutoPanOff(string hostName) { Send(hostName, "autopanoff"); }
        public void WiperOn(string hostName) { Send(hostName, "wiperon"); }
        public void WiperOff(string hostName) { Send(hostName, "wiperoff"); }
        public void WasherOn(string hostName) { Send(hostName, "washeron"); }
        public void WasherOff(string hostName) { Send(hostName, "washeroff"); }
        public void LightOn(string hostName) { Send(hostName, "lighton"); }
        public void LightOff(string hostName) { Send(hostName, "lightoff"); }

        /// <summary>旋回台へ操作を送る。届かなければ false。</summary>
        private static bool Send(string hostName, string operation, params string[] values)
        {
            try
            {
                // A new connection is built for every command, so nothing from one call carries
                // over to the next.
                HttpConnection connection = new HttpConnection(hostName, 80, false, HttpConnection.AuthenticationType.None);
                // With no values, string.Join yields an empty string, so commands such as stop
                // send an empty value argument.
                CgiSender.Instance.CallCgi(connection, "Swivel_Control_Cgi", operation, string.Join(",", values));
                return true;
            }
            catch (WebException ex)
            {
                // Only a WebException becomes false; any other exception from the CGI call
                // propagates to the caller.
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "SwivelControlManager ★WebException op=" + operation + " ip=" + hostName + " ex=" + ex.Message);
                return false;
            }
        }
    }
}

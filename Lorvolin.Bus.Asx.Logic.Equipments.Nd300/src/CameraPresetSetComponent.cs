/*
 * Sends a preset-set request for a camera channel, either through a camera's own command or
 * through a CGI post to the unit. Like the other Nd300 camera components, it caches the unit's
 * camera list in the constructor and calls CheckDirectCamera on each request to pick the route for
 * the channel. On the unit route, PresetSet logs on to the recorder and posts Preset_Set_Cgi with
 * the channel and preset numbers. It logs off again only when its own log-on returned OK.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

#region namespace省略Ｕｓｉｎｇ

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Nd300;

#endregion namespace省略Ｕｓｉｎｇ

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// Class CameraPresetSetComponent.
    /// </summary>
    public class CameraPresetSetComponent : ICameraPresetSet, ICommand
    {
        //--------------------------------------------------------------------------------------------
        // private変数
        //--------------------------------------------------------------------------------------------
        // EquipmentのInstanceは、複数発生するためstaticでは持たない
        private Nd300Component _equipment;

        /// <summary>The command name</summary>
        private const string COMMAND_NAME = "CameraSet";

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraPresetSetComponent" /> class.
        /// </summary>
        /// <param name="equipment">The equipment.</param>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            _cameraModels = new Collection<CameraModel>();
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPresetSetComponentNd300.CameraPresetSetComponentNd300()");
            // EquipmentのInstanceは、複数発生するためstaticでは持たない
            // Equipmentを取得してみる
            _equipment = (Nd300Component)equipment;
            // Needs _equipment already assigned for its EquipmentId; the cast above throws
            // InvalidCastException if the equipment passed in is not an Nd300Component.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }

        #region ICameraPresetSet メンバ

        // カメラ直接通信フラグ、カメラモデル情報
        private Collection<CameraModel> _cameraModels;

        /// <summary>
        /// Presets the set.
        /// </summary>
        /// <param name="chNo">The ch no.</param>
        /// <param name="presetNo">The preset no.</param>
        /// <param name="fourPtzNo">Pan Tilt Zoom info index(Type_comID.0 and .1).</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes",
            Justification = "Recommended by specification.")]
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            APLog.Print("Nd300", APLog.LogLevel.Debug, "CameraPresetSetComponentNd300.PresetSet()");

            // カメラ直接通信フラグが「する」の場合
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                // If the matching camera has no command, the call ends here without falling back
                // to the CGI route.
                if (command != null)
                {
                    ((ICameraPresetSet)command).PresetSet(chNo, presetNo, fourPtzNo);
                }
                // カメラ操作の処理に戻る
                return;
            }

            // fourPtzNo is not sent on this route; chNo 2 and presetNo 7 become the arguments "2"
            // and "7", formatted with the current culture.
            var args = new[]
                           {chNo.ToString(CultureInfo.CurrentCulture), presetNo.ToString(CultureInfo.CurrentCulture)
                           };

            // レコーダに接続
            // Wait処理を省くためPayloadCountをなしでログインする
            var logOnResult = _equipment.RecorderLogOn(LogOnCondition.Normal);
            // Any log-on result other than OK or LogoningOn (a session already held) sends nothing and returns
            // without an error.
            switch (logOnResult)
            {
                case LogOnResult.OK:
                // With LogoningOn the CGI is still posted, but the session is left open because
                // the log-off below runs only for OK.
                case LogOnResult.LogoningOn:

                    // The post's result is not examined here; if the call throws, the log-off
                    // below is skipped and the exception leaves PresetSet.
                    ControlCgiSender.PostEquipmentCgi(
                        _equipment.HostName, 
                        _equipment.HttpPort, 
                        _equipment.UserName, 
                        _equipment.Password, 
                        _equipment.ProxySetting, 
                        _equipment.ProxyName, 
                        _equipment.ProxyPort, 
                        _equipment.HealthCheckResult, 
                        "Preset_Set_Cgi", 
                        _equipment.Uid, 
                        args, 
                        _equipment.SslFlag);

					// 今回はログインを行ったので、その場合はログアウトして接続を切る
                    if (logOnResult == LogOnResult.OK) {
                        // Runs after the post so that the request goes out while the session is
                        // still open.
                        _equipment.RecorderLogOff(NetworkErrorStatus.Logoff);
                    }
                    break;
            }
        }

        #endregion ICameraPresetSet メンバ

        #region メソッド

        /// <summary>
        /// カメラ直接通信フラグの確認。
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="command">カメラのコマンド。</param>
        /// <returns>カメラ直接操作フラグ。</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            var isCameraDirectCtl = false;
            command = null;
            // CheckCameraModelの設定
            foreach (var model in _cameraModels)
            {
                // Only the first camera on the channel with GetTarget equal to 2 is used; the loop
                // stops at it.
                if ((model.ChannelId == chNo) &&
                    (model.GetTarget == 2))
                {
                    // The command is looked up under "CameraSet" for that camera's id, not the
                    // unit's.
                    var info = EquipmentManager.Instance.QueryCommand(model.CameraId, COMMAND_NAME, null);
                    command = info.Command;
                    isCameraDirectCtl = true;
                    break;
                }
            }

            // フラグの有無を返す。
            return isCameraDirectCtl;
        }

        #endregion メソッド
    }
}

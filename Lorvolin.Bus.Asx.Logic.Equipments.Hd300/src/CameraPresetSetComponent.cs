/*
 * Registers a camera preset position on an HD300. PresetSet logs on to the recorder through the
 * Hd300Component, posts Preset_Set_Cgi with the channel and preset number, and logs off again only
 * when its own log-on returned OK.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
    using System.Globalization;

    using Lorvolin.Bus.Asx.FW.APLogLib;

    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;

    /// <summary>
    /// CameraPresetSetクラス
    /// </summary>
    public class CameraPresetSetComponent : Lorvolin.Bus.Asx.FW.Common.ICommand, ICameraPresetSet
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CameraPresetSetComponent(IEquipment equipment)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPresetSetComponent.CameraPresetSetComponent()");
            
            this._equipment = (Hd300Component)equipment;
        }

        #endregion

        #region 定数

        #endregion

        #region フィールド

        private Hd300Component _equipment;

        #endregion

        #region パブリック メソッド

        #region CameraPresetSet

        /// <summary>
        /// プリセットポジションの設定
        /// [ Preset_Set_Cgi ]
        /// </summary>
        /// <param name="chNo">カメラの物理チャンネル番号</param>
        /// <param name="presetNo">No.0～No.127：連想配列で管理が望ましい　※16ポジションだけ登録可能</param>
        /// <param name="fourPtzNo">4PTZID番号</param>
        public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
        {
            // ログ出力：メソッド呼び出しのログ出力
            APLog.Print(EquipmentType.Hd300, APLog.LogLevel.Info, "CameraPresetSetComponent.PresetSet()");

            //Preset_Set_CgiのCGIへの引数を作成する。
            string[] args = new string[] {
                  chNo.ToString(CultureInfo.CurrentCulture)
                , presetNo.ToString(CultureInfo.CurrentCulture)
            };

            // The log-on is attempted with LogOnCondition.CanRetry, and its result decides both
            // whether the CGI is posted and whether a log-off follows.
            var ret = this._equipment.RecorderLogOn(LogOnCondition.CanRetry);

			switch (ret)
			{
				case LogOnResult.OK:
				// MaintenanceRequesting still allows the post, so both results fall through to the
				// same send.
				case LogOnResult.MaintenanceRequesting:
					ControlCgiSender.PostEquipmentCgi(this._equipment.HostName
																	, this._equipment.HttpPort
																	, this._equipment.UserName
																	, this._equipment.Password
																	, this._equipment.ProxySetting
																	, this._equipment.ProxyName
																	, this._equipment.ProxyPort
																	, this._equipment.HealthCheckResult
																	, "Preset_Set_Cgi"
																	, _equipment.Uid
																	, args);

					// Log-off happens only after an OK log-on. After MaintenanceRequesting the
					// command is posted, but RecorderLogOff is not called here.
					if (ret == LogOnResult.OK)
					{
						this._equipment.RecorderLogOff(NetworkErrorStatus.StatusNormal);
					}
					break;
				// Any other log-on result sends nothing and returns with no error reported to the
				// caller.
				default:
					break;
			}
        }

        #endregion

        #endregion
    }
}

/*
 * Drives zoom for a channel of an ASR500 unit. Wide, Tele, End and Reset each look in the camera
 * list loaded by the constructor for a camera on that channel with GetTarget 2. If one is found,
 * the call goes to that camera's CameraZoom command. Otherwise Wide and Tele store a direction and
 * channel in instance fields and call TimerStart, which maps the direction to -1 or 1 and sends it
 * through the unit's CameraPanTilt command. End sends a stop through that same command, and Reset
 * has no such fallback.
 */
using System;
using System.Collections.ObjectModel;
using System.Timers;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// カメラズーム
    /// </summary>
    public class CameraZoomComponent : ICameraZoom, ICommand
    {
        /// <summary>
        /// Zoom type
        /// </summary>
        private enum ZoomType
        {
            /// <summary>
            /// Stop
            /// </summary>
            Stop = 0,
            /// <summary>
            /// Wide side
            /// </summary>
            Wide = 1,
            /// <summary>
            /// Tele side
            /// </summary>
            Tele = 2,
        }

        /// <summary>
        /// カメラのパンチルトコントロールのコマンド名
        /// </summary>
        private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";

        /// <summary>
        /// Timer
        /// </summary>
        private static Timer _timer = new Timer();	// ズーム操作タイマ

        /// <summary>
        /// Zoom direction
        /// </summary>
        private int _dir = 0; // ズーム方向

        /// <summary>
        /// CH No
        /// </summary>
        private uint _chNo;
        #region フィールド

        /// <summary>
        /// 機器
        /// </summary>
        private Asr500Component _equipment;

        /// <summary>
        /// コマンド名
        /// </summary>
        private const string COMMAND_NAME = "CameraZoom";

        /// <summary>
        /// カメラデータのコレクション
        /// </summary>
        private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public CameraZoomComponent(IEquipment equipment)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.CameraZoomComponent()");
            // The cast throws InvalidCastException when the equipment is not an Asr500Component.
            _equipment = (Asr500Component)equipment;
            // The camera list is filled only here and is shared by all four zoom operations.
            ASDBRemoteObjectWrapper.GetCameraList(((Common.IndependEquipment)_equipment).EquipmentId, ref _cameraModels);
        }
        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 直結カメラかチェックする
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="command">取得したコマンド</param>
        /// <returns>direct camera</returns>
        private bool CheckDirectCamera(int chNo, out ICommand command)
        {
            bool directCamera = false;
            command = null;

            // The scan stops at the first camera matching both channel and target, so a later
            // duplicate on the same channel is ignored.
            foreach (CameraModel camera in this._cameraModels)
            {
                if (camera.ChannelId == chNo && camera.GetTarget == 2)
                {
                    // The camera's command is taken without checking CommandStatus, unlike Zoom
                    // and End, which require Available before using CameraPanTilt.
                    CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(camera.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    directCamera = true;
                    break;
                }
            }

            return directCamera;
        }
        #endregion

        #region メソッド

        /// <summary>
        /// ASR500のWide制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public virtual void Wide(int chNo, int fourPtzNo)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.Wide()");
            ICommand command;
            // A direct camera consumes the call even when its command is null, so the pan-tilt
            // fallback below runs only for channels with no direct camera.
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraZoom)command).Wide(chNo, fourPtzNo);
                }

                return;
            }
            // _dir and _chNo are the inputs TimerStart reads, so they must be set before it is
            // called; 1 is ZoomType.Wide.
            _dir = 1;
            _chNo = (UInt32)chNo;
            // TimerStart reads the fields just set and issues the zoom at once, here with
            // direction -1.
            TimerStart();
        }

        /// <summary>
        /// ASR500のTele制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public virtual void Tele(int chNo, int fourPtzNo)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.Tele()");
            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraZoom)command).Tele(chNo, fourPtzNo);
                }

                return;
            }
            // 2 is ZoomType.Tele, which TimerStart turns into zoom direction +1.
            _dir = 2;
            _chNo = (UInt32)chNo;
            TimerStart();

        }
        /// <summary>
        /// ASR500のEnd制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        public virtual void End(int chNo)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.End()");
            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraZoom)command).End(chNo);
                }

                return;
            }

            // カメラパンチルトを取得する
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);
            // For a channel with no direct camera, End goes straight to CameraPanTilt's End and
            // leaves _dir holding the last direction.
            if(commandInfo.CommandStatus == CommandStatus.Available)
            {
                ((ICameraPanTilt)commandInfo.Command).End(chNo);
            }
        }

        /// <summary>
        /// ASR500のReset制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="fourPtzNo">4PTZ番号</param>
        public virtual void Reset(int chNo, int fourPtzNo)
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.Reset()");
            ICommand command;
            if (this.CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraZoom)command).Reset(chNo, fourPtzNo);
                }

                return;
            }
        }

        /// <summary>
        /// ASR500のzoom制御を実行する
        /// </summary>
        /// <param name="chNo">CH番号</param>
        /// <param name="dir">ズーム方向</param>
        public virtual void Zoom(UInt32 chNo, Int32 dir)
        {
            // カメラパンチルトを取得する
            CommandInfo commandInfo = EquipmentManager.Instance.QueryCommand(this._equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);
            // Zoom is public and does not consult the camera list. The channel is cast back to
            // Int32, dir is the fourth argument and the other numeric arguments are 0. Nothing is
            // sent when CameraPanTilt is not Available.
            if(commandInfo.CommandStatus == CommandStatus.Available)
            {
                ((ICameraPanTilt)commandInfo.Command).ASR500DirectStart((Int32)chNo, 0, 0, dir, "", 0);
            }
        }

        /// <summary>
        /// TimerStart
        /// </summary>
        private void TimerStart()
        {
            APLog.Print("Asr500", APLog.LogLevel.Trace, "CameraZoomComponent.TimerStart() dir=" + _dir);

            // Worked example: Wide sets _dir to 1, so this sends Zoom(_chNo, -1), and Tele sets 2,
            // so it sends Zoom(_chNo, 1). Any other value, including Stop (0), sends nothing.
            switch (_dir)
            {
                case (int)ZoomType.Wide:
                    Zoom(_chNo, -1);
                    break;
                case (int)ZoomType.Tele:
                    Zoom(_chNo, 1);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}

/*
 * Routes pan, tracking, patrol, preset sequence, search and end requests for a channel to the
 * command registered for that channel's direct camera. The constructor loads the VI equipment's
 * camera list once. Every public method calls CheckDirectCamera with the channel number, then
 * casts the returned command to ICameraAutoPan and passes its arguments through unchanged. A
 * channel with no direct camera, or a direct camera with no registered command, makes each request
 * a silent no-op. The only differences between methods are logging and the arguments forwarded.
 */
using System;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Logic.Equipments.VI
{
    /// <summary>
    /// CameraAutoPanComponent のクラスです。カメラ のコンポーネントです。
    /// </summary>
    public class CameraAutoPanComponent : ICameraAutoPan, ICommand
    {
        #region メンバー変数
        /// <summary>
        /// Kept only so the constructor can read its EquipmentId; the methods use the camera list,
        /// not this field.
        /// </summary>
        VIComponent _equipment;            //VI
        private const string COMMAND_NAME = "CameraAutoPan";
        /// <summary>
        /// Loaded by the constructor and shared, read-only, by every request, so all methods see
        /// the same snapshot of cameras.
        /// </summary>
        Collection<CameraModel> _cameraModels = new Collection<CameraModel>();
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipment">カメラ</param>
        public CameraAutoPanComponent(IEquipment equipment)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.CameraAutoPanComponent()");
            _equipment = (VIComponent)equipment;
            // The collection is passed by ref, so the call can fill it or replace the instance
            // created by the field initializer.
            ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
        }
        #endregion

        #region 自動パン
        /// <summary>
        /// 自動パン
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割パターン番号</param>
        public virtual void AutoPan(Int32 chNo, Int32 fourPtzNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.AutoPan()");
            ICommand command;

            // The found command is looked up under this class's COMMAND_NAME, which is why the
            // ICameraAutoPan cast below is expected to fit.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoPan(chNo, fourPtzNo);
                }
                return;
            }
        }
        #endregion

        #region 自動追尾
        /// <summary>
        /// 自動追尾
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoTrack(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.AutoTrack()");
            ICommand command;

            // Same lookup as AutoPan, so tracking reaches the same camera command as panning for a
            // given channel.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoTrack(chNo);
                }
                return;
            }
        }
		
        #region 手動追尾
        /// <summary>
        /// 追尾
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="center_x">中心位置x座標</param>
        /// <param name="center_y">中心位置y座標</param>
        /// <param name="resolution">解像度</param>
        public virtual void ManualLockOn(Int32 chNo, Int32 center_x, Int32 center_y, Int32 resolution)
        {
            ICommand command;
            // Unlike the other methods, this one logs nothing and merges the match and null checks
            // into one condition, with the same outcome: forward or do nothing.
            if (CheckDirectCamera(chNo, out command) && command != null)
            {
                ((ICameraAutoPan)command).ManualLockOn(chNo, center_x, center_y, resolution);
            }
        }
        #endregion

        /// <summary>
        /// パトロールシーケンス
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割パターン番号</param>
        public virtual void PresetSequence(Int32 chNo, Int32 fourPtzNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.PresetSequence()");
            ICommand command;

            // A preset sequence on a channel without a direct camera does nothing and leaves no
            // sign beyond the log line above.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).PresetSequence(chNo, fourPtzNo);
                }
                return;
            }
        }

        #region 重要物自動捜索
        /// <summary>
        /// 重要物自動捜索
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void AutoSort(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.AutoSort()");
            ICommand command;

            // Uses the same first-match rule, so with several direct cameras on one channel only
            // the first listed one receives the search request.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).AutoSort(chNo);
                }
                return;
            }
        }
        #endregion

        #region 巡回
        /// <summary>
        /// 巡回
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        public virtual void Patrol(Int32 chNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.Patrol()");
            ICommand command;

            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).Patrol(chNo);
                }
                return;
            }
        }
        #endregion

        #region 拡張巡回
        /// <summary>
        /// 拡張巡回
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="patrolNo">拡張巡回番号</param>
        public virtual void PatrolExtend(Int32 chNo, Int32 patrolNo)
        {
            ICommand command;

            // The log line in this method runs only when no direct camera matches, whereas the
            // other methods log on entry.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).PatrolExtend(chNo, patrolNo);
                }
                return;
            }
            // Reached only for channels without a direct camera, so this log marks an unhandled
            // extended-patrol request.
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.PatrolExtend()");
            return;
        }
        #endregion

        /// <summary>
        /// 終了シーケンス
        /// </summary>
        /// <param name="chNo">チャンネル番号</param>
        /// <param name="fourPtzNo">4分割パターン番号</param>
        public virtual void End(Int32 chNo, Int32 fourPtzNo)
        {
            APLog.Print(APLog.LOG_CATEGORY_VI, APLog.LogLevel.Medium, "CameraAutoPanComponent.End()");
            ICommand command;

            // Sends the end request through the same lookup, so it reaches the camera that
            // received the earlier pan, patrol or sequence request.
            if (CheckDirectCamera(chNo, out command))
            {
                if (command != null)
                {
                    ((ICameraAutoPan)command).End(chNo, fourPtzNo);
                }
                return;
            }
        }
        #endregion


        /// <summary>
        /// Returns true with the first camera model whose ChannelId equals chNo and whose GetTarget
        /// is 2. It also returns the command EquipmentManager has under that CameraId and
        /// COMMAND_NAME, which may be null. If no model matches, including on an empty list, it
        /// returns false and command stays null. Each call repeats the EquipmentManager query
        /// instead of caching the result.
        /// </summary>
        private bool CheckDirectCamera(Int32 chNo, out ICommand command)
        {
            const int DIRECT_CAMERA = 2;

            bool result = false;
            CommandInfo commandInfo;
            command = null;
            foreach (CameraModel cameraModel in _cameraModels)
            {
                if (cameraModel.ChannelId == chNo
                    && cameraModel.GetTarget == DIRECT_CAMERA)
                {
                    commandInfo = EquipmentManager.Instance.QueryCommand(cameraModel.CameraId, COMMAND_NAME, null);
                    command = commandInfo.Command;
                    result = true;
                    break;
                }
            }
            return result;
        }

    }
}

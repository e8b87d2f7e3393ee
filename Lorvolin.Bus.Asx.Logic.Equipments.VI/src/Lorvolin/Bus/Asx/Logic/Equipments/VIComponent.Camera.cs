/*
 * Sends camera control requests and reads camera catalogues for a VIComponent equipment. Each
 * camera component loads the camera list for its equipment once, in its constructor. On each
 * request it looks for an entry on the requested channel whose GetTarget is DIRECT, and if one
 * exists it hands the call to the command registered under that camera's id. Otherwise it falls
 * back to the equipment's own "CameraPanTilt" command, or does nothing where that path has no
 * call. CatalogInfoComponent opens a LibVIAPILight session for each catalogue or server query, or
 * answers Success with no data without contacting anything.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using CALRIVEX.Lib.VIApi;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    namespace VI
    {
        /// <summary>
        /// プリセットエントリ機能
        /// </summary>
        public class CameraPresetEntryComponent : ICameraPresetEntry, ICommand
        {
            #region 変数定義

            /// <summary>設備</summary>
            private VIComponent _equipment;

            /// <summary>
            /// Command name queried under a direct camera's CameraId, so the call goes to that
            /// camera's own preset entry handler rather than this component.
            /// </summary>
            private const string COMMAND_NAME = "CameraEntry";

            /// <summary>
            /// Command name queried under this equipment's id for the fallback path used when the
            /// channel has no direct camera.
            /// </summary>
            private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";

            /// <summary>
            /// Filled once by the constructor and only read afterwards, so camera list changes made
            /// after construction are not seen by CheckDirectCamera.
            /// </summary>
            private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

            #endregion

            #region メソッド
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="equipment"></param>
            public CameraPresetEntryComponent(IEquipment equipment)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraPresetEntryComponent.CameraPresetEntryComponent()");
                // The cast throws InvalidCastException for any other IEquipment type, and it must
                // come before GetCameraList because that call reads _equipment.EquipmentId.
                _equipment = (VIComponent)equipment;

                //設備ＩＤ⇒テーブルデータ取得
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
            }

            /// <summary>
            /// プリセットエントリ
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="presetNo">プリセット番号</param>
            /// <param name="fourPtzNo">カメラグループ番号</param>
            /// <param name="presetName">プリセット名</param>
            /// <returns>プリセットエントリ結果</returns>
            public virtual Object PresetEntry(int chNo, int presetNo, int fourPtzNo, string presetName)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraPresetEntryComponent.PresetEntry()");

                ICommand command;
                // The direct camera check runs first; when it matches, this component sends
                // nothing through its own pan-tilt path.
                if (CheckDirectCamera(chNo, out command))
                {
                    // A matched direct camera with a null command ends the call with null; there
                    // is no fallback to the pan-tilt path.
                    if (command != null)
                    {
                        // The direct camera's result is cast to PresetEntryInfoCommon, which
                        // throws InvalidCastException if that command returns another type.
                        return (PresetEntryInfoCommon)((ICameraPresetEntry)command).PresetEntry(chNo, presetNo, fourPtzNo, presetName);
                    }

                    return null;
                }

                string[] strParameters = new string[2];

                //パラメータ設定
                strParameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
                strParameters[1] = presetNo.ToString(CultureInfo.CurrentCulture);

                //カメラグループ指定有り
                if (1 <= fourPtzNo && fourPtzNo <= 4)
                {
                    strParameters[1] += "&AREA=" + fourPtzNo.ToString();
                }

                //カメラ直接パンチルト制御設定
                CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, CameraPresetEntryComponent.COMMANDNAME_CAMERAPANTILT, null);
                // The registration request is sent only when QueryCommand reports OK; on any other
                // status nothing is sent, and the method still returns the result below.
                if (retCommand.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPanTilt)(retCommand.Command)).ASR500PresetRegRequest((uint)chNo, presetNo, presetName);

                }

                // Returned whether or not the pan-tilt request was sent, so callers cannot tell
                // the two cases apart from this value.
                return new PresetEntryInfoCommon()
                {
                    Result = PresetEntryResult.NoNeedCalling,        //リモートオブジェクト処理
                };
            }

            /// <summary> カメラ直接操作チェック </summary>
            /// <param name="chNo">[in]チャンネルNo</param>
            /// <param name="command">[out]コマンド</param>
            /// <returns>
            /// true:VI経由カメラ なし
            /// false:VI経由カメラ あり
            /// </returns>
            private bool CheckDirectCamera(int chNo, out ICommand command)
            {
                // 戻り値
                bool returnValue = false;

                // 初期化
                command = null;

                // The scan stops at the first match, so if the list holds duplicate DIRECT entries
                // for a channel, only the earliest one is used.
                foreach (CameraModel data in _cameraModels)
                {
                    // Both conditions must hold; an entry on the right channel with any other
                    // GetTarget value is skipped, and the call then takes the pan-tilt path.
                    if (data.ChannelId == chNo && data.GetTarget == (int)CameraGetTypeList.DIRECT)
                    {
                        // インスタンス取得
                        CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(data.CameraId, CameraPresetEntryComponent.COMMAND_NAME, null);
                        // The status of QueryCommand is not checked here, so the null check in the
                        // caller is the only guard before the command is cast and used.
                        command = retCommand.Command;

                        // 直接操作するカメラがあった
                        returnValue = true;
                        break;
                    }
                }

                // True means a direct camera entry was found, even when its command came back
                // null; false means no entry matched the channel.
                return returnValue;
            }

            #endregion
        }

        /// <summary>
        /// プリセットセット機能
        /// </summary>
        public class CameraPresetSetComponent : ICameraPresetSet, ICommand
        {
            #region 変数定義

            /// <summary>設備</summary>
            private VIComponent _equipment;

            /// <summary>
            /// Command name queried under a direct camera's CameraId to reach that camera's own
            /// preset set handler.
            /// </summary>
            private const string COMMAND_NAME = "CameraSet";

            /// <summary>
            /// Command name queried under this equipment's id for channels with no direct camera.
            /// </summary>
            private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";

            /// <summary>
            /// Loaded once in the constructor and read by each CheckDirectCamera call.
            /// </summary>
            private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

            #endregion

            #region メソッド
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="equipment"></param>
            public CameraPresetSetComponent(IEquipment equipment)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraPresetSetComponent.CameraPresetSetComponent()");
                // Must run before GetCameraList, which reads the equipment id; any equipment other
                // than VIComponent throws here.
                _equipment = (VIComponent)equipment;

                //設備ＩＤ⇒テーブルデータ取得
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
            }

            /// <summary>
            /// プリセットセット
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="presetNo">プリセット番号</param>
            /// <param name="fourPtzNo">カメラグループ番号</param>
            public virtual void PresetSet(int chNo, int presetNo, int fourPtzNo)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraPresetSetComponent.PresetSet()");

                ICommand command;
                // A direct camera takes the whole call, including preset 0, because the zero check
                // below is reached only on the pan-tilt path.
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraPresetSet)command).PresetSet(chNo, presetNo, fourPtzNo);
                    }

                    // Returns even when the direct camera's command is null, so no fallback
                    // request is sent.
                    return;
                }

                //Preset番号0はセットしない。0はデフォルトにもどる
                if (0 == presetNo)
                {
                    // On the pan-tilt path, preset 0 ends the call before any request is made.
                    return;
                }
                string[] strParameters = new string[2];

                //パラメータ設定
                strParameters[0] = chNo.ToString(CultureInfo.CurrentCulture);
                strParameters[1] = presetNo.ToString(CultureInfo.CurrentCulture);

                //カメラグループ指定有り
                if (1 <= fourPtzNo && fourPtzNo <= 4)
                {
                    strParameters[1] += "&AREA=" + fourPtzNo.ToString();
                }

                //カメラ直接パンチルト制御設定
                CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, CameraPresetSetComponent.COMMANDNAME_CAMERAPANTILT, null);
                // The set request is sent only when the pan-tilt command query reports OK; any
                // other status makes this a silent no-op.
                if (retCommand.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPanTilt)(retCommand.Command)).ASR500PresetSetRequest((uint)chNo, (uint)presetNo);
                }
            }

            /// <summary> カメラ直接操作チェック </summary>
            /// <param name="chNo">[in]チャンネルNo</param>
            /// <param name="command">[out]コマンド</param>
            /// <returns>
            /// true:VI経由カメラ なし
            /// false:VI経由カメラ あり
            /// </returns>
            private bool CheckDirectCamera(int chNo, out ICommand command)
            {
                // 戻り値
                bool returnValue = false;

                // 初期化
                command = null;

                // First match wins, and the loop breaks on it.
                foreach (CameraModel data in _cameraModels)
                {
                    // A channel that is listed but not marked DIRECT counts as no match.
                    if (data.ChannelId == chNo && data.GetTarget == (int)CameraGetTypeList.DIRECT)
                    {
                        // インスタンス取得
                        CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(data.CameraId, CameraPresetSetComponent.COMMAND_NAME, null);
                        // The command is taken without checking CommandStatus, so it may be null.
                        command = retCommand.Command;

                        // 直接操作するカメラがあった
                        returnValue = true;
                        // Stops at the first DIRECT entry for the channel.
                        break;
                    }
                }

                // True means a DIRECT entry exists for the channel, regardless of whether its
                // command was obtained.
                return returnValue;
            }

            #endregion
        }

        /// <summary>
        /// スーパーダイナミック設定機能
        /// </summary>
        public class CameraSuperDynamicComponent : ICameraSuperDynamic, ICommand
        {
            #region 変数定義

            /// <summary>設備</summary>
            private VIComponent _equipment;

            /// <summary>
            /// Command name queried under a direct camera's CameraId to reach its super dynamic
            /// handler.
            /// </summary>
            private const string COMMAND_NAME = "CameraSuperDynamic";

            /// <summary>
            /// Loaded once in the constructor; this component has only the direct path, so an empty
            /// list makes every request a no-op.
            /// </summary>
            private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

            #endregion

            #region メソッド
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="equipment"></param>
            public CameraSuperDynamicComponent(IEquipment equipment)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamicComponent()");
                // Must come before GetCameraList, which needs EquipmentId; a non-VIComponent
                // equipment throws here.
                _equipment = (VIComponent)equipment;

                //設備ＩＤ⇒テーブルデータ取得
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
            }

            /// <summary>
            /// スーパーダイナミック設定処理
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="action">操作</param>
            public virtual void CameraSuperDynamic(int chNo, int action)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraSuperDynamicComponent.CameraSuperDynamic()");

                ICommand command;
                // Only a direct camera is acted on; when no entry matches, the method ends without
                // sending anything.
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraSuperDynamic)command).CameraSuperDynamic(chNo, action);
                    }

                    // Returns whether or not the command was non-null; nothing else is done for
                    // this channel.
                    return;
                }
            }

            /// <summary> カメラ直接操作チェック </summary>
            /// <param name="chNo">[in]チャンネルNo</param>
            /// <param name="command">[out]コマンド</param>
            /// <returns>
            /// true:VI経由カメラ なし
            /// false:VI経由カメラ あり
            /// </returns>
            private bool CheckDirectCamera(int chNo, out ICommand command)
            {
                // 戻り値
                bool returnValue = false;

                // 初期化
                command = null;

                // Returns on the first channel entry marked DIRECT.
                foreach (CameraModel data in _cameraModels)
                {
                    // Both the channel and the DIRECT target must match.
                    if (data.ChannelId == chNo && data.GetTarget == (int)CameraGetTypeList.DIRECT)
                    {
                        // インスタンス取得
                        CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(data.CameraId, CameraSuperDynamicComponent.COMMAND_NAME, null);
                        // CommandStatus is not checked, so a null command is possible and is
                        // handled by the caller.
                        command = retCommand.Command;

                        // 直接操作するカメラがあった
                        returnValue = true;
                        break;
                    }
                }

                return returnValue;
            }
            #endregion
        }

        /// <summary>
        /// ズームワイド/テレ機能
        /// </summary>
        public class CameraZoomComponent : ICameraZoom, ICommand
        {
            #region 定数定義
            /// <summary>
            /// ズーム種別
            /// </summary>
            private enum ZoomType
            {
                /// <summary>停止</summary>
                Stop,

                /// <summary>ワイド</summary>
                Wide,

                /// <summary>テレ</summary>
                Tele,
            }

            /// <summary>
            /// Command name queried under this equipment's id for zoom start and stop on channels
            /// with no direct camera.
            /// </summary>
            private const string COMMANDNAME_CAMERAPANTILT = "CameraPanTilt";
            #endregion

            #region 変数定義
            /// <summary>
            /// タイマ
            /// </summary>
            private static System.Timers.Timer _timer = new System.Timers.Timer();

            /// <summary>ズーム方向</summary>
            private int _dir;

            /// <summary>CH番号</summary>
            private uint _chNo;

            /// <summary>設備</summary>
            private VIComponent _equipment;

            /// <summary>
            /// Command name queried under a direct camera's CameraId to reach its own zoom handler.
            /// </summary>
            private const string COMMAND_NAME = "CameraZoom";

            /// <summary>
            /// Loaded once in the constructor and read on every Wide, Tele, End and Reset call.
            /// </summary>
            private Collection<CameraModel> _cameraModels = new Collection<CameraModel>();

            #endregion
            #region メソッド
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="equipment"></param>
            public CameraZoomComponent(IEquipment equipment)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraZoomComponent.CameraZoomComponent()");
                // Must precede GetCameraList, which reads EquipmentId; other equipment types throw
                // InvalidCastException.
                _equipment = (VIComponent)equipment;

                //設備ＩＤ⇒テーブルデータ取得
                ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(_equipment.EquipmentId, ref _cameraModels);
            }

            /// <summary>
            /// ズーム小処理
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="fourPtzNo">カメラグループ番号</param>
            public virtual void Wide(int chNo, int fourPtzNo)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraZoomComponent.Wide()");

                ICommand command;
                // A matched direct camera handles the wide request and no pan-tilt request is
                // sent, even when its command is null.
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraZoom)command).Wide(chNo, fourPtzNo);
                    }

                    return;
                }

                // _dir and _chNo must be set before TimerStart, which reads these fields rather
                // than taking parameters.
                _dir = (int)ZoomType.Wide;
                _chNo = (uint)chNo;
                TimerStart();
            }

            /// <summary>
            /// ズーム大処理
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="fourPtzNo">カメラグループ番号</param>
            public virtual void Tele(int chNo, int fourPtzNo)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraZoomComponent.Tele()");

                // A direct camera receives the tele request itself; otherwise the pan-tilt path
                // below is used.
                ICommand command;
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraZoom)command).Tele(chNo, fourPtzNo);
                    }

                    return;
                }

                // Example: Tele(3, 0) stores _dir as 2 (the Tele value) and _chNo as 3, so
                // TimerStart calls Zoom(3, 1).
                _dir = (int)ZoomType.Tele;
                _chNo = (uint)chNo;
                TimerStart();
            }

            /// <summary>
            /// 操作コマンド停止しカメラ停止依頼
            /// </summary>
            /// <param name="chNo">CH番号</param>
            public virtual void End(int chNo)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraZoomComponent.End()");

                // A direct camera's End handler stops the zoom; only channels without one reach
                // the pan-tilt End below.
                ICommand command;
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraZoom)command).End(chNo);
                    }

                    return;
                }

                //カメラ直接パンチルト制御設定
                CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);
                // The stop goes through the same pan-tilt command that started the zoom, and is
                // skipped silently if that query is not OK.
                if (retCommand.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPanTilt)(retCommand.Command)).End(chNo);
                }
            }

            /// <summary>
            /// ズームワイドテレリセット
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="fourPtzNo">カメラグループ番号</param>
            public virtual void Reset(int chNo, int fourPtzNo)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CameraZoomComponent.Reset()");
                ICommand command;
                // Only a direct camera can act on a reset; on the pan-tilt path the method does
                // nothing.
                if (CheckDirectCamera(chNo, out command))
                {
                    if (command != null)
                    {
                        ((ICameraZoom)command).Reset(chNo, fourPtzNo);
                    }

                    // Returns after the direct camera handles the call, or after nothing when its
                    // command is null.
                    return;
                }

                //カメラ直接パンチルト制御設定
                //APIがないので何もしない
            }

            /// <summary>
            /// ズームを変更する
            /// </summary>
            /// <param name="chNo">CH番号</param>
            /// <param name="dir">ズーム方向</param>
            public virtual void Zoom(uint chNo, int dir)
            {
                //カメラ直接パンチルト制御設定
                CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(_equipment.EquipmentId, COMMANDNAME_CAMERAPANTILT, null);
                // The zoom start is sent only when the pan-tilt command query reports OK.
                if (retCommand.CommandStatus == CommandStatus.OK)
                {
                    ((ICameraPanTilt)(retCommand.Command)).ASR500DirectStart((int)chNo, 0, 0, dir, "", 0);

                }

                return;
            }

            /// <summary>
            /// タイマ開始
            /// </summary>
            private void TimerStart()
            {
                //ログ
                APLog.Print("VI"
                          , APLog.LogLevel.Debug
                          , "CameraZoomComponent.TimerStart() dir="
                                + _dir.ToString()
                         );

                // _dir holds a ZoomType value: Wide (1) sends -1, Tele (2) sends 1, and Stop (0)
                // or any other value sends nothing.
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

            /// <summary> カメラ直接操作チェック </summary>
            /// <param name="chNo">[in]チャンネルNo</param>
            /// <param name="command">[out]コマンド</param>
            /// <returns>
            /// true:VI経由カメラ なし
            /// false:VI経由カメラ あり
            /// </returns>
            private bool CheckDirectCamera(int chNo, out ICommand command)
            {
                // 戻り値
                bool returnValue = false;

                // 初期化
                command = null;

                // The first DIRECT entry on the channel is used.
                foreach (CameraModel data in _cameraModels)
                {
                    // An entry on the channel with any other GetTarget value does not count, so
                    // the zoom goes through the pan-tilt path.
                    if (data.ChannelId == chNo && data.GetTarget == (int)CameraGetTypeList.DIRECT)
                    {
                        // インスタンス取得
                        CommandInfo retCommand = EquipmentManager.Instance.QueryCommand(data.CameraId, CameraZoomComponent.COMMAND_NAME, null);
                        // The command may be null, since CommandStatus is not checked; callers
                        // test for null before casting.
                        command = retCommand.Command;

                        // 直接操作するカメラがあった
                        returnValue = true;
                        break;
                    }
                }

                return returnValue;
            }
            #endregion
        }

        /// <summary>
        /// カメラカタログ取得機能
        /// </summary>
        public class CatalogInfoComponent : ICatalogInfo, ICommand
        {
            #region public メソッド

            // ICatalogInfo is called with the base catalogue name, the security flag and the MAC
            // address, which a video server does not use.
            HdrInfoData ICatalogInfo.GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac)
            {
                // Drops baseCatalogName, isSec and mac and forwards the other arguments to the
                // public GetHdrInfo.
                return GetHdrInfo(connection, dispCatalogName, catalogName, getSecureInfoData, camName);
            }

            NetworkMicInfoData ICatalogInfo.GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac)
            {
                // Forwards only the connection and secure info data; isSec and mac are dropped.
                return GetNetworkMicInfo(connection, getSecureInfoData);
            }

            /// <summary>HDR情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <param name="catalogName">カメラカタログファイル名(フルパス)</param>
            /// <returns>HDR情報取得結果</returns>
            public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string catalogName,GetSecureInfoData getSecureInfoData, string camName)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo()");

                // 引数チェック
                if (connection == null)
                {
                    // Checked before the try block, so this exception reaches the caller instead
                    // of being turned into a ConnectError result.
                    throw new System.ArgumentNullException("connection");
                }

                // Only WebException is converted to ConnectError; any other exception thrown
                // inside propagates to the caller.
                try
                {
                    //カメラ毎
                    Collection<HdrInfoItem> info = new Collection<HdrInfoItem>();
                    CameraInfo api_info;						//カメラカタログの情報
                    DeviceInfo device_info;						//デバイスカタログの情報
                    // One session per call, opened from the connection's settings and closed
                    // before a successful return.
                    LibVIAPILight viapi = new LibVIAPILight();
                    //情報取得
                    viapi.IPAddr = connection.HostName;
                    // The cast keeps the low 16 bits of the port, so 65537 would become 1.
                    viapi.Port = (ushort)connection.Port;
                    viapi.UserName = connection.UserId;
                    // The stored password is decoded to a plain string for the library session.
                    viapi.Password = FW.Common.SecureStringConverter.Decode(connection.Password);
                    // Open returning 0 is the only path that reads cameras; any other result is
                    // returned as ConnectError.
                    if (viapi.Open() == 0)
                    {
                        // Values reused across the loop; i_value, model_code and ptz_setting are
                        // overwritten for every camera that is added.
                        int Num_cam = 0;

                        //xml用
                        string i_value = "JPEG";
                        string model_code = "--";						//品番
                        string dev_name = "";							//デバイスカタログで設定したデバイス名
                        string ipaddr = "";								//デバイスカタログで設定したデバイスのIPアドレス
                        uint port = 0;										//デバイスカタログで設定したデバイスのポート
                        string user_name = "";							//デバイスカタログで設定したログインユーザー名
                        string password = "";							//デバイスカタログで設定したログインパスワード
                        // Stays at 1 unless a camera reports PTZ as 1; it is reset for each added
                        // camera below.
                        int ptz_setting = 1;	//カメラ毎のパンチルト制御（xmlにはなくSwitcherから追加されるもの）


                        // A count of zero or less means the loop does not run, and Success is
                        // returned with an empty collection.
                        Num_cam = viapi.GetNumCamera();		//カメラ数を取得
                        // The loop index is the camera's position in the library, and that
                        // position also sets the item number below.
                        for (uint i = 0; i < Num_cam; i++)
                        {
                            //初期化
                            dev_name = "";
                            ipaddr = "";
                            port = 0;
                            user_name = "";
                            password = "";

                            // A camera whose info comes back null is skipped without adding an
                            // item.
                            api_info = viapi.GetCameraInfo(i);		//カメラカタログを取得
                            if (api_info != null)
                            {
                                device_info = viapi.GetDeviceInfo(i);	//カメラカタログのデバイスIDと同じの情報をデバイスカタログから取得
                                // A camera is added only when its device info exists and has the
                                // same DeviceID; otherwise it is skipped.
                                if (device_info != null && api_info.DeviceID == device_info.DeviceID)
                                {
                                    dev_name = device_info.DeviceName;
                                    ipaddr = device_info.IPA;
                                    port = device_info.Port;
                                    user_name = device_info.UserID;
                                    password = device_info.Password;

                                    //取得できているのでカメラをxmlに登録する
                                    switch (api_info.Format)
                                    {
                                        // Format code 0 maps to JPEG, 4 to MPEG4 and 5 to H264;
                                        // every other code falls back to JPEG.
                                        case 0:
                                            i_value = "JPEG";
                                            break;
                                        case 4:
                                            i_value = "MPEG4";
                                            break;
                                        case 5:
                                            i_value = "H264";
                                            break;
                                        default:
                                            i_value = "JPEG";
                                            break;
                                    }
                                    // The model code starts as the device name from the device
                                    // catalogue, so the "--" default never reaches an added item.
                                    model_code = dev_name;
                                    // PTZ value 1 gives the setting 2; any other PTZ value gives
                                    // 1.
                                    if (api_info.PTZ == 1)
                                    {
                                        ptz_setting = 2;	//品番と一致しないものはswitcherで設定した値をいれる
                                    }
                                    else
                                    {
                                        ptz_setting = 1;	//品番と一致しないものはswitcherで設定した値をいれる
                                    }

                                    //GXE500の場合はチャンネルをつかう
                                    if (model_code.IndexOf("GXE500") != -1
                                    || model_code.IndexOf("NT304") != -1
                                    || model_code.IndexOf("NT314") != -1
                                    || model_code.IndexOf("GXE100") != -1)
                                    {
                                        model_code += "-";
                                        // Channel 0 is written as 1; for example, a matching name
                                        // on channel 0 becomes name plus "-1", and on channel 3
                                        // becomes name plus "-3".
                                        if (api_info.Ch == 0)
                                        {
                                            model_code += "1";
                                        }
                                        else
                                        {
                                            model_code += api_info.Ch.ToString();
                                        }
                                    }

                                    // The item number is the library position plus one, so skipped
                                    // cameras leave gaps; if position 2 is skipped, the items are
                                    // numbered 1, 2 and 4.
                                    HdrInfoItem item = new HdrInfoItem((short)(i+1)
                                                              ,  api_info.Framerate.ToString()
                                                              , i_value
                                                              , ptz_setting.ToString()
                                                              , api_info.CameraName
                                                              , model_code
                                                              , ipaddr
                                                              , port.ToString()
                                                              , user_name
                                                              , password
                                                              ,"32"
                                                              ,"40"
                                                              ,api_info.CameraID
                                                              );


                                    // Each camera that passes both null checks and the DeviceID
                                    // match adds exactly one item.
                                    info.Add(item);

                                    //カメラを登録できる最大数
                                    if (info.Count >= 128)
                                    {
                                        // Leaving the loop here stops reading at 128 items, even
                                        // if the library reports more cameras.
                                        break;
                                    }
                                }
                            }
                        }

                        // Closing and disposing happen only on this successful-open branch, before
                        // Success is returned.
                        viapi.Close();	//情報取得終わり
                        viapi.Dispose();
                        viapi = null;
                    }
                    else
                    {
                        APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() Open failed");
                        // A failed open is reported as ConnectError with no collection, which
                        // matches the WebException case below.
                        return new HdrInfoData(CatalogInfoCallCgiResult.ConnectError, null);
                    }

                    // Success can carry an empty collection when no camera passed the checks.
                    return new HdrInfoData(CatalogInfoCallCgiResult.Success, info);
                }
                catch (System.Net.WebException ex)
                {
                    // A WebException from the library session becomes ConnectError with a null
                    // collection.
                    APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetHdrInfo() ★WebException ex=" + ex.Message);
                    return new HdrInfoData(CatalogInfoCallCgiResult.ConnectError, null);
                }
            }//End of method GetHdrInfo

            /// <summary>サマー情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <returns>サマー情報取得結果</returns>
            public SummerInfoData GetSummerInfo(HttpConnection connection)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo()");

                // 引数チェック
                if (connection == null)
                {
                    // Thrown before the try block, so the caller sees the exception rather than an
                    // error result.
                    throw new System.ArgumentNullException("connection");
                }

                try
                {
                    //カメラ毎
                    SummerInfoItem info = new SummerInfoItem();
                    // The session is created per call and is closed before the server info is
                    // parsed.
                    LibVIAPILight viapi = new LibVIAPILight();

                    //情報取得
                    viapi.IPAddr = connection.HostName;
                    viapi.Port = (ushort)connection.Port;
                    viapi.UserName = connection.UserId;
                    viapi.Password = FW.Common.SecureStringConverter.Decode(connection.Password);
                    // If the open fails, no error is reported; the method falls through to Success
                    // with a default SummerInfoItem.
                    if (viapi.Open() == 0)
                    {
                        // サーバ情報取得
                        ServerInfo retServerInfo = viapi.GetServerInfo();

                        // The session is released before parsing, so a parse failure below does
                        // not leave it open.
                        viapi.Close();	//情報取得終わり
                        viapi.Dispose();
                        viapi = null;

                        // A null server info also leaves the default SummerInfoItem in place under
                        // a Success result.
                        if (retServerInfo != null)
                        {
                            // The TimeZone text is split on ';'; for "abc;9", the hour is 9 and
                            // the string is "abc". Text without ';' makes tmpAry[1] throw
                            // IndexOutOfRangeException, which the WebException handler does not
                            // catch.
                            string[] tmpAry = retServerInfo.TimeZone.Split(';');
                            // int.Parse uses the current culture and throws FormatException on
                            // text that is not a number; this is not caught here either.
                            int tmp_hour = int.Parse(tmpAry[1]);
                            string tmp_sWinter = tmpAry[0];

                            //情報作成
                            info = new SummerInfoItem(tmp_hour, tmp_sWinter);
                        }
                    }

                    // Success is returned whether the info was parsed or left at its default, so
                    // callers cannot tell the two apart from this result.
                    return new SummerInfoData(CatalogInfoCallCgiResult.Success, info);
                }
                catch (System.Net.WebException ex)
                {
                    APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetSummerInfo() ★WebException ex=" + ex.Message);
                    // Only a WebException is turned into ConnectError, with a null item.
                    return new SummerInfoData(CatalogInfoCallCgiResult.ConnectError, null);
                }
            }//End of method GetSummerInfo

            /// <summary>端末情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <returns>端末情報取得結果</returns>
            public TerminalInfoData GetTerminalInfo(HttpConnection connection)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetTerminalInfo()");

                // 引数チェック
                if (connection == null)
                {
                    throw new System.ArgumentNullException("connection");
                }

                // No device is contacted; every non-null connection gets Success with no terminal
                // data.
                return new TerminalInfoData(CatalogInfoCallCgiResult.Success, null);

            }//End of method GetTerminalInfo
            #endregion

            #region メソッド

            /// <summary>ノード情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <returns>ノード情報取得結果</returns>
            public ServerNodeInfoData GetNodeInfo(HttpConnection connection)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNodeInfo()");

                // 引数チェック
                if (connection == null)
                {
                    throw new System.ArgumentNullException("connection");
                }

                // Answers Success with no node data, an empty string and 0, without using the
                // connection beyond the null check.
                return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success, null,"",0);

            }//End of method GetNodeInfo

            /// <summary>ネットワークマイク情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <param name="getSecureInfoData">秘匿情報取得データ</param>
            /// <returns>ネットワークマイク情報取得結果</returns>
            public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetNetworkMicInfo()");

                // 引数チェック
                if (connection == null)
                {
                    throw new System.ArgumentNullException("connection");
                }

                // Ignores getSecureInfoData and returns Success with no microphone data for every
                // non-null connection.
                return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);

            }//End of method GetNetworkMicInfo

            /// <summary>フェイルオーバー情報取得</summary>
            /// <param name="connection">HTTPコネクション</param>
            /// <returns>フェイルオーバー情報取得結果</returns>
            public FailOverInfoData GetFailOverInfo(HttpConnection connection)
            {
                //ログ
                APLog.Print("VI", APLog.LogLevel.Debug, "CatalogInfoComponent.GetFailOverInfo()");

                // 引数チェック
                if (connection == null)
                {
                    throw new System.ArgumentNullException("connection");
                }

                // Returns Success with no failover data without contacting the server.
                return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
            }//End of method GetFailOverInfo

            #endregion
        }
    }
}

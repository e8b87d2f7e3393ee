/*
 * Keeps fish-eye crop settings per camera ID in memory, and saves them to and loads them from the
 * current user's registry. One lazily created instance holds a live dictionary, a playback
 * dictionary and a 3D playback dictionary, plus four control values. SetCropPos and GetCropPos
 * copy entries into and out of the live and playback dictionaries, and CheckNumber caps each of
 * those at 256 entries by evicting the oldest SaveTime; the 3D dictionary is neither capped nor
 * saved. SetRegistry turns each entry into an underscore-separated string value named by its
 * camera ID, and GetRegistry parses those strings back through SplitData, so JoinData and
 * SplitData must agree on the layout. The dictionaries start empty, so lookups return null until
 * GetRegistry or SetCropPos fills them.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 魚眼の切り出し座標を制御する
    /// </summary>
    public class FishEyeCropPosManager
    {
        #region 定数定義

        /// <summary>
        /// ログタグ
        /// </summary>
        private const string LOG_TAG = "FishEyeCropPosManager";

        /// <summary>
        /// レジストリ格納先
        /// </summary>
        private const string SOFTWARE_PASS_32BIT = "SOFTWARE";
        /// <summary>
        /// Used on 64-bit Windows. The constructor picks this prefix or the 32-bit one once, and it
        /// is joined directly in front of every storage path opened under the current user hive.
        /// </summary>
        private const string SOFTWARE_PASS_64BIT = @"SOFTWARE\Wow6432Node";

        /// <summary>
        /// キーネーム
        /// </summary>
        private const string FISHEYE_CONTROL_DISPLAY = "FishEyeControlDisplay";
        /// <summary>
        /// These control values share the live key with the crop entries; GetRegistryCommon skips
        /// them because their names do not parse as integers.
        /// </summary>
        private const string FISHEYE_CONTROL_X = "FishEyeControl_X";
        private const string FISHEYE_CONTROL_Y = "FishEyeControl_Y";
        private const string FISHEYE_CONTROL_SIZE = "FishEyeControl_SIZE";

        /// <summary>
        /// 再生状態
        /// </summary>
        private const string PLAY_STATE = "PlayState";

        /// <summary>
        /// レジストリの最大数
        /// </summary>
        private const int MAX_NUMBER = 256;

        /// <summary>
        /// 日時フォーマット
        /// </summary>
        private const string DATETIME_FORMAT = "yyyyMMddHHmmss";

        #endregion

        #region メンバ

        /// <summary>
        /// Shared instance, created on the first read of Instance.
        /// </summary>
        private static FishEyeCropPosManager instance = null;

        /// <summary>
        /// 制御表示
        /// </summary>
        /// <remarks>
        /// (0:-、1:表示)
        /// </remarks>
        private int _fishEyeControlDisplay = 0;
        /// <summary>
        /// A value of 1 makes SetRegistryFishEyeControl also save X, Y and size; with any other
        /// value, only this flag is saved.
        /// </summary>
        public int FishEyeControlDisplay
        {
            set { _fishEyeControlDisplay = value; }
            get { return _fishEyeControlDisplay; }
        }

        /// <summary>
        /// 制御中心座標X
        /// </summary>
        private int _fishEyeControlX = 0;
        public int FishEyeControlX
        {
            set { _fishEyeControlX = value; }
            get { return _fishEyeControlX; }
        }

        /// <summary>
        /// 制御中心座標Y
        /// </summary>
        private int _fishEyeControlY = 0;
        public int FishEyeControlY
        {
            set { _fishEyeControlY = value; }
            get { return _fishEyeControlY; }
        }

        /// <summary>
        /// 制御サイズ
        /// </summary>
        private int _fishEyeControlSize = 0;
        public int FishEyeControlSize
        {
            set { _fishEyeControlSize = value; }
            get { return _fishEyeControlSize; }
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// レジストリ情報保存パス
        /// </summary>
        private string MPRD_INFO_USE_PASS = RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\FishEyeCropPos", @"\i-PRO\ASM300\FishEyeCropPos");
        /// <summary>
        /// Playback entries are saved at this path, while live entries and the control values go to
        /// MPRD_INFO_USE_PASS. RegistryMove.FileMoveInstallPass resolves both paths once per
        /// instance from the two candidate paths given.
        /// </summary>
        private string MPRD_INFO_USE_PASS_BACKUP = RegistryMove.FileMoveInstallPass(@"\Lorvolin\ASM300\FishEyeCropPos\Backup", @"\i-PRO\ASM300\FishEyeCropPos\Backup");

        /// <summary>
        /// 切出情報リスト（ライブ用）
        /// </summary>
        private Dictionary<int, FishEyeCropPosData> _dicCropPosListLive = new Dictionary<int, FishEyeCropPosData>();

        /// <summary>
        /// 切出情報リスト（再生用）
        /// </summary>
        private Dictionary<int, FishEyeCropPosData> _dicCropPosListPlay = new Dictionary<int, FishEyeCropPosData>();

        /// <summary>
        /// 切出情報リスト（3d再生用）
        /// </summary>
        private Dictionary<int, FishEyeCropPosDataFor3d> _dicCropPosListPlayFor3d = new Dictionary<int, FishEyeCropPosDataFor3d>();

        /// <summary>
        /// レジストリパス
        /// </summary>
        private string _SoftwarePass = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private FishEyeCropPosManager()
        {
            //64bitOs確認
            if (Check64bitOs() == true)
            {
                // Every registry call in this class puts this prefix directly in front of the
                // storage path.
                this._SoftwarePass = FishEyeCropPosManager.SOFTWARE_PASS_64BIT;
            }
            else
            {
                this._SoftwarePass = FishEyeCropPosManager.SOFTWARE_PASS_32BIT;
            }
        }

        #endregion

        #region パブリックメソッド

        #region 初期化

        /// <summary>
        /// 初期化時に本クラスオブジェクトを返す
        /// </summary>
        public static FishEyeCropPosManager Instance
        {
            get
            {
                // After the first access, every later read returns the same object, so all callers
                // share one set of dictionaries and control values.
                if (instance == null)
                {
                    instance = new FishEyeCropPosManager();
                }
                return instance;
            }
        }

        #endregion

        #region レジストリ操作

        /// <summary>
        /// レジストリから取り出す
        /// </summary>
        public void GetRegistry()
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistry()");

            // ライブ データリスト取得
            GetRegistryCommon(_dicCropPosListLive, this.MPRD_INFO_USE_PASS);

            // 再生 データリスト取得
            GetRegistryCommon(_dicCropPosListPlay, this.MPRD_INFO_USE_PASS_BACKUP);

            // Control values are read from the live key. Names missing there leave the current
            // in-memory values unchanged.
            GetRegistryFishEyeControl(this.MPRD_INFO_USE_PASS);
        }

        /// <summary>
        /// レジストリ情報を登録
        /// </summary>
        public void SetRegistry()
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistry()");
            try
            {
                // SetRegistryCommon only adds or overwrites values, so the live key is removed
                // first. Without this, entries no longer in the live dictionary, such as ones
                // CheckNumber evicted, would come back on the next GetRegistry. A missing key or
                // any other failure is ignored.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(this._SoftwarePass + MPRD_INFO_USE_PASS);
            }
            catch
            {
            }

            // ライブ データリスト登録
            SetRegistryCommon(_dicCropPosListLive, this.MPRD_INFO_USE_PASS);

            // 再生 データリスト登録
            SetRegistryCommon(_dicCropPosListPlay, this.MPRD_INFO_USE_PASS_BACKUP);

            // This runs after the delete, so when FishEyeControlDisplay is not 1, the X, Y and
            // size values are absent from the key. A later GetRegistry then keeps whatever values
            // are already in memory.
            SetRegistryFishEyeControl(this.MPRD_INFO_USE_PASS);
        }

        /// <summary>
        /// Removes the saved live entries and control values but leaves the in-memory dictionaries
        /// and fields as they are. Failures, including a missing key, are swallowed.
        /// </summary>
        public void DeleteRegistry()
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "DeleteRegistry()");
            try
            {
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(this._SoftwarePass + MPRD_INFO_USE_PASS);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 切出座標登録
        /// </summary>
        /// <param name="playState">再生状態</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="data">切出情報</param>
        public void SetCropPos(int playState, int cameraId, FishEyeCropPosData data)
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() state=" + playState + ", id=" + cameraId);
            // This is logging only. Type 0 logs as fish-eye, 1 as single PTZ, 2 as quad PTZ and 4
            // as double panorama; any other type logs nothing but is still stored.
            if (data.Type == 0)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 魚眼");
            }
            else if (data.Type == 1)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 1画PTZ cropNo=1, xyz=(" + data.X1[0] + ", " + data.Y1[0] + ", " + data.Z1[0] + ")");
            }
            else if (data.Type == 2)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 4画PTZ cropNo=1, xyz=(" + data.X4[0] + ", " + data.Y4[0] + ", " + data.Z4[0] + ")");
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 4画PTZ cropNo=2, xyz=(" + data.X4[1] + ", " + data.Y4[1] + ", " + data.Z4[1] + ")");
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 4画PTZ cropNo=3, xyz=(" + data.X4[2] + ", " + data.Y4[2] + ", " + data.Z4[2] + ")");
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 4画PTZ cropNo=4, xyz=(" + data.X4[3] + ", " + data.Y4[3] + ", " + data.Z4[3] + ")");
            }
            else if (data.Type == 4)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() ダブルパノラマ dp=(" + data.DP + ")");
            }

            // ライブ状態
            if (playState == 0)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() ライブ状態");
                // playState 0 means live, and any other value means playback. A live update also
                // overwrites the playback copy, so playback for this camera starts from the latest
                // live crop.
                SetCommon(_dicCropPosListLive, cameraId, data);
                SetCommon(_dicCropPosListPlay, cameraId, data);
            }
            // 再生時
            else
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetCropPos() 再生状態");
                // Playback changes stay in the playback dictionary and never reach the live one.
                SetCommon(_dicCropPosListPlay, cameraId, data);
            }
        }

        /// <summary>
        /// 切出座標登録(3d再生用)
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        public void SetCropPosFor3d(int cameraId, double horizontalTransform, double verticalTransform, double horizontalTransformWall, double verticalTransformWall, double fieldOfView, int viewMode, int cameraModel, int cameraMountingPosition)
        {
            // A fresh object is built from the arguments, so each call replaces the camera's
            // previous 3D entry as a whole. These entries are neither trimmed by CheckNumber nor
            // written to the registry.
            FishEyeCropPosDataFor3d fishEyeCropPosDataFor3d = new FishEyeCropPosDataFor3d();
            fishEyeCropPosDataFor3d.HorizontalTransform = horizontalTransform;
            fishEyeCropPosDataFor3d.VerticalTransform = verticalTransform;
            fishEyeCropPosDataFor3d.HorizontalTransformWall = horizontalTransformWall;
            fishEyeCropPosDataFor3d.VerticalTransformWall = verticalTransformWall;
            fishEyeCropPosDataFor3d.FieldOfView = fieldOfView;
            fishEyeCropPosDataFor3d.ViewMode = viewMode;
            fishEyeCropPosDataFor3d.CameraModel = cameraModel;
            fishEyeCropPosDataFor3d.CameraMountingPosition = cameraMountingPosition;

            // Remove followed by Add gives replace semantics; Add alone would throw for an
            // existing camera ID.
            if (_dicCropPosListPlayFor3d.ContainsKey(cameraId))
            {
                _dicCropPosListPlayFor3d.Remove(cameraId);
            }

            _dicCropPosListPlayFor3d.Add(cameraId, fishEyeCropPosDataFor3d);
        }

        /// <summary>
        /// 切出座標取得
        /// </summary>
        /// <param name="playState">再生状態</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>切出情報</returns>
        public FishEyeCropPosData GetCropPos(int playState, int cameraId)
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() state=" + playState + ", id=" + cameraId);
            // Stays null when no consulted dictionary holds the camera.
            FishEyeCropPosData data = null;
            // ライブ状態
            if (playState == 0)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() ライブ状態");
                data = GetCommon(_dicCropPosListLive, cameraId);
                if (data != null)
                {
                    // playState on the returned copy records which dictionary supplied it: 0 for
                    // live, 1 for playback.
                    data.playState = 0;
                }
            }
            // 再生時
            else
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 再生状態");
                data = GetCommon(_dicCropPosListPlay, cameraId);
                if (data != null)
                {
                    data.playState = 1;
                }

                // A camera with no playback entry falls back to its live entry, which is then
                // marked 0 even though playback was requested. If neither dictionary has the
                // camera, null is returned.
                if (data == null)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() ライブリストから取得");
                    data = GetCommon(_dicCropPosListLive, cameraId);
                    if (data != null)
                    {
                        data.playState = 0;
                    }
                }
            }

            // Uses the same type-based logging as SetCropPos, but only when an entry was found.
            if (data != null)
            {
                if (data.Type == 0)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 魚眼");
                }
                else if (data.Type == 1)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 1画PTZ cropNo=1, xyz=(" + data.X1[0] + ", " + data.Y1[0] + ", " + data.Z1[0] + ")");
                }
                else if (data.Type == 2)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 4画PTZ cropNo=1, xyz=(" + data.X4[0] + ", " + data.Y4[0] + ", " + data.Z4[0] + ")");
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 4画PTZ cropNo=2, xyz=(" + data.X4[1] + ", " + data.Y4[1] + ", " + data.Z4[1] + ")");
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 4画PTZ cropNo=3, xyz=(" + data.X4[2] + ", " + data.Y4[2] + ", " + data.Z4[2] + ")");
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() 4画PTZ cropNo=4, xyz=(" + data.X4[3] + ", " + data.Y4[3] + ", " + data.Z4[3] + ")");
                }
                else if (data.Type == 4)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCropPos() ダブルパノラマ dp=(" + data.DP + ")");
                }
            }
            return data;

        }

        /// <summary>
        /// 切出座標取得(3d再生用)
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <returns>切出情報</returns>
        public FishEyeCropPosDataFor3d GetCropPosFor3d(int cameraId)
        {
            FishEyeCropPosDataFor3d fishEyeCropPosDataFor3d = null;
            // Returns the stored object itself rather than a copy, so changes made by the caller
            // alter the saved 3D entry; the result is null when the camera has no entry.
            if(_dicCropPosListPlayFor3d.ContainsKey(cameraId))
            {
                fishEyeCropPosDataFor3d = _dicCropPosListPlayFor3d[cameraId];
            }
            return fishEyeCropPosDataFor3d;
        }

        /// <summary>
        /// 再生リストをクリア
        /// </summary>
        public void DleteCropPosListPlay()
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "DleteCropPosListPlay()");
            // Only the in-memory playback and 3D entries are cleared; the registry and the live
            // dictionary are not touched. Afterwards, playback lookups in GetCropPos fall back to
            // live entries.
            _dicCropPosListPlay.Clear();
            _dicCropPosListPlayFor3d.Clear();
        }

        #endregion

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 64bitOsの確認
        /// </summary>
        /// <returns>64bitOs　true/32bitOs　false</returns>
        private bool Check64bitOs()
        {
            // Reads the machine-level PROCESSOR_ARCHITECTURE variable. A missing value or x86
            // counts as 32-bit, any other value such as AMD64 counts as 64-bit, and non-NT
            // platforms always count as 32-bit.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                string cputype = Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE", EnvironmentVariableTarget.Machine);
                if (cputype == null || cputype == @"x86")
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// レジストリのデータを分割
        /// </summary>
        /// <param name="data">レジストリのデータ</param>
        /// <returns>切出情報</returns>
        private FishEyeCropPosData SplitData(string data)
        {
            FishEyeCropPosData keepData = new FishEyeCropPosData();
            try
            {
                // Field 0 is the save time and field 1 is the type; the total field count decides
                // which coordinate layout applies below.
                string[] str = data.Split(new char[] { '_' });
                keepData.SaveTime = DateTime.ParseExact(str[0], DATETIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
                keepData.Type = Int32.Parse(str[1]);

                // 14 fields (time, type and four x/y/z triples) is the layout without a single-PTZ
                // triple or DP. The single-PTZ slot is filled from the first quad slot, and DP
                // keeps its default.
                if (str.Length == (1 + 1 + (4 * 3)))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        keepData.X4[i] = Double.Parse(str[i * 3 + 2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        keepData.Y4[i] = Double.Parse(str[i * 3 + 3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        keepData.Z4[i] = Double.Parse(str[i * 3 + 4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    keepData.X1[0] = keepData.X4[0];
                    keepData.Y1[0] = keepData.Y4[0];
                    keepData.Z1[0] = keepData.Z4[0];
                }
                else if (str.Length == (1 + 1 + (1 * 3) + (4 * 3) + 1))
                {
                    // 18 fields is the layout JoinData writes. Fields 2 to 4 hold the single-PTZ
                    // triple and fields 5 to 16 the quad triples: slot i uses 3i+5 to 3i+7, so
                    // slot 3 uses 14 to 16. Field 17 holds DP.
                    keepData.X1[0] = Double.Parse(str[2], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    keepData.Y1[0] = Double.Parse(str[3], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    keepData.Z1[0] = Double.Parse(str[4], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    for (int i = 0; i < 4; i++)
                    {
                        keepData.X4[i] = Double.Parse(str[i * 3 + 5], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        keepData.Y4[i] = Double.Parse(str[i * 3 + 6], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        keepData.Z4[i] = Double.Parse(str[i * 3 + 7], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    keepData.DP = Double.Parse(str[17], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    // Any other field count is rejected, and GetRegistryCommon drops the value.
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SplitData() 切り出し座標数NG");
                    keepData = null;
                }
            }
            catch (System.Exception ex)
            {
                // A null value, a bad date or an unparsable number also yields null rather than a
                // partially filled entry.
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SplitData() 切り出しデータNG ex=" + ex.ToString());
                keepData = null;
            }
            return keepData;
        }

        /// <summary>
        /// レジストリの値をセット
        /// </summary>
        /// <param name="info">切出情報</param>
        /// <returns>文字列</returns>
        private string JoinData(FishEyeCropPosData info)
        {
            string retStr = "";
            // Always writes the 18-field layout: time, type, 3 single-PTZ fields, 12 quad fields
            // and DP. X and Y keep 15 decimals, but Z is rounded to one decimal, so a Z of 2.46
            // reads back as 2.5.
            retStr = string.Format("{0}_{1}", info.SaveTime.ToString(DATETIME_FORMAT), info.Type);
            retStr += string.Format("_{0}_{1}_{2}", info.X1[0].ToString("F15", System.Globalization.CultureInfo.InvariantCulture), info.Y1[0].ToString("F15", System.Globalization.CultureInfo.InvariantCulture), info.Z1[0].ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
            for (int i = 0; i < 4; i++)
            {
                retStr += string.Format("_{0}_{1}_{2}", info.X4[i].ToString("F15", System.Globalization.CultureInfo.InvariantCulture), info.Y4[i].ToString("F15", System.Globalization.CultureInfo.InvariantCulture), info.Z4[i].ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
            }
            // Numbers are formatted with the invariant culture, the same culture SplitData
            // parses with.
            retStr += string.Format("_{0}", info.DP.ToString("F15", System.Globalization.CultureInfo.InvariantCulture));

            return retStr;
        }

        /// <summary>
        /// 世代数チェック
        /// </summary>
        /// <param name="list">データリスト</param>
        private void CheckNumber(Dictionary<int, FishEyeCropPosData> list)
        {
            // Counts how many entries are over the cap; at or under 256, nothing is removed.
            int excessCount = list.Count - MAX_NUMBER;
            if (excessCount > 0)
            {
                // Sorting a copy by SaveTime, oldest first, makes the first excessCount keys the
                // ones removed. Entries with equal SaveTime are removed in no fixed order.
                List<KeyValuePair<int, FishEyeCropPosData>> KeyValueList = new List<KeyValuePair<int, FishEyeCropPosData>>(list);
                KeyValueList.Sort(delegate(KeyValuePair<int, FishEyeCropPosData> kvp1, KeyValuePair<int, FishEyeCropPosData> kvp2)
                {
                    return kvp1.Value.SaveTime.CompareTo(kvp2.Value.SaveTime);
                });

                for (int i = 0; i < excessCount; i++)
                {
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "CheckNumber() × id=" + KeyValueList[i].Key + ", time=" + KeyValueList[i].Value.SaveTime);
                    list.Remove(KeyValueList[i].Key);
                }
            }
        }

        /// <summary>
        /// レジストリから取出し---共通
        /// </summary>
        /// <param name="list">データリスト</param>
        /// <param name="getType">取出しリストタイプ</param>
        private void GetRegistryCommon(Dictionary<int, FishEyeCropPosData> list, string getType)
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryCommon() type=" + getType);
            Microsoft.Win32.RegistryKey regkey = null;
            try
            {
                // 今回使うサブキーを開く
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this._SoftwarePass + getType, false);
                // The list is cleared only after OpenSubKey returns. If the key does not exist,
                // OpenSubKey returns null, the next line throws, and the caught exception leaves
                // the list empty.
                list.Clear();
                // 値を取得
                foreach (string name in regkey.GetValueNames())
                {
                    int key = 0;
                    // Only integer value names become camera IDs, which skips the control values
                    // stored in the same key. When two names parse to the same ID, such as 1 and
                    // 01, whichever is listed first is kept.
                    if (Int32.TryParse(name, out key) && (list.ContainsKey(key) == false))
                    {
                        // If a value is not a string, this cast throws; the loop ends with the
                        // entries read so far, and CheckNumber is skipped.
                        string setValue = (string)regkey.GetValue(name);
                        APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryCommon() data=" + setValue);
                        FishEyeCropPosData data = SplitData(setValue);
                        if (data != null)
                        {
                            list.Add(key, data);
                        }
                    }
                }
                // Trims a registry holding more than 256 entries down to the newest 256.
                CheckNumber(list);
            }
            catch (System.Exception ex)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryCommon() ★ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                {
                    // Closing in finally releases the key on every path that opened one.
                    regkey.Close();
                }
            }
        }

        /// <summary>
        /// 魚眼制御情報の取出し
        /// </summary>
        /// <param name="getType">取出しリストタイプ</param>
        private void GetRegistryFishEyeControl(string getType)
        {
            Microsoft.Win32.RegistryKey regkey = null;
            try
            {
                // 今回使うサブキーを開く
                regkey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(this._SoftwarePass + getType, false);
                // 値を取得
                foreach (string name in regkey.GetValueNames())
                {
                    // Each known name is cast to int, matching the DWord kind
                    // SetRegistryFishEyeControl writes. A value of another kind throws and stops
                    // the reading of the remaining names.
                    if (name == FISHEYE_CONTROL_DISPLAY)
                    {
                        _fishEyeControlDisplay = (int)regkey.GetValue(name);
                        APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryFishEyeControl() _fishEyeControlDisplay=" + _fishEyeControlDisplay);
                    }
                    else if (name == FISHEYE_CONTROL_X)
                    {
                        _fishEyeControlX = (int)regkey.GetValue(name);
                        APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryFishEyeControl() _fishEyeControlX=" + _fishEyeControlX);
                    }
                    else if (name == FISHEYE_CONTROL_Y)
                    {
                        _fishEyeControlY = (int)regkey.GetValue(name);
                        APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryFishEyeControl() _fishEyeControlY=" + _fishEyeControlY);
                    }
                    else if (name == FISHEYE_CONTROL_SIZE)
                    {
                        _fishEyeControlSize = (int)regkey.GetValue(name);
                        APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryFishEyeControl() _fishEyeControlSize=" + _fishEyeControlSize);
                    }
                }
            }
            catch (System.Exception ex)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetRegistryFishEyeControl() ★ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                {
                    regkey.Close();
                }
            }

        }

        /// <summary>
        /// レジストリにサブキーを作成して保存---共通
        /// </summary>
        /// <param name="list">データリスト</param>
        /// <param name="setType">格納するリストタイプ</param>
        private void SetRegistryCommon(Dictionary<int, FishEyeCropPosData> list, string setType)
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryCommon() type=" + setType);
            Microsoft.Win32.RegistryKey regkey = null;
            try
            {
                // サブキーを作成
                regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this._SoftwarePass + setType);
                // キーを作成し、値を格納
                foreach (KeyValuePair<int, FishEyeCropPosData> pair in list)
                {
                    // CreateSubKey opens the key or creates it, including missing parents. Each
                    // entry becomes a string value named by its camera ID in decimal and
                    // overwrites a value of the same name; values for IDs no longer in the list
                    // stay in place.
                    string setValue = JoinData(pair.Value);
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryCommon() data=" + setValue);
                    regkey.SetValue(pair.Key.ToString(), setValue, Microsoft.Win32.RegistryValueKind.String);
                }
            }
            catch (System.Exception ex)
            {
                // If a write fails part way through, the values already written remain; nothing is
                // rolled back.
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryCommon() ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                {
                    regkey.Close();
                }
            }
        }

        /// <summary>
        /// レジストリにサブキーを作成して保存---魚眼制御情報
        /// </summary>
        /// <param name="setType">格納するリストタイプ</param>
        private void SetRegistryFishEyeControl(string setType)
        {
            APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl()");
            Microsoft.Win32.RegistryKey regkey = null;
            try
            {
                // サブキーを作成
                regkey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(this._SoftwarePass + setType);

                // Display is written on every call, but X, Y and size only when it is 1. All are
                // DWord values, which GetRegistryFishEyeControl reads back with an int cast.
                regkey.SetValue(FISHEYE_CONTROL_DISPLAY, _fishEyeControlDisplay, Microsoft.Win32.RegistryValueKind.DWord);
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl() _fishEyeControlDisplay=" + _fishEyeControlDisplay);
                if (_fishEyeControlDisplay == 1)
                {
                    regkey.SetValue(FISHEYE_CONTROL_X, _fishEyeControlX, Microsoft.Win32.RegistryValueKind.DWord);
                    regkey.SetValue(FISHEYE_CONTROL_Y, _fishEyeControlY, Microsoft.Win32.RegistryValueKind.DWord);
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl() _fishEyeControlX=" + _fishEyeControlX);
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl() _fishEyeControlY=" + _fishEyeControlY);

                    regkey.SetValue(FISHEYE_CONTROL_SIZE, _fishEyeControlSize, Microsoft.Win32.RegistryValueKind.DWord);
                    APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl() _fishEyeControlSize=" + _fishEyeControlSize);
                }
            }
            catch (System.Exception ex)
            {
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "SetRegistryFishEyeControl() ex=" + ex.ToString());
            }
            finally
            {
                if (regkey != null)
                {
                    regkey.Close();
                }
            }
        }

        /// <summary>
        /// ライブ・再生登録---共通
        /// </summary>
        /// <param name="list">使うリスト</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="data">取出情報</param>
        private void SetCommon(Dictionary<int, FishEyeCropPosData> list, int cameraId, FishEyeCropPosData data)
        {
            // Arrays are cloned so the caller can keep changing its own object without altering
            // the stored entry; playState is not copied.
            FishEyeCropPosData keepData = new FishEyeCropPosData();
            keepData.SaveTime = data.SaveTime;
            keepData.Type = data.Type;
            keepData.X1 = (double[])data.X1.Clone();
            keepData.Y1 = (double[])data.Y1.Clone();
            keepData.Z1 = (double[])data.Z1.Clone();
            keepData.X4 = (double[])data.X4.Clone();
            keepData.Y4 = (double[])data.Y4.Clone();
            keepData.Z4 = (double[])data.Z4.Clone();
            keepData.DP = data.DP;

            // Any existing entry for the camera is replaced rather than causing Add to throw.
            if (list.ContainsKey(cameraId))
            {
                list.Remove(cameraId);
            }
            list.Add(cameraId, keepData);

            // Trimming runs after the insert, so a new entry whose SaveTime is older than all 256
            // others is the one evicted.
            CheckNumber(list);
        }

        /// <summary>
        /// ライブ・再生取出し---共通
        /// </summary>
        /// <param name="list">使うリスト</param>
        /// <param name="cameraId">カメラID</param>
        /// <returns>取出しデータ</returns>
        private FishEyeCropPosData GetCommon(Dictionary<int, FishEyeCropPosData> list, int cameraId)
        {
            FishEyeCropPosData data = null;
            if (list.ContainsKey(cameraId))
            {
                // Builds a fresh copy with cloned arrays, so the caller's changes do not reach the
                // dictionary; playState is left for GetCropPos to set.
                data = new FishEyeCropPosData();
                data.SaveTime = list[cameraId].SaveTime;
                data.Type = list[cameraId].Type;
                data.X1 = (double[])list[cameraId].X1.Clone();
                data.Y1 = (double[])list[cameraId].Y1.Clone();
                data.Z1 = (double[])list[cameraId].Z1.Clone();
                data.X4 = (double[])list[cameraId].X4.Clone();
                data.Y4 = (double[])list[cameraId].Y4.Clone();
                data.Z4 = (double[])list[cameraId].Z4.Clone();
                data.DP = list[cameraId].DP;
            }
            else
            {
                // A missing camera yields null, which makes GetCropPos fall back to the live
                // dictionary during playback.
                APLog.Print(LOG_TAG, APLog.LogLevel.Debug, "GetCommon() データなし");
            }
            return data;
        }
        #endregion

    }
}

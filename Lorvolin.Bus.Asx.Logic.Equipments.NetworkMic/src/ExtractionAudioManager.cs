/*
 * Keeps sound-area extraction settings for each camera and camera group in memory and applies them
 * to a WebMediaActiveX player. The settings are loaded from the ASDB remote object when the
 * singleton is built, and RegExtractionAudioInfo writes them back. _exAudioInfo is keyed by camera
 * ID and then by group sequence ID. _selectedCamID and _selectedGrpID pick the entry that most
 * setters change, so GetExtractionSetting, reached through SetExtractionAudioPrevSettings or
 * ClearExtractionAudio, must first fill _selectedCamID and create that entry. Icon drags flow
 * through SetExtractionAudioPosFromVMDPos (position to angle), and SetVMDPosFromExtractionAudioPos
 * goes the other way. Static delegates tell listeners when voice clear, noise reduction or mic
 * volume change.
 */
namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
    using Lorvolin.Bus.Asx.FW.APLogLib;
    using Lorvolin.Bus.Asx.FW.Account;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.Equipments.Common;
    using Common = Lorvolin.Bus.Asx.FW.Common;

    /// <summary>
    /// 音エリア抽出機能の設定を管理する
    /// </summary>
    public class ExtractionAudioManager
    {
        # region [定数]
        //--------------------------------------------------------------------------- 
        // 定数 
        //--------------------------------------------------------------------------- 
        private readonly string ICON1_PASS;
        /// <summary>
        /// The second icon path, like the first, is built in the constructor from the assembly
        /// path, the icon directory and a file name taken from ConstantManager.
        /// </summary>
        private readonly string ICON2_PASS;
        private readonly int AUDIO_POS;
        /// <summary>
        /// The initializer value is always replaced by the configured value in the constructor.
        /// This range is passed as the last argument of every SetAudioExtractionAngle call, both
        /// when settings are applied and when an icon is dragged.
        /// </summary>
        private readonly int AUDIO_RANGE = 1;
        /// <summary>
        /// NONE, SINGLE and DOUBLE are the base output gains for zero, one or two enabled
        /// extraction areas. The offset from SetMicVolume is added to whichever base is chosen. The
        /// initializer of 6 on DOUBLE is overwritten by configuration in the constructor.
        /// </summary>
        private readonly int AUDIO_VOLUME_NONE;
        private readonly int AUDIO_VOLUME_SINGLE;
        private readonly int AUDIO_VOLUME_DOUBLE = 6;
        /// <summary>
        /// The constructor folds the configured value to exactly 0 or 1, so any nonzero setting
        /// becomes 1 before it is assigned to TouchPanelMode.
        /// </summary>
        private readonly int ICON_TOUCH = 1;

        /// <summary>
        /// These command names are passed to PermissionController.QueryCommand. A DB read or write
        /// is done only when that query returns a non-null CommandInfo with Success status.
        /// </summary>
        private const string COMMAND_TYPE_CAMERAINFO = "CameraInfo";
        private const string COMMAND_TYPE_NETWORK_MIC_NFO = "NetworkMicInfo";
        private const string COMMAND_TYPE_EXTRACTION_AUDIO_INFO = "ExtractionAudioInfo";

        /// <summary>
        /// Used as the VMD crop width and height and as the horizontal extent of an icon area in
        /// SetVMDPosFromExtractionAudioPos. The vertical extent there uses a literal 16 on each
        /// side, so changing this constant alone changes only the width.
        /// </summary>
        private const int ICON_SIZE = 32;
        #endregion

        #region プロパティ
        private static ExtractionAudioManager _instance;
        /// <summary>
        /// The instance is created on first access. Because the constructor runs
        /// ReadExtractionAudioInfo, that first access performs the permission queries and database
        /// reads.
        /// </summary>
        public static ExtractionAudioManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ExtractionAudioManager();
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Set only by GetExtractionSetting, to the camera ID of the player passed in.
        /// SetVoiceClear, SetNoiseReduction, ChgMicVolume, SetMicVolume and the default-position
        /// code all index _exAudioInfo with it.
        /// </summary>
        private int _selectedCamID = 0;
        /// <summary>
        /// Set through GroupSeqID. A value of 0 makes CheckEctractionAudioEnable skip the
        /// group-to-camera check.
        /// </summary>
        private int _selectedGrpID = 0;
        /// <summary>
        /// Distinct from the per-entry MicVolume. This value only selects the focus gain in
        /// SetExtractionAudioFromSettingData (0, 1 or 2; anything else gives 0), and it takes
        /// effect the next time that method runs.
        /// </summary>
        private int _micVolume = 0;
        /// <summary>
        /// Outer key is camera ID and inner key is group sequence ID. Entries hold the enable
        /// flags, angles, voice clear, noise reduction and volume level for that pair.
        /// </summary>
        private Dictionary<int, Dictionary<int, ExtractionAudioModel>> _exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
        /// <summary>
        /// Cameras that have a linked network mic, keyed by camera ID. It is replaced wholesale by
        /// the DB result, and only its keys are consulted.
        /// </summary>
        private Dictionary<int, NetworkMicModel> _targetCamList = new Dictionary<int, NetworkMicModel>();
        /// <summary>
        /// Maps a group sequence ID to the ID of a mic-linked camera in area 1 of that group, or to
        /// 0 when the group has none.
        /// </summary>
        private Dictionary<int, int> _targetGrpList = new Dictionary<int, int>();

        #region デリゲート
        public delegate void ChangedVoiceLevelDelegate(int level);
        /// <summary>
        /// The delegates are static, so every subscriber sees changes made through the singleton.
        /// Each is invoked only after the new value has been pushed to the player and, where
        /// applicable, stored.
        /// </summary>
        public static ChangedVoiceLevelDelegate ChangedVoiceLevel;
        public delegate void ChangeNoiseReductionDelegate(int level);
        public static ChangeNoiseReductionDelegate ChangeNoiseReduction;
        public delegate void ChangeMicVolumeDelegate(int level);
        /// <summary>
        /// Fired by both SetMicVolume and ChgMicVolume with the level argument they received. After
        /// ChgMicVolume, that argument can differ from the stored value.
        /// </summary>
        public static ChangeMicVolumeDelegate ChangeMicVolume;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Reads the configured paths and gains before loading data, so the log line below reports
        /// the configured values rather than the initializers.
        /// </summary>
        private ExtractionAudioManager()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ExtractionAudioManager()");
            ICON1_PASS = Common.ConstantManager.GetAssemblyPath() + Common.ConstantManager.Instance.GetAsString("IconBmpDir") + Common.ConstantManager.Instance.GetAsString("ExtractionAudioIcon1");
            ICON2_PASS = Common.ConstantManager.GetAssemblyPath() + Common.ConstantManager.Instance.GetAsString("IconBmpDir") + Common.ConstantManager.Instance.GetAsString("ExtractionAudioIcon2");
            AUDIO_POS = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioPos");
            AUDIO_RANGE = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioRange");
            AUDIO_VOLUME_NONE = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioVolumeNone");
            AUDIO_VOLUME_SINGLE = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioVolumeSingle");
            AUDIO_VOLUME_DOUBLE = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioVolumeDouble");
            ICON_TOUCH = Common.ConstantManager.Instance.GetAsInt("ExtractionAudioIconTouchPanel") == 0 ? 0 : 1;
            ReadExtractionAudioInfo();
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ExtractionAudioManager() AUDIO_POS = " + AUDIO_POS + ", AUDIO_RANGE = " + AUDIO_RANGE + ", AUDIO_VOLUME_SINGLE = " + AUDIO_VOLUME_SINGLE + ", AUDIO_VOLUME_DOUBLE = " + AUDIO_VOLUME_DOUBLE);
        }
        #endregion

        /// <summary> 
        /// グループ設定エリア選択SeqIDプロパティ
        /// <para>機能：プロパティ</para> 
        /// </summary>
        public int GroupSeqID
        {
            // Takes any value without validation. Set it before GetExtractionSetting runs, because
            // that lookup and every later write use the group selected at that moment.
            set { _selectedGrpID = value; }
            get { return _selectedGrpID; }
        }

        /// <summary> 
        /// 音エリア抽出音量プロパティ
        /// <para>機能：プロパティ</para> 
        /// </summary>
        public int MicVolume
        {
            set
            {
                // Only stores the value. The player is not touched until
                // SetExtractionAudioFromSettingData next reads it for the focus gain.
                _micVolume = value;
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "MicVolume set：" + _micVolume);
            }
            get
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "MicVolume get：" + _micVolume);
                return _micVolume;
            }
        }

        #region [表示]
        //--------------------------------------------------------------------------- 
        // 表示 
        //--------------------------------------------------------------------------- 
        /// <summary> 
        /// 音エリアモード設定(事前)
        /// <para>機能：音エリアモード設定する</para> 
        /// </summary>
        /// <param name="iAx">AcitiveXインスタンス</param> 
        public void SetExtractionAudioPrevSettings(IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioPrevSettings()");
            ExtractionAudioModel exA = new ExtractionAudioModel();
            // GetExtractionSetting also records the player's camera as the selected one and
            // inserts a default entry when none exists. The apply step that follows therefore
            // always has a stored entry to write into.
            exA = GetExtractionSetting(iAx);
            SetExtractionAudioFromSettingData(iAx, exA);
        }

        /// <summary> 
        /// 音エリア抽出モード設定
        /// <para>機能：音エリア抽出アイコン表示で使用する設定を行う</para> 
        /// </summary>
        /// <param name="mode">音エリアモード設定フラグ</param>
        /// <param name="iAx">アクティブX</param> 
        public void SetExtractionAudioMode(bool mode, IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioMode() : mode = " + mode);
            WebMediaActiveX webMediaAx = null;

            // Does nothing unless an entry exists for this camera and the selected group, so
            // GetExtractionSetting (for example through SetExtractionAudioPrevSettings) must have
            // run for this pair first.
            if (_exAudioInfo.ContainsKey(iAx.CameraId) && _exAudioInfo[iAx.CameraId].ContainsKey(_selectedGrpID))
            {
                iAx.ExtractionAudioIconMode = mode;


                if (mode)
                {
                    // Turning the mode on configures two VMD areas to carry the two extraction
                    // icons, loads icon images for areas 1 and 2, and then places the icons for
                    // the enabled areas at their stored angles.
                    iAx.SetVmdMovableArea();
                    webMediaAx = (WebMediaActiveX)iAx.AxHost;
                    webMediaAx.VmdEnable = 3;
                    webMediaAx.VMDAreaMax = 2;
                    webMediaAx.VMDAreaInfo = 4;
                    webMediaAx.VMDCropWidth = ICON_SIZE;
                    webMediaAx.VMDCropHeight = ICON_SIZE;
                    webMediaAx.TouchPanelMode = ICON_TOUCH;       // 1：タッチパネル上で表示　0：タッチパネル外で表示

                    webMediaAx.SetMicExtractionIcon(1, ICON1_PASS, AUDIO_POS);
                    webMediaAx.SetMicExtractionIcon(2, ICON2_PASS, AUDIO_POS);
                    webMediaAx.SetVMDAreaPattern(0, 4, 0, 0);
                    webMediaAx.SetVMDAreaPattern(1, 4, 0, 0);
                    // Subscribes only when no handler is attached, so repeated calls with mode
                    // true do not attach the handler twice. If some other handler is already
                    // attached, this one is not added.
                    if (webMediaAx.SetExtractionAudioPos == null)
                    {
                        webMediaAx.SetExtractionAudioPos += SetExtractionAudioPosFromVMDPos;
                    }

                    // Icons are placed only for enabled areas. A disabled area keeps its VMD slot
                    // but gets no position.
                    if (_exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable01)
                    {
                        SetVMDPosFromExtractionAudioPos(webMediaAx, 0, iAx.CameraId);
                    }
                    if (_exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable02)
                    {
                        SetVMDPosFromExtractionAudioPos(webMediaAx, 1, iAx.CameraId);
                    }
                }
                else
                {
                    // Turning the mode off deletes both VMD areas, zeroes the VMD properties set
                    // above and detaches the drag handler. Detaching a handler that is not
                    // attached leaves the delegate unchanged.
                    webMediaAx = (WebMediaActiveX)iAx.AxHost;

                    // 音抽出エリア削除
                    webMediaAx.DeleteVMDArea(0);
                    webMediaAx.DeleteVMDArea(1);

                    webMediaAx.SetVMDAreaPattern(0, 1, 0, 0);
                    webMediaAx.SetVMDAreaPattern(1, 1, 0, 0);
                    webMediaAx.VmdEnable = 0;
                    webMediaAx.VMDAreaMax = 0;
                    webMediaAx.VMDAreaInfo = 0;
                    webMediaAx.VMDCropWidth = 0;
                    webMediaAx.VMDCropHeight = 0;

                    webMediaAx.SetExtractionAudioPos -= SetExtractionAudioPosFromVMDPos;
                }
            } // カメラリストに含まれる
        }

        /// <summary> 
        /// 音エリア抽出有効無効設定
        /// <para>機能：音エリア抽出アイコン表示で使用する設定を行う</para> 
        /// </summary>
        /// <param name="no">対象エリア番号</param>
        /// <param name="enable">有効無効フラグ</param>
        /// <param name="iAx">アクティブX</param> 
        public void SetExtractionAudioEnable(int no, bool enable, IVideoActiveX iAx)
        {
            // Indexes the selected entry without checking that it exists, so GetExtractionSetting
            // must already have created it for this camera and group.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioEnable() : no = " + no + ", enable = " + enable);
            int deviceType = GetDeviveType(iAx.CameraId);

            // When the requested state equals the stored flag, the method returns before touching
            // the player. Any number other than 0 or 1 changes no flag but still reapplies the
            // settings and then acts on the icon for that number.
            switch (no)
            {
                case 0:
                    if (_exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable01 == enable)
                    {
                        return;
                    }
                    _exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable01 = enable;
                    break;

                case 1:
                    if (_exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable02 == enable)
                    {
                        return;
                    }
                    _exAudioInfo[iAx.CameraId][_selectedGrpID].ExtractionAudioEnable02 = enable;
                    break;

                default:
                    break;
            }

            // Reapplying pushes angles, gains, output mode and voice clear for the whole entry, so
            // enabling one area also restores the other area's stored angle.
            SetExtractionAudioFromSettingData(iAx, _exAudioInfo[iAx.CameraId][_selectedGrpID]);

            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;

            // Enabling shows the icon at the stored angle. Disabling only hides the icon and
            // leaves the VMD area defined.
            if (enable)
            {
                SetVMDPosFromExtractionAudioPos(webMediaAx, no, iAx.CameraId);
            }
            else
            {
                webMediaAx.SetVMDIconViewEnable(no, 0);
            }
        }

        /// <summary> 
        /// 音声クリア設定
        /// <para>機能：音声クリア機能を設定する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="level">クリアレベル 高：2 低：1 解除 0</param> 
        public void SetVoiceClear(IVideoActiveX iAx, int level)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetVoiceClear() : level = " + level);
            // Level 1 uses the low frequency from configuration and level 2 uses the high one. Any
            // other level keeps the literal 300 and is still passed through as the mode; for
            // example, level 0 gives frequency 300 and mode 0.
            int freqLevel = 300;
            switch (level)
            {
                case 1:
                    freqLevel = Common.ConstantManager.Instance.GetAsInt("VoiceClearFrequency_Low");
                    break;

                case 2:
                    freqLevel = Common.ConstantManager.Instance.GetAsInt("VoiceClearFrequency_High");
                    break;

                default:
                    break;
            }

            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;
            webMediaAx.BFDecodeVCLFrequency = freqLevel;
            webMediaAx.BFDecodeVCLMode = level;

            // Writes to the entry of the selected camera and group, not the entry tied to iAx, so
            // the two must match. The level is stored as given, even when it is not 1 or 2.
            _exAudioInfo[_selectedCamID][_selectedGrpID].VoiceClear = level;

            if (ChangedVoiceLevel != null)
            {
                ChangedVoiceLevel(level);
            }
        }

        /// <summary> 
        /// 抽出音声クリア
        /// <para>機能：音声抽出を事前設定に戻す</para> 
        /// </summary>
        /// <param name="iAx">アクティブXインスタンス</param> 
        public void ClearExtractionAudio(IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ClearExtractionAudio()");
            ExtractionAudioModel exA = new ExtractionAudioModel();
            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;

            // Reloads the stored entry for this player's camera. The method then resets only the
            // player: the entry's enable flags and angles stay as they are.
            exA = GetExtractionSetting(iAx);

            // Besides returning the gain offset, SetMicVolume writes the level back into the
            // selected entry and fires ChangeMicVolume. For example, a stored level of 8 gives +4,
            // and with both areas enabled the gain becomes AUDIO_VOLUME_DOUBLE + 4.
            int volumeLevel = SetMicVolume(iAx, exA.MicVolume);
            if (exA.ExtractionAudioEnable01 || exA.ExtractionAudioEnable02)
            {
                // ゲイン設定
                if (exA.ExtractionAudioEnable01 && exA.ExtractionAudioEnable02)
                {
                    webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_DOUBLE + volumeLevel;  // 2音源有効
                }
                else
                {
                    webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_SINGLE + volumeLevel;  // 2音源無効
                }
            }
            else
            {
                webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_NONE + volumeLevel;  // 全音源無効
            }

            // Extraction mode sets the final output signal to 4. Only when the signal is not
            // already 1 are both angles deleted and the output switched back, so a second call
            // skips this block.
            if (webMediaAx.BFDecodeFinalOutputSignalNo != 1)
            {
                webMediaAx.DeleteAudioExtractionAngle(0);
                webMediaAx.DeleteAudioExtractionAngle(1);
                webMediaAx.BFDecodeFinalOutputSignalNo = 1;
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ClearExtractionAudio() Clear!");
            }
        }

        /// <summary> 
        /// ノイズリダクション設定(事前)
        /// <para>機能：ノイズリダクションレベルを設定する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="cameraID">対象カメラID</param> 
        public void SetPrevNoiseReduction(IVideoActiveX iAx, int cameraID)
        {
            // Reads the level for the cameraID argument instead of _selectedCamID, and falls back
            // to level 0 when that entry is missing. The stored level is not changed, but
            // listeners still receive it.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetNoiseReduction()");
            int iLevel = 0;
            if (_exAudioInfo.ContainsKey(cameraID) && _exAudioInfo[cameraID].ContainsKey(_selectedGrpID))
            {
                iLevel = _exAudioInfo[cameraID][_selectedGrpID].NoiseReduction;
            }
            int noiseVal = 0;
            // Each named level maps to a configured player value. A level outside the three enum
            // cases leaves noiseVal at 0.
            switch (iLevel)
            {
                case (int)NoiseReduction.Off:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_Off");
                    break;

                case (int)NoiseReduction.Low:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_Low");
                    break;

                case (int)NoiseReduction.High:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_High");
                    break;

                default:
                    break;
            }

            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;
            // The configured value goes to the player, but listeners receive the level itself.
            webMediaAx.BFDecodeSNRReductionMODE = noiseVal;

            if (ChangeNoiseReduction != null)
            {
                ChangeNoiseReduction(iLevel);
            }
        }

        /// <summary> 
        /// ノイズリダクション設定
        /// <para>機能：ノイズリダクションレベルを設定する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="level">変更値</param> 
        public void SetNoiseReduction(IVideoActiveX iAx, int level)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetNoiseReduction() : level = " + level);
            int noiseVal = 0;
            // The same mapping as SetPrevNoiseReduction. This version also stores the level in the
            // selected entry, even an unmapped level for which 0 was sent to the player.
            switch (level)
            {
                case (int)NoiseReduction.Off:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_Off");
                    break;

                case (int)NoiseReduction.Low:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_Low");
                    break;

                case (int)NoiseReduction.High:
                    noiseVal = Common.ConstantManager.Instance.GetAsInt("NoiseReductionValue_High");
                    break;

                default:
                    break;
            }

            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;
            webMediaAx.BFDecodeSNRReductionMODE = noiseVal;

            _exAudioInfo[_selectedCamID][_selectedGrpID].NoiseReduction = level;

            if (ChangeNoiseReduction != null)
            {
                ChangeNoiseReduction(level);
            }
        }

        /// <summary> 
        /// 指定エリア音量変更
        /// <para>機能：MicVolume設定値を更新する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="level">変更値</param> 
        public void ChgMicVolume(IVideoActiveX iAx, int level)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ChgMicVolume() : level = " + level);
            int volumeLevel = 0;
            // Moves only one step per call, whatever the distance to the target. For example,
            // stored 6 and level 9 raise the output gain by 2 and store 7, yet listeners are told
            // 9. An equal level changes nothing but still fires the event.
            if (_exAudioInfo[_selectedCamID][_selectedGrpID].MicVolume < level)
            {
                volumeLevel = 2;
            }
            else if (_exAudioInfo[_selectedCamID][_selectedGrpID].MicVolume > level)
            {
                volumeLevel = -2;
            }

            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;
            // The step of 2 matches the spacing of the SetMicVolume table, so the gain stays in
            // line with the stored level when it was last set through that table.
            webMediaAx.BFDecodeOutputGain += volumeLevel;

            if (volumeLevel == 2)
            {
                _exAudioInfo[_selectedCamID][_selectedGrpID].MicVolume++;
            }
            else if (volumeLevel == -2)
            {
                _exAudioInfo[_selectedCamID][_selectedGrpID].MicVolume--;
            }

            if (ChangeMicVolume != null)
            {
                ChangeMicVolume(level);
            }

        }

        /// <summary> 
        /// 音エリア抽出判定
        /// <para>機能：音エリア抽出機能の設定可否を判定する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        public bool CheckEctractionAudioEnable(IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable()");
            // The type comparison is exact, so only a WebMediaActiveX instance itself passes, not
            // a subtype. Each condition below that fails logs its reason and falls through to the
            // final false.
            if (iAx.GetType() == typeof(WebMediaActiveX))
            {
                if (true == iAx.AudioPossibleScreen)
                {
                    if (iAx.ElectronicZoom == ElectronicZoomValue.One)
                    {
                        // Only receive modes 0 and 9 pass. The log message below names them
                        // fish-eye and panorama.
                        if ((iAx.FishEyeReceiveMode == 0) || (iAx.FishEyeReceiveMode == 9))
                        {
                            if (iAx.DotByDotMode != 1)
                            {
                                if (iAx.UsedNetworkMic)
                                {
                                    if (_targetCamList.ContainsKey(iAx.CameraId))
                                    {
                                        // Group 0 accepts any mic-linked camera. For any other
                                        // group, the camera recorded for that group in
                                        // _targetGrpList must be this camera, so a group stored
                                        // with 0 fails for every camera with a nonzero ID.
                                        if ((_selectedGrpID == 0) || (_targetGrpList[_selectedGrpID] == iAx.CameraId))
                                        {
                                            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;
                                            // The player's voice format must be exactly 5; every
                                            // other format returns false.
                                            if (webMediaAx.VoiceFormat == 5)
                                            {
                                                return true;
                                            }
                                            else
                                            {
                                                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() VoiceFormat was not [16ch]");
                                            }
                                        }
                                        else
                                        {
                                            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() Not Target Group");
                                        }
                                    }
                                    else
                                    {
                                        APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() Not Target Camera");
                                    }
                                }
                                else
                                {
                                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() Not Used Mic");
                                }
                            }
                            else
                            {
                                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() DotByDotMode is Not supported");
                            }
                        }
                        else
                        {
                            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() FishEyeReceiveMode was not FishEye or Panorama");
                        }
                    }
                    else
                    {
                        APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() Zoom Value was not X1");
                    }
                }
                else
                {
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() AudioImpossibleScreen");
                }
            }
            else
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "CheckEctractionAudioEnable() AcitiveX was not WebMedia");
            }

            return false;
        }

        #endregion

        #region [情報取得]
        //--------------------------------------------------------------------------- 
        // 情報取得 
        //--------------------------------------------------------------------------- 
        /// <summary> 
        /// 音エリア抽出機能に関連するデータ取得
        /// <para>機能：音エリア抽出機能に関連するデータを取得する</para> 
        /// </summary>
        public void ReadExtractionAudioInfo()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "ReadExtractionAudioInfo()");
            // All three maps are cleared first. If a permission query fails or a DB read does not
            // succeed, the matching map stays empty rather than keeping earlier data.
            _exAudioInfo.Clear();
            _targetCamList.Clear();
            _targetGrpList.Clear();

            // 音抽出情報取得
            CommandInfo cmdInfo1;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EXTRACTION_AUDIO_INFO, null, out cmdInfo1);
            if ((null != cmdInfo1) && (cmdInfo1.CommandStatus == CommandStatus.Success))
            {
                // The DB call fills the map by reference. Its return code is not checked here.
                ASDBRemoteObjectManager.Instance.ASDB.GetExtractionAudioInfoAsDb(ref _exAudioInfo);
            }

            // ネットワークマイク情報取得
            CommandInfo cmdInfo2;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out cmdInfo2);
            CommandInfo cmdInfo3;       // カメラ情報取得
            if ((null != cmdInfo2) && (cmdInfo2.CommandStatus == CommandStatus.Success))
            {
                Dictionary<int, NetworkMicModel> micInfo = null;
                if (ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(ref micInfo) == (int)DBErrorCode.DB_OK)
                {
                    // The DB result replaces the field only on DB_OK. Otherwise the cleared, empty
                    // dictionary remains.
                    _targetCamList = micInfo;
                }
            }

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo3);
            if ((null != cmdInfo3) && (cmdInfo3.CommandStatus == CommandStatus.Success))
            {
                Collection<CameraGroupModel> cameraInfo = new Collection<CameraGroupModel>();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetGroupList(ref cameraInfo) == (int)DBErrorCode.DB_OK)
                {
                    // Each group gets an entry. It is keyed to the camera in area 1 when that
                    // camera has a linked mic, and to 0 otherwise. Dictionary.Add rejects a key
                    // that is already present, so each group sequence must appear at most once
                    // with such a camera.
                    foreach (CameraGroupModel item in cameraInfo)
                    {
                        bool foundTarget = false;
                        foreach (CameraGroupDataModel data in item.CameraGroupData)
                        {
                            if ((data.AreaNo == 1) && _targetCamList.ContainsKey(data.CameraId))
                            {
                                _targetGrpList.Add(data.GroupSeq, data.CameraId);
                                foundTarget = true;
                            }
                        }

                        if (!foundTarget)
                        {
                            _targetGrpList.Add(item.GroupSeq, 0);
                        }
                    }
                }
            }
        }

        /// <summary> 
        /// 音エリア抽出機能に関連するデータ登録
        /// <para>機能：音エリア抽出機能に関連するデータを登録する</para> 
        /// </summary>
        public void RegExtractionAudioInfo()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "RegExtractionAudioInfo()");

            // 音抽出情報登録
            CommandInfo cmdInfo1;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EXTRACTION_AUDIO_INFO, null, out cmdInfo1);
            if ((null != cmdInfo1) && (cmdInfo1.CommandStatus == CommandStatus.Success))
            {
                // Writes the whole in-memory map, including default entries that
                // GetExtractionSetting created and never saved before.
                ASDBRemoteObjectManager.Instance.ASDB.SetExtractionAudioInfoAsDb(_exAudioInfo);
            }
        }

        /// <summary> 
        /// ネットワークマイクType取得
        /// <para>機能：紐づいているネットワークマイクの種類を取得する</para> 
        /// </summary>
        /// <param name="cameraID">対象カメラID</param> 
        private int GetDeviveType(int cameraID)
        {
            // Returns 0 whenever any permission query or DB lookup on the way fails, and also when
            // no matching key is found. The lookup chain is camera catalog name, then the linked
            // mic, then the mic's equipment record, then the equipment type of its CameraList[1]
            // entry.
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetDeviveType() cameraID = " + cameraID);
            // カメラ情報取得
            CommandInfo cmdInfo;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out cmdInfo);
            if ((null != cmdInfo) && (cmdInfo.CommandStatus == CommandStatus.Success))
            {
                CameraModel camera = new CameraModel();
                if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(cameraID, ref camera) == (int)DBErrorCode.DB_OK)
                {
                    string camName = camera.DispCatalogName;

                    // ネットワークマイク情報取得
                    CommandInfo cmdInfo2;
                    PermissionController.Instance.QueryCommand(COMMAND_TYPE_NETWORK_MIC_NFO, null, out cmdInfo2);
                    if ((null != cmdInfo2) && (cmdInfo2.CommandStatus == CommandStatus.Success))
                    {
                        NetworkMicModel networkMicModel = null;
                        if (ASDBRemoteObjectManager.Instance.ASDB.GetMicLinkageInfo(cameraID, ref networkMicModel, false) ==
                            (int)DBErrorCode.DB_OK)
                        {
                            EquipmentModel equipmentModel = null;
                            if (ASDBRemoteObjectManager.Instance.ASDB.GetNetworkMicInfo(networkMicModel.NetworkMicId, ref equipmentModel) ==
                                (int)DBErrorCode.DB_OK)
                            {
                                EquipmentType equipmentType = EquipmentManager.Instance.GetEquipmentType(
                                    equipmentModel.CameraList[1].CatalogName,
                                    equipmentModel.CameraList[1].VersionNo);

                                // The first key in enumeration order whose text after
                                // "AllDirectionCameras_" occurs in the camera name wins. For
                                // example, key "AllDirectionCameras_ABC" with value "2" and camera
                                // name "XABCY" returns 2. The value must be an integer string for
                                // int.Parse.
                                foreach (string key in equipmentType.Infos.Keys)
                                {
                                    if (key.Contains("AllDirectionCameras"))
                                    {
                                        string keyVal = key.Replace("AllDirectionCameras_", "");
                                        if (camName.Contains(keyVal))
                                        {
                                            int id = int.Parse(equipmentType.Infos[key]);
                                            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetDeviveType() ID = " + id);
                                            return id;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }

            return 0;
        }

        /// <summary> 
        /// 音エリア初期データ取得
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <returns>音抽出情報</returns>
        /// <remarks>
        /// 【機能説明】
        /// 音抽出情報の初期値を作成する
        /// </remarks>
        private ExtractionAudioModel GetExtractionAudioDefaultSetting(IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionAudioDefaultSetting()");

            // Uses the selected IDs, so GetExtractionSetting must set _selectedCamID before
            // calling here. MicVolume 6 maps to a gain offset of 0 in SetMicVolume.
            ExtractionAudioModel ex = new ExtractionAudioModel() { CameraID = _selectedCamID, GroupSeqID = _selectedGrpID, VoiceClear = 0, NoiseReduction = 0, MicVolume = 6 };

            int iHor = -1;
            int iVer = -1;
            int deviceType = GetDeviveType(_selectedCamID);

            ex.ExtractionAudioEnable01 = false;
            // Angles of -1 mark a position as unset. When the area is later enabled,
            // SetExtractionAudioFromSettingData sees the negative value and computes a default
            // position.
            ex.ExtractionAudioHorizontal01 = iHor;
            ex.ExtractionAudioVertical01 = iVer;
            ex.ExtractionAudioEnable02 = false;         // 初期値選択なし
            ex.ExtractionAudioHorizontal02 = iHor;
            ex.ExtractionAudioVertical02 = iVer;

            return ex;
        }

        /// <summary> 
        /// エリア抽出角度取得
        /// <para>機能：事前情報からエリア抽出角度を取得する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="no">取得対象エリア</param>
        /// <param name="horizontal">取得水平角度情報(デバイスタイプ変換済)</param>
        /// <param name="vertical">取得垂直角度情報(デバイスタイプ変換済)</param>
        private void GetExtractionAudioDefaultPos(IVideoActiveX iAx, int no, out int horizontal, out int vertical)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionAudioDefaultPos()");
            int x = 0;
            int y = 0;
            // Numbers other than 0 and 1 leave both outputs at -1 and store nothing.
            horizontal = vertical = -1;
            int deviceType = GetDeviveType(_selectedCamID);

            switch (no)
            {
                case 0:
                    // Area 0 sits left of centre by 0.22222222 of half the view width, and area 1
                    // the same distance right. With ViewWidth 1920: 960 - 213.33 = 746 for area 0
                    // and 1173 for area 1. The half width is integer-divided first, so odd widths
                    // lose half a pixel.
                    x = (int)((float)(iAx.ViewWidth / 2) - ((float)iAx.ViewWidth / 2.0f) * 0.22222222f);

                    y = (iAx.ViewHeight / 2);
                    horizontal = ((WebMediaActiveX)iAx.AxHost).GetExtractionAngleFromPosHD(x, y, deviceType, 0);
                    vertical = ((WebMediaActiveX)iAx.AxHost).GetExtractionAngleFromPosHD(x, y, deviceType, 1);

                    // The computed angles are stored in the selected entry, so the default
                    // position becomes the saved position from now on.
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioHorizontal01 = horizontal;
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioVertical01 = vertical;
                    break;

                case 1:
                    x = (int)((float)(iAx.ViewWidth / 2) + ((float)iAx.ViewWidth / 2.0f) * 0.22222222f);
                    y = (iAx.ViewHeight / 2);
                    horizontal = ((WebMediaActiveX)iAx.AxHost).GetExtractionAngleFromPosHD(x, y, deviceType, 0);
                    vertical = ((WebMediaActiveX)iAx.AxHost).GetExtractionAngleFromPosHD(x, y, deviceType, 1);

                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioHorizontal02 = horizontal;
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioVertical02 = vertical;
                    break;

                default:
                    break;
            }
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionAudioDefaultPos() no = " + no + ", horizontal = " + horizontal + ", vertcal = " + vertical);
        }

        #endregion

        #region [内部イベント処理]
        //--------------------------------------------------------------------------- 
        // 内部イベント 
        //--------------------------------------------------------------------------- 
        /// <summary> 
        /// エリア抽出座標保持(VMD座表示位置(icon))からの補正
        /// <para>機能：エリア抽出座標(icon)位置変更時に補正を行う</para> 
        /// </summary>
        /// <param name="webMediaAx">指定アクティブX</param>
        /// <param name="no">変更対象番号0～1</param>
        private void SetExtractionAudioPosFromVMDPos(WebMediaActiveX webMediaAx, int no)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioPosFromVMDPos()");

            int left, top, horizontal, vertical;
            int deviceType = GetDeviveType(_selectedCamID);

            // Indices 4 and 5 of the VMD area are taken as the icon's left and top coordinates,
            // which are then turned into horizontal and vertical angles for the same device type
            // used everywhere else.
            left = webMediaAx.GetVMDArea(no, 4);
            top = webMediaAx.GetVMDArea(no, 5);

            horizontal = webMediaAx.GetExtractionAngleFromPosHD(left, top, deviceType, 0);
            vertical = webMediaAx.GetExtractionAngleFromPosHD(left, top, deviceType, 1);

            // The player receives the angles divided by 100 with integer division, so 4550 is sent
            // as 45. The entry keeps the undivided values, so SetVMDPosFromExtractionAudioPos can
            // later place the icon with full precision.
            int ret = webMediaAx.SetAudioExtractionAngle(no, horizontal / 100, vertical / 100, AUDIO_RANGE);
            switch (no)
            {
                case 0:
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioHorizontal01 = horizontal;
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioVertical01 = vertical;
                    break;

                case 1:
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioHorizontal02 = horizontal;
                    _exAudioInfo[_selectedCamID][_selectedGrpID].ExtractionAudioVertical02 = vertical;
                    break;

                default:
                    break;
            }

            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioPosFromVMDPos() : ret = " + ret + ", no = " + no + ", x = " + left + ", y = " + top + ", horizontal = " + horizontal + ", vertical = " + vertical + ", device = " + deviceType);
        }

        /// <summary> 
        /// エリア抽出座標からVMD(表示位置icon)補正
        /// <para>機能：エリア抽出座標からVMD(icon)位置に補正する</para> 
        /// </summary>
        /// <param name="webMediaAx">指定アクティブX</param>
        /// <param name="no">変更対象番号</param>
        /// <param name="cameraID">指定カメラID</param>
        private void SetVMDPosFromExtractionAudioPos(WebMediaActiveX webMediaAx, int no, int cameraID)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetVMDPosFromExtractionAudioPos()");

            // Reads the stored angles from the cameraID argument instead of _selectedCamID. Any
            // number other than 0 reads area 2's angles.
            int horizontal, top, left, vertical;
            int deviceType = GetDeviveType(cameraID);

            // 座標変換
            if (no == 0)
            {
                horizontal = _exAudioInfo[cameraID][_selectedGrpID].ExtractionAudioHorizontal01;
                vertical = _exAudioInfo[cameraID][_selectedGrpID].ExtractionAudioVertical01;
            }
            else
            {
                horizontal = _exAudioInfo[cameraID][_selectedGrpID].ExtractionAudioHorizontal02;
                vertical = _exAudioInfo[cameraID][_selectedGrpID].ExtractionAudioVertical02;
            }

            // Selector 0 gives the value named top and selector 1 the value named left. They are
            // passed on to SetVMDArea in that order.
            top = webMediaAx.GetExtractionPosFromAngleHD(horizontal, vertical, deviceType, 0);
            left = webMediaAx.GetExtractionPosFromAngleHD(horizontal, vertical, deviceType, 1);

            // 指定した中心座標でVMDエリアを設定する(幅/高さは固定)
            int ret = -1;
            // A negative result from either conversion skips the update, so the icon is neither
            // shown nor moved, and ret stays -1 in the log.
            if (top >= 0 && left >= 0)
            {
                webMediaAx.SetVMDIconViewEnable(no, 1);
                // The icon area is 32 units tall (16 either side of the first value) and ICON_SIZE
                // wide, ending at the second value.
                ret = webMediaAx.SetVMDArea(no, top - 16, left - ICON_SIZE, top + 16, left, 4);
            }

            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetVMDPosFromExtractionAudioPos() : ret = " + ret + ", no = " + no + ", cameraID = " + cameraID + ", horizontal = " + horizontal + ", vertical = " + vertical + ", x = " + top + ", y= " + left + ", device = " + deviceType);
        }

        /// <summary> 
        /// 音エリア/音量設定更新(WebMedia)
        /// <para>機能：アクティブXインスタンス(WebMedia)に現在保持している音エリア情報を設定する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="exA">音抽出情報</param>
        private void SetExtractionAudioFromSettingData(IVideoActiveX iAx, ExtractionAudioModel exA)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioFromSettingData()");
            int hor, ver;
            WebMediaActiveX webMediaAx = (WebMediaActiveX)iAx.AxHost;

            // Called first so the selected entry holds the volume level and listeners hear of it
            // before anything else is sent to the player.
            int volumeLevel = SetMicVolume(iAx, exA.MicVolume);
            if (exA.ExtractionAudioEnable01 || exA.ExtractionAudioEnable02)
            {
                // エリア抽出
                if (exA.ExtractionAudioEnable01)
                {
                    hor = exA.ExtractionAudioHorizontal01;
                    ver = exA.ExtractionAudioVertical01;
                    // A negative stored angle means unset. The default position is computed, and
                    // it is also written into the selected entry.
                    if (hor < 0 || ver < 0)
                    {
                        GetExtractionAudioDefaultPos(iAx, 0, out hor, out ver);
                    }

                    int ret = webMediaAx.SetAudioExtractionAngle(0, hor / 100, ver / 100, AUDIO_RANGE);
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioFromSettingData() Pos1 ret = " + ret + ", horizontal = " + hor + ", vertical = " + ver);
                }
                else
                {
                    webMediaAx.DeleteAudioExtractionAngle(0);
                }

                if (exA.ExtractionAudioEnable02)
                {
                    hor = exA.ExtractionAudioHorizontal02;
                    ver = exA.ExtractionAudioVertical02;
                    if (hor < 0 || ver < 0)
                    {
                        GetExtractionAudioDefaultPos(iAx, 1, out hor, out ver);
                    }

                    int ret = webMediaAx.SetAudioExtractionAngle(1, hor / 100, ver / 100, AUDIO_RANGE);
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetExtractionAudioFromSettingData() Pos2 ret = " + ret + ", horizontal = " + hor + ", vertical = " + ver);
                }
                else
                {
                    webMediaAx.DeleteAudioExtractionAngle(1);
                }

                // 音抽出モードに設定
                webMediaAx.BFDecodeFinalOutputSignalNo = 4;

                // フォーカスゲイン
                int focusVal = 0;
                // The focus gain comes from the _micVolume field set through MicVolume, not from
                // the entry passed in.
                switch (_micVolume)
                {
                    case 0:
                        focusVal = Common.ConstantManager.Instance.GetAsInt("MicVolume_OFF");
                        break;

                    case 1:
                        focusVal = Common.ConstantManager.Instance.GetAsInt("MicVolume_Weakness");
                        break;

                    case 2:
                        focusVal = Common.ConstantManager.Instance.GetAsInt("MicVolume_Strength");
                        break;

                    default:
                        break;
                }

                webMediaAx.BFDecodeFocusGain = focusVal;


                // ゲイン設定
                if (exA.ExtractionAudioEnable01 && exA.ExtractionAudioEnable02)
                {
                    // The base gain depends on how many areas are enabled. For example, with one
                    // area enabled and level 5, the gain is AUDIO_VOLUME_SINGLE - 2.
                    webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_DOUBLE + volumeLevel;  // 2音源有効
                }
                else
                {
                    webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_SINGLE + volumeLevel;  // 2音源無効
                }
            }
            else
            {
                // 音抽出OFF
                webMediaAx.DeleteAudioExtractionAngle(0);
                webMediaAx.DeleteAudioExtractionAngle(1);
                // With both areas disabled, both angles are removed and the output returns to
                // signal 1, the state ClearExtractionAudio also restores.
                webMediaAx.BFDecodeFinalOutputSignalNo = 1;

                webMediaAx.BFDecodeOutputGain = AUDIO_VOLUME_NONE + volumeLevel;  // 全音源無効
            }

            // Runs last. SetVoiceClear also stores the level in the selected entry and fires
            // ChangedVoiceLevel.
            SetVoiceClear(iAx, exA.VoiceClear);
        }

        /// <summary> 
        /// 音量設定
        /// <para>機能：WEBMedia設定値を更新する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        /// <param name="level">変更値</param> 
        private int SetMicVolume(IVideoActiveX iAx, int level)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "SetMicVolume() : level = " + level);

            int volumeLevel = 0;
            // For levels 1 to 16 the offset is 2 * (level - 6). For example, level 3 gives -6 and
            // level 16 gives 20. Any other level gives 0.
            switch (level)
            {
                case 1:
                    volumeLevel = -10;
                    break;
                case 2:
                    volumeLevel = -8;
                    break;
                case 3:
                    volumeLevel = -6;
                    break;
                case 4:
                    volumeLevel = -4;
                    break;
                case 5:
                    volumeLevel = -2;
                    break;
                case 6:
                    volumeLevel = 0;
                    break;
                case 7:
                    volumeLevel = 2;
                    break;
                case 8:
                    volumeLevel = 4;
                    break;
                case 9:
                    volumeLevel = 6;
                    break;
                case 10:
                    volumeLevel = 8;
                    break;
                case 11:
                    volumeLevel = 10;
                    break;
                case 12:
                    volumeLevel = 12;
                    break;
                case 13:
                    volumeLevel = 14;
                    break;
                case 14:
                    volumeLevel = 16;
                    break;
                case 15:
                    volumeLevel = 18;
                    break;
                case 16:
                    volumeLevel = 20;
                    break;
                default:
                    volumeLevel = 0;
                    break;
            }

            // The level is stored as given, so an out-of-range value such as 0 is kept in the
            // entry even though its offset was 0.
            _exAudioInfo[_selectedCamID][_selectedGrpID].MicVolume = level;

            if (ChangeMicVolume != null)
            {
                ChangeMicVolume(level);
            }
            
            return volumeLevel;
        }


        /// <summary> 
        /// 音エリア抽出設定取得
        /// <para>機能：保持している音エリア抽出情報を取得する</para> 
        /// </summary>
        /// <param name="iAx">アクティブX</param>
        private ExtractionAudioModel GetExtractionSetting(IVideoActiveX iAx)
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionSetting()");
            ExtractionAudioModel ex = new ExtractionAudioModel();
            // This is the only place _selectedCamID is set. It has to happen before the default
            // entry is built, because GetExtractionAudioDefaultSetting copies the selected IDs
            // into the new model.
            _selectedCamID = iAx.CameraId;

            if (_exAudioInfo.ContainsKey(_selectedCamID))
            {
                if (_exAudioInfo[_selectedCamID].ContainsKey(_selectedGrpID))
                {
                    // The returned model is the instance held in the map, so later changes to it
                    // through the selected IDs show up in what RegExtractionAudioInfo saves.
                    ex = _exAudioInfo[_selectedCamID][_selectedGrpID];
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionSetting() Find : camID = " + _selectedCamID + ", grpID = " + _selectedGrpID);
                }
                else
                {
                    ex = GetExtractionAudioDefaultSetting(iAx);
                    _exAudioInfo[_selectedCamID].Add(_selectedGrpID, ex);
                    APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionSetting() NotFound GroupID : camID = " + _selectedCamID + ", grpID = " + _selectedGrpID);
                }
            }
            else
            {
                // A camera with no entries gets a new inner map holding only the selected group's
                // default entry.
                Dictionary<int, ExtractionAudioModel> camDic = new Dictionary<int, ExtractionAudioModel>();
                ex = GetExtractionAudioDefaultSetting(iAx);
                camDic.Add(_selectedGrpID, ex);
                _exAudioInfo.Add(_selectedCamID, camDic);
                APLog.Print(this.GetType().Name, APLog.LogLevel.DEBUG, "GetExtractionSetting() NotFound CameraID : camID = " + _selectedCamID + ", grpID = " + _selectedGrpID);
            }

            return ex;
        }

        #endregion
    }
}

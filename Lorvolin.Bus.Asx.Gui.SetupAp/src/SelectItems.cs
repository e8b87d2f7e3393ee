using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 登録画面の編集種別です。
    /// </summary>
    public enum SetupEditType
    {
        /// <summary>追加</summary>
        AddType,
        /// <summary>更新</summary>
        UpdateType,
    }

    /// <summary>
    /// 定数 LV0User の値（ユーザー Lv.0 のログイン ID の扱い）です。
    /// </summary>
    public enum OperationType
    {
        /// <summary>Lv.0 のログイン ID を使わない</summary>
        Normal = 0,
        /// <summary>Lv.0 のログイン ID（システム保守）を使う</summary>
        System = 1,
    }

    /// <summary>
    /// コンボボックスの選択項目の基底クラスです。
    /// </summary>
    /// <remarks>
    /// The combo boxes bind DisplayMember "ItemName" and ValueMember "ItemValue". The name is the
    /// string resource "&lt;prefix&gt;_&lt;value&gt;" of Resources.Strings (for example
    /// MNT_CTL_LOG_SAVE_DAYS_31); ItemValue may be changed after construction.
    /// </remarks>
    public class SetupSelectItem
    {
        private static readonly ResourceManager _resourceManager =
            new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(SetupSelectItem).Assembly);

        private string _itemName;
        private int _itemValue;

        /// <summary>
        /// 指定したリソースキーの接頭辞と値で項目を作成します。
        /// </summary>
        protected SetupSelectItem(string resourceKeyPrefix, int itemValue)
        {
            _itemValue = itemValue;
            _itemName = _resourceManager.GetString(resourceKeyPrefix + "_" + itemValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
            if (_itemName == null)
            {
                _itemName = string.Empty;
            }
        }

        /// <summary>表示名</summary>
        public string ItemName
        {
            get { return _itemName; }
            set { _itemName = value; }
        }

        /// <summary>値</summary>
        public int ItemValue
        {
            get { return _itemValue; }
            set { _itemValue = value; }
        }

        /// <summary>表示名を返します。</summary>
        public override string ToString()
        {
            return _itemName;
        }
    }

    /// <summary>パスワード有効期間（0～2: UserPassLimitDays0～2 の何番目か）</summary>
    public class LimitDaysItem : SetupSelectItem
    {
        public LimitDaysItem(int itemValue) : base("USR_CTL_LIMITDAYS", itemValue) { }
    }

    /// <summary>操作ログの保存期間（日数）</summary>
    public class LogSaveDaysItem : SetupSelectItem
    {
        public LogSaveDaysItem(int itemValue) : base("MNT_CTL_LOG_SAVE_DAYS", itemValue) { }
    }

    /// <summary>シーケンス切替間隔（ミリ秒）</summary>
    public class SequenceIntervalItem : SetupSelectItem
    {
        public SequenceIntervalItem(int itemValue) : base("MON_CTL_SEQUENCE_INTERVAL", itemValue) { }
    }

    /// <summary>自動ライブ切替の画面分割数</summary>
    public class AutoLiveScreenCountItem : SetupSelectItem
    {
        public AutoLiveScreenCountItem(int itemValue) : base("EVT_CTL_AUTO_LIVE_SCREEN_COUNT", itemValue) { }
    }

    /// <summary>警報・異常時の音声出力（EVT_CTL_AUDIO_TYPE_0～2）</summary>
    public class AudioTypeItem : SetupSelectItem
    {
        public AudioTypeItem(int itemValue) : base("EVT_CTL_AUDIO_TYPE", itemValue) { }
    }

    /// <summary>自動ライブ切替後の復帰時間（ミリ秒、0 は復帰しない）</summary>
    public class AutoReturnTimeItem : SetupSelectItem
    {
        public AutoReturnTimeItem(int itemValue) : base("EVT_CTL_AUTO_RETURN_TIME", itemValue) { }
    }

    /// <summary>警報時の自動ライブ切替（EVT_CTL_AUTO_LIVE_CHANGE_*）</summary>
    public class AutoLiveChangeItem : SetupSelectItem
    {
        public AutoLiveChangeItem(int itemValue) : base("EVT_CTL_AUTO_LIVE_CHANGE", itemValue) { }
    }

    /// <summary>パン・チルト種別（CameraModel.PanTiltType の値）</summary>
    public class PanTiltTypeItem : SetupSelectItem
    {
        /// <summary>
        /// The pan/tilt heads the HD600 camera setting form lists, in its list order: the same
        /// eighteen types as the HD300 form's list (ConstantManager.PanTiltType).
        /// </summary>
        public enum PanTiltType
        {
            Stationary = (int)ConstantManager.PanTiltType.PanTiltOk,
            HCM601 = (int)ConstantManager.PanTiltType.Dome2,
            HCM581B = (int)ConstantManager.PanTiltType.Dome3,
            HCM581 = (int)ConstantManager.PanTiltType.Dome4,
            J300A = (int)ConstantManager.PanTiltType.Dome5,
            HCM280A = (int)ConstantManager.PanTiltType.Dome6,
            C2600v2 = (int)ConstantManager.PanTiltType.Dome7,
            AW110 = (int)ConstantManager.PanTiltType.Dome8,
            AW610_PowerZoomA12_8mm = (int)ConstantManager.PanTiltType.Dome9,
            AW610_PowerZoomA20_8mm = (int)ConstantManager.PanTiltType.Dome10,
            AW610_MicroNikkor = (int)ConstantManager.PanTiltType.Dome11,
            C2610v2 = (int)ConstantManager.PanTiltType.Fixed,
            AW150 = (int)ConstantManager.PanTiltType.Box2,
            AW610_18x = (int)ConstantManager.PanTiltType.Box3,
            PUS5230 = (int)ConstantManager.PanTiltType.Box4,
            PUS5240 = (int)ConstantManager.PanTiltType.FishEye1,
            PUS5246 = (int)ConstantManager.PanTiltType.FishEye2,
            PUS5247 = (int)ConstantManager.PanTiltType.FishEye3,
        }

        /// <summary>
        /// The texts are numbered from 0: EQP_CTL_PANTILTTYPE_n names pan/tilt type n + 1, as the
        /// console's camera type lists pair the same keys with the stored types.
        /// </summary>
        public PanTiltTypeItem(int itemValue) : base("EQP_CTL_PANTILTTYPE", itemValue - 1)
        {
            ItemValue = itemValue;
        }
    }

    /// <summary>フレームレート</summary>
    public class FrameRateItem : SetupSelectItem
    {
        public FrameRateItem(int itemValue) : base("EQP_CTL_FRAMERATE", itemValue) { }
    }

    /// <summary>圧縮方式</summary>
    public class CompressTypeItem : SetupSelectItem
    {
        public CompressTypeItem(int itemValue) : base("EQP_CTL_COMPRESSTYPE", itemValue) { }
    }

    /// <summary>解像度</summary>
    public class ResolutionTypeItem : SetupSelectItem
    {
        public ResolutionTypeItem(int itemValue) : base("EQP_CTL_RESOLUTIONTYPE", itemValue) { }
    }

    /// <summary>ライブ解像度</summary>
    public class LiveResolutionItem : SetupSelectItem
    {
        /// <summary>ライブ解像度の種別（EQP_CTL_LIVE_RESOLUTION_0/1）</summary>
        public enum LiveResolution
        {
            Screen1 = 0,
            Screen4 = 1,
        }

        public LiveResolutionItem(int itemValue) : base("EQP_CTL_LIVE_RESOLUTION", itemValue) { }
    }

    /// <summary>設定値不明時の空欄項目</summary>
    public class UnknownItem : SetupSelectItem
    {
        /// <summary>空欄項目の値</summary>
        public enum Unknown
        {
            DefaultSaveValue = 0,
        }

        public UnknownItem(int itemValue) : base("EQP_CTL_UNKNOWN", itemValue)
        {
            // There is no text for the blank entry: it shows empty.
            ItemName = string.Empty;
        }
    }

    /// <summary>御上（旋回台）制御（EQP_CTL_MIKAMI_0～2、MikamiType）</summary>
    public class MikamiItem : SetupSelectItem
    {
        public MikamiItem(int itemValue) : base("EQP_CTL_MIKAMI", itemValue) { }
    }

    /// <summary>映像音声タイミング補正（EQP_CTL_AV_TIMING_REVISION_0～2、AvTimingRevisionType）</summary>
    public class AvTimingRevision : SetupSelectItem
    {
        public AvTimingRevision(int itemValue) : base("EQP_CTL_AV_TIMING_REVISION", itemValue) { }
    }

    /// <summary>ライブ取得対象（EQP_CTL_GETTARGET_0/1/20/21）</summary>
    public class GetTargetItem : SetupSelectItem
    {
        public GetTargetItem(int itemValue) : base("EQP_CTL_GETTARGET", itemValue) { }
    }

    /// <summary>負荷監視カメラ（PC-MOR）の有効・無効（EQP_CTL_PC_MOR_0～2）</summary>
    public class PcMorEnableItem : SetupSelectItem
    {
        public PcMorEnableItem(int itemValue) : base("EQP_CTL_PC_MOR", itemValue) { }
    }

    /// <summary>インターネットモード（EQP_CTL_INTERNET_MODE_0～2、InternetModeType）</summary>
    public class InternetModeItem : SetupSelectItem
    {
        public InternetModeItem(int itemValue) : base("EQP_CTL_INTERNET_MODE", itemValue) { }
    }

    /// <summary>ストリーム方式（EQP_CTL_STREAM_MODE_0～5、StreamType）</summary>
    public class StreamTypeItem : SetupSelectItem
    {
        public StreamTypeItem(int itemValue) : base("EQP_CTL_STREAM_MODE", itemValue) { }
    }

    /// <summary>自動追尾（EQP_CTL_AUTO_TRACKING_0～2、AutoTrackingType）</summary>
    public class AutoTrackingItem : SetupSelectItem
    {
        public AutoTrackingItem(int itemValue) : base("EQP_CTL_AUTO_TRACKING", itemValue) { }
    }
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp.SelectedItemClass
{
    /// <summary>表示色形式（SYS_CTL_BASIC_COLOR_FORMAT_0～2）</summary>
    public class ColorFormatItem : SetupSelectItem
    {
        public ColorFormatItem(int itemValue) : base("SYS_CTL_BASIC_COLOR_FORMAT", itemValue) { }
    }
}

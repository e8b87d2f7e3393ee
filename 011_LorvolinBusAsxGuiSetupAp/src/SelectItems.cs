using System.Resources;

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

    /// <summary>パン・チルト種別</summary>
    public class PanTiltTypeItem : SetupSelectItem
    {
        public PanTiltTypeItem(int itemValue) : base("EQP_CTL_PANTILTTYPE", itemValue) { }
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
}

namespace Lorvolin.Bus.Asx.Gui.SetupAp.SelectedItemClass
{
    /// <summary>表示色形式（SYS_CTL_BASIC_COLOR_FORMAT_0～2）</summary>
    public class ColorFormatItem : SetupSelectItem
    {
        public ColorFormatItem(int itemValue) : base("SYS_CTL_BASIC_COLOR_FORMAT", itemValue) { }
    }
}

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 外部機器連動（T_MEX_DEVICE_LINKAGE.ALARM_TYPE）のうち、連動IDの決め方が他と異なるアラーム種別。
    /// The alarm list of the suite (AlarmInfo.AlarmID) gives these two kinds no number of their own,
    /// so they take values outside it: a linkage of an ordinary alarm type never matches them.
    /// </summary>
    public enum AlarmType
    {
        /// <summary>ビデオ分析</summary>
        VideoAnaly = 1001,
        /// <summary>iVMD イベント（ユーザー定義IDごとに連動を持つ）</summary>
        IvmdEvent = 1002,
    }
}

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 機器を外部から制御する装置の種別（VI 録画サーバは CrestronVi）。
    /// </summary>
    public enum ZentelixType : int
    {
        /// <summary>なし</summary>
        None = 0,
        /// <summary>VI 録画サーバ</summary>
        CrestronVi = 1,
    }
}

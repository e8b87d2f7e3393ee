namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 監視装置使用状況
    /// </summary>
    public enum EquipmentAccessUserUsageStatus
    {
        /// <summary>使用されていない</summary>
        NotUse = 0,
        /// <summary>外部出力ユーザとして使用されている</summary>
        UsedByUser = 1,
    }
}

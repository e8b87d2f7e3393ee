namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 監視装置使用状況
    /// </summary>
    public enum EquipmentUsageStatus
    {
        /// <summary>使用されていない</summary>
        NotUse = 0,
        /// <summary>監視装置の有効/無効切り替えに使用されている</summary>
        UsedByEnableEquipment = 1,
        /// <summary>カメラの表示/非表示切り替えに使用されている</summary>
        UsedByEnableCamera = 2,
        /// <summary>カメラグループに登録されている</summary>
        UsedByCameraGroup = 3,
        /// <summary>地図に配置されている</summary>
        UsedByMap = 4,
        /// <summary>カメラごとの表示設定で有効/無効カメラに使用されている</summary>
        UsedByCameraPart = 5,
        /// <summary>アラーム連動に使用されている</summary>
        UsedByAlarmLinkage = 6,
        /// <summary>POS連動設定のカメラに使用されている。</summary>
        UsedByPOSLinkageCamera = 7,
        /// <summary>階層管理に使用されている（ASXのみ適応）</summary>
        UsedByHierarchy = 8,
    }
}

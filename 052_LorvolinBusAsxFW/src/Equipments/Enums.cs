namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// レイアウトの種類
    /// </summary>
    public enum AreaLayoutType
    {
        /// <summary>
        /// 通常レイアウト
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 拡大レイアウト
        /// </summary>
        Large = 1,

    }

    /// <summary>
    /// 表示エリア分割レイアウトの種類
    /// </summary>
    public enum AreaQuoridorType
    {
        /// <summary>
        /// ノーマル
        /// </summary>
        Normal = 0,
        /// <summary>
        /// 水平分割
        /// </summary>
        Horizontal = 1,
        /// <summary>
        /// 垂直分割
        /// </summary>
        Vertical = 2
    }
}

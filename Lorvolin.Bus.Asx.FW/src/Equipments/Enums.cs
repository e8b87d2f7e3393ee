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
        /// <summary>
        /// 下寄せレイアウト（３＋４の下段）
        /// </summary>
        Left = 2,

        // Spellings the camera plug-ins (022) read: the "s" layouts (upper row of 3+4) are
        // Normal, the "l" layouts (lower row) are Left.
        Tile = Normal, THREE1 = Normal, FIVE1 = Normal, SIX1 = Normal, SEVEN1 = Normal, TEN1 = Normal, THIRTEEN1 = Normal,
        YokoTile = Left, THREE2 = Left, FIVE2 = Left, SIX2 = Left, SEVEN2 = Left, TEN2 = Left, THIRTEEN2 = Left,
        // Spellings 054 and 057 read, by the same settings ("s" = Normal, "l" = Left).
        Vertical = Normal, Auto = Normal, Large1 = Left, Horizontal = Left, Half = Left,
        Mosaic = Normal,
        // Spellings the fish-eye camera plug-in (055) reads ("s" = Normal, "l" = Left, as above).
        Standard = Normal, Side = Left,
        // The LiveMonitorIP viewer (016): "S" cells are the normal ones, "M" the enlarged cells of a layout.
        S = Normal, M = Large,
        // The ND300 plug-in (062): pattern 1 ("s") and pattern 2 ("l", the large pane of 3 panes).
        P1 = Normal, P2 = Left,
        // The NT304 plug-in (042): the "s" and "l" layouts.
        AreaLayoutTypeSquare = Normal, AreaLayoutTypeRect = Left,
        // The fish-eye camera plug-in (055): the live view's "s" and "l" layouts, the SD playback's "s".
        Single = Normal, Line = Left, Small = Normal,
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
        Vertical = 2,

        // Spellings the recorder plug-ins (033) read.
        WhiteWash = Normal,
        HorizonalQuoridor = Horizontal,
        VerticalQuoridor = Vertical,

        // Spellings the camera plug-ins (022) read.
        None = Normal,
        // Spellings 054 and 057 read.
        Free = Normal, Landscape = Horizontal, Portrait = Vertical,
        // 021: three areas with one large on the right (as VERTICAL3b1); a split nothing of this suite sets.
        PipRight1Big_2_quoridor = Vertical, Quoridor = 3,
        Yoko = Horizontal, HORIZONTAL3b1 = Horizontal, HORIZONTAL6 = Horizontal,
        Tate = Vertical, VERTICAL2 = Vertical, VERTICAL3b1 = Vertical, VERTICAL4 = Vertical, VERTICAL5 = Vertical, VERTICAL6 = Vertical,
        // 055: the 4:3 aspect is the undivided area, 16:9 the horizontal split.
        Aspect4To3 = Normal, Aspect16To9 = Horizontal,
        // The LiveMonitorIP viewer (016): none, 16:9 (landscape) and 3:4 (portrait) cells.
        NONE = Normal, A16_9 = Horizontal, B3_4 = Vertical,
        // The NT304 plug-in (042).
        VerticalLayout = Vertical, HorizontalLayout = Horizontal,
    }
}

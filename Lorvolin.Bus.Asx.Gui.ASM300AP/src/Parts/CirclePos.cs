using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>
    /// CircleButtonの表示位置の定義です。
    /// </summary>
    public enum CirclePos
    {
        /// <summary>
        /// なし
        /// </summary>
        None = -1,
        /// <summary>
        /// 円の上（中心の上）
        /// </summary>
        Top,
        /// <summary>
        /// 円の右上
        /// </summary>
        TopRight,
        /// <summary>
        /// 円の右
        /// </summary>
        Right,
        /// <summary>
        /// 円の右下
        /// </summary>
        BottomRight,
        /// <summary>
        /// 円の下
        /// </summary>
        Bottom,
        /// <summary>
        /// 円の左下
        /// </summary>
        BottomLeft,
        /// <summary>
        /// 円の左
        /// </summary>
        Left,
        /// <summary>
        /// 円の左上
        /// </summary>
        TopLeft,
        /// <summary>
        /// 円の上そのもの
        /// </summary>
        CircleTop,
        /// <summary>
        /// 円の右そのもの
        /// </summary>
        CircleRight,
        /// <summary>
        /// 円の下そのもの
        /// </summary>
        CircleBottom,
        /// <summary>
        /// 円の左そのもの
        /// </summary>
        CircleLeft,
        /// <summary>
        /// 円そのもの（長方形でパターンを描く）
        /// </summary>
        CircleRect
    }
}

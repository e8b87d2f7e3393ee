using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckBoxControl
{
    #region イベント用クラス定義

    /// <summary>
    /// チェックボックスクリック、状態変更イベントデリゲート
    /// </summary>
    public delegate void CheckBoxControlEventHandler(object sender, CheckBoxControlEventArgs e);

    #endregion

}

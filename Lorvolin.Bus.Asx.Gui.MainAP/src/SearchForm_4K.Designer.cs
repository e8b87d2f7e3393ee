namespace Lorvolin.Bus.Asx.Gui.MainAP {
    /// <summary>
    /// SearchForm_4K クラスのデザイナ サポート メソッドです。
    /// このメソッドの内容をコード エディタで変更しないでください。
    /// </summary>
    partial class SearchForm_4K {
    }
}

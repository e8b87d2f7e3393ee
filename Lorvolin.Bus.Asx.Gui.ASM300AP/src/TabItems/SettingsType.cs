using System.Text;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems
{
    /// <summary>
    /// 設定メニュー画面種別です。
    /// </summary>
    public enum SettingsType
    {
        /// <summary>
        /// システムメニュー
        /// </summary>
        System = 0,
        /// <summary>
        /// 機器メニュー
        /// </summary>
        Device = 1,
        /// <summary>
        /// ユーザ・権限メニュー
        /// </summary>
        User = 2,
        /// <summary>
        /// グループメニュー
        /// </summary>
        Group = 3,
        /// <summary>
        /// フォルダメニュー
        /// </summary>
        Folder = 4,
        /// <summary>
        /// シーケンスメニュー
        /// </summary>
        Sequence = 5,
        /// <summary>
        /// スタート監視設定メニュー
        /// </summary>
        StartMonitor = 6,
        /// <summary>
        /// MAP設定メニュー
        /// </summary>
        Map = 7,
        /// <summary>
        /// 顔照合メニュー
        /// </summary>
        FaceSearch = 8,
        /// <summary>
        /// イベントメニュー
        /// </summary>
        Event = 9,
        /// <summary>
        /// 通信メニュー
        /// </summary>
        Communication = 10,
        /// <summary>
        /// プリセットコントローラー割当メニュー
        /// </summary>
        Controller = 11,
        /// <summary>
        /// メンテナンスメニュー
        /// </summary>
        Maintenance = 12,
        /// <summary>
        /// ライセンスメニュー
        /// </summary>
        License = 13,
        /// <summary>
        /// 子プロセス再起動
        /// </summary>
        RebootChild = 14,
        /// <summary>
        /// POSメニュー
        /// </summary>
        Pos = 15,
        /// <summary>
        /// INI設定メニュー
        /// </summary>
        INI = 16,
        /// <summary>
        /// 子プロセス終了
        /// </summary>
        TerminateChild = 17,
        /// <summary>
        /// デコーダメニュー
        /// </summary>
        Decoder = 18
    }
}

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments; 
using CALRIVEX.Lib.VIApi;
using Lorvolin.Bus.Asx.FW.Exceptions;
using Lorvolin.Bus.Asx.FW.DateLib;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Runtime.Remoting;
using System.Net.Sockets;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.Manager
{
    /// <summary>
    /// 外部コマンド解析結果
    /// </summary>
    public enum AnalyzedResult
    {
        /// <summary>
        /// 正常
        /// </summary>
        OK = 0,

        /// <summary>
        /// CGI名誤り
        /// </summary>
        CGI_NAME_ERROR = 1,

        /// <summary>
        /// モニタパラメータ誤り
        /// </summary>
        MON_PARAM_ERROR = 2,

        /// <summary>
        /// パラメータ種類数誤り
        /// </summary>
        PARAM_NUMBER_ERROR = 3,

        /// <summary>
        /// パラメータ値誤り
        /// </summary>
        PARAM_VALUE_ERROR = 4,

        /// <summary>
        /// 予期せぬ動作
        /// </summary>
        UNEXPECTED_ERROR = 5,

        /// <summary>
        /// 受信CGI情報NULL
        /// </summary>
        RECEIVE_CGI_NULL_ERROR = 6,

        /// <summary>
        /// 指定モニタに画面表示にないエラー
        /// </summary>
        NO_MONITOR_DISPLAY_ERROR = 7,

        /// <summary>
        /// シーケンス実行中エラー
        /// </summary>
        SEQUENCE_EXECUTION_ERROR = 8,

        /// <summary>
        /// 設定画面表示中エラー
        /// </summary>
        DISPLAYED_SETTING_SCREEN_ERROR = 9,

        /// <summary>
        /// 検索中エラー
        /// </summary>
        SEARCHING_ERROR = 10,

        /// <summary>
        /// POS表示中エラー
        /// </summary>
        DISPLAYED_POS_SCREEN_ERROR = 11,

        /// <summary>
        /// 操作継続許可なしエラー
        /// </summary>
        NO_CLOSE_PERMISSION_ERROR = 12,

        /// <summary>
        /// PCMOR表示中エラー
        /// </summary>
        DISPLAYED_PCMOR_SCREEN_ERROR = 13,

        /// <summary>
        /// フライアウトメニュー表示中エラー
        /// </summary>
        FLYOUT_MENU_SHOWING_ERROR = 14,

        /// <summary>
        /// ウィンドウ使用不可エラー
        /// </summary>
        UNENABLED_WINDOW_ERROR = 15,

        /// <summary>
        /// カメラ使用不可エラー
        /// </summary>
        UNENABLED_CAMERA_ERROR = 16,

        /// <summary>
        /// ポジション数が画面表示可能ポジション数を超えているエラー
        /// </summary>
        POSITION_EXCEED_SCREEN_DISPLAY_ERROR = 17,

        /// <summary>
        /// 画面数がモニタの最大数を超えているエラー
        /// </summary>
        SCREEN_COUNT_EXCEED_MAX_MONITER_COUNT_ERROR = 18,

        /// <summary>
        /// 再生中時の表示可能画面切替不可エラー
        /// </summary>
        CHANGE_SCREEN_DURING_PLAY_BACK_ERROR = 19,

        /// <summary>
        /// グループ使用不可エラー
        /// </summary>
        UNENABLED_GROUP_ERROR = 20,

        /// <summary>
        /// シーケンス使用不可エラー
        /// </summary>
        UNENABLED_SEQUENCE_ERROR = 21,

        /// <summary>
        /// シーケンスが開始できない状態でのシーケンス要求エラー
        /// </summary>
        SEQUENCE_STATE_ERROR = 22,

        /// <summary>
        /// 排他制御エラー
        /// </summary>
        EXCLUSION_CONTROL_ERROR = 23,

        /// <summary>
        /// 魚眼切り出しモード変更不可エラー
        /// </summary>
        UNENABLE_CHANGE_FISHEYE_MODE_ERROR = 24,

        /// <summary>
        /// 再生不可エラー
        /// </summary>
        UNENABLE_PLAY_ERROR = 25,

        /// <summary>
        /// 再生状態エラー
        /// </summary>
        PLAY_STATE_ERROR = 26,

        /// <summary>
        /// アラーム通知オフエラー
        /// </summary>
        ALARM_NOTIFICATION_OFF_ERROR = 27,

        /// <summary>
        /// アラーム連動実行中
        /// </summary>
        ALARMLINKAGE_EXECUTION_ERROR = 28,

        /// <summary>
        /// アラームブザー停止不可エラー
        /// </summary>
        ALARM_BUZZER_OFF_ERROR = 29,

        /// <summary>
        /// HDDパネル表示をしているため機器設定不可
        /// </summary>
        HDD_PANEL_DISPLAY_ERROR = 30,

        /// <summary>
        /// HDDスリープダイアログel表示をしているため機器設定不可
        /// </summary>
        DISPLAYED_HDD_SLEEP_DIALOG_ERROR = 31,

        /// <summary>
        /// 設定操作不可中のため機器設定不可
        /// </summary>
        UNENABLE_SET_ERROR = 32,

        /// <summary>
        /// 検索操作不可中のため機器設定不可
        /// </summary>
        UNENABLE_SEARCH_ERROR = 33,
        /// <summary>
        /// 設定中
        /// </summary>
        SETTING_ERROR = 34,
        /// <summary>
        /// HTTP外部制御コマンド数の上限を超えた場合
        /// </summary>
        EXCEED_MAX_COUNT_ERROR =35
    }

}

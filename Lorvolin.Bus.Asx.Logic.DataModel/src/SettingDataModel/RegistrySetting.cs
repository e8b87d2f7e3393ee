using System;
using System.Data.SqlTypes;
using System.Windows;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// マスタテーブルの設定情報を保持するクラスです
    /// </summary>
    [Serializable()]
    public class RegistrySetting
    {
        #region メンバ変数
        /// <summary>
        /// インストール時に選択した言語
        /// </summary>
        public String LanguageValue { get; set; }
        /// <summary>
        /// 日付フォーマット
        /// </summary>
        public Int32 DateFormatValue { get; set; }
        /// <summary>
        /// 時間フォーマット
        /// </summary>
        public Int32 HourFormatValue { get; set; }
        /// <summary>
        /// ディスプレイ設定（16bit・32bit）
        /// </summary>
        public Int32 ColorType { get; set; }
        /// <summary>
        /// 画像表示形式
        /// </summary>
        public Int32 ImageDisplayMethod { get; set; }
        /// <summary>
        /// ライブ音声再生設定
        /// </summary>
        public Int32 AudioLivePlay { get; set; }
        /// <summary>
        /// モニタ連動オペレーションの上限モニター数
        /// </summary>
        public Int32 OpeMonitorMax { get; set; }
        /// <summary>
        /// ライブモニターの上限モニター数
        /// </summary>
        public Int32 LiveMonitorMax { get; set; }
        /// <summary>
        /// HD300のリフレッシュレート
        /// </summary>
        public Int32 HD300RefreshRate { get; set; }
        /// <summary>
        /// オペレーション開始画面のモニター制御モード
        /// </summary>
        public Int32 OpeStartMonitor { get; set; }
        /// <summary>
        /// 外部Interface設定
        /// </summary>
        public Int32 OuterInterface { get; set; }
        /// <summary>
        /// 外部Interfaceポート
        /// </summary>
        public Int32 OuterInterfacePort { get; set; }
        /// <summary>
        /// 滑らか早送り
        /// </summary>
        public Int32 SmoothFastPlay { get; set; }
        /// <summary>
        /// 魚眼映像の展開処理
        /// </summary>
        public Int32 FishEyeDecodeMode { get; set; }
        /// <summary>
        /// モニター起動での設定
        /// </summary>
        public Int32 FaceSearchMonitorStarter { get; set; }
        /// <summary>
        /// 滑らか画面描画
        /// </summary>
        public Int32 SmoothView { get; set; }
        /// <summary>
        /// ロゴマーク表示
        /// </summary>
        public Int32 Logo { get; set; }
        /// <summary>
        /// 映像のパレットモード
        /// </summary>
        public Int32 Halftone { get; set; }
        /// <summary>
        /// 画面フレームモード
        /// </summary>
        public Int32 Fullrange { get; set; }
        /// <summary>
        /// 画面描画モード
        /// </summary>
        public Int32 Drawmode { get; set; }
        /// <summary>
        /// マイク音量調整
        /// </summary>
        public Int32 MicVolume { get; set; }
        /// <summary>
        /// 画面表示サイズ
        /// </summary>
        public Int32 UseDisplaySize { get; set; }
        /// <summary>
        /// ライブモニター操作パネル
        /// </summary>
        public Int32 PanelBar { get; set; }
        /// <summary>
        /// カメラ選択階層表示
        /// </summary>
        public Int32 HierarchyMode { get; set; }
        /// <summary>
        /// 停止後の状態
        /// </summary>
        public Int32 PlayContinue { get; set; }
        /// <summary>
        /// オートログアウト
        /// </summary>
        public Int32 AutoLogout { get; set; }
        /// <summary>
        /// カメラ選択表示
        /// </summary>
        public Int32 CameraSelectDisplay { get; set; }
        /// <summary>
        /// 画像保存
        /// </summary>
        public Int32 ImageSave { get; set; }
        /// <summary>
        /// MJPEGの差分ストリーム表示
        /// </summary>
        public Int32 PlayStream { get; set; }
        /// <summary>
        /// ツールチップ表示
        /// </summary>
        public Int32 ToolTipDisplay { get; set; }
        /// <summary>
        /// 映像情報のオーバレイ表示
        /// </summary>
        public Int32 ImageInfoDisplay { get; set; }
        /// <summary>
        /// 映像情報のオーバレイ表示文字色
        /// </summary>
        public Int32 ImageInfoDisplayColor { get; set; }
        /// <summary>
        /// アラームログ（COA）出力機能
        /// </summary>
        public Int32 AlarmLog { get; set; }
        /// <summary>
        /// 機器障害ログ（COA）出力機能
        /// </summary>
        public Int32 EquipmentErrorLog { get; set; }
        /// <summary>
        /// ネットワーク異常ログ（COA）出力機能
        /// </summary>
        public Int32 NetworkErrorLog { get; set; }
        /// <summary>
        ///カメラ名称表示
        /// </summary>
        public Int32 CameraNameDisplay { get; set; }
        /// <summary>
        ///地図プレビュー表示
        /// </summary>
        public Int32 MapPreview { get; set; }
        /// <summary>
        ///カメラ枠枠線表示
        /// </summary>
        public Int32 CameraBorder { get; set; }
        #endregion
    }
}

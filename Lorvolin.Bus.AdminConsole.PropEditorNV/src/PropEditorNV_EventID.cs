namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>プロパティエディタNVの画面イベント定義用列挙型</summary>
    public enum PropEditorNV_EventID
    {
        /// <summary>Null(存在しないID)</summary>
        NonEvent = 0,
        /// <summary>プロパティエディタNVメイン画面 Closing保存処理</summary>
        PropEditorNVMainView_ClosingSave,
        /// <summary>プロパティエディタNVメイン画面 Closing処理</summary>
        PropEditorNVMainView_Closing,
        /// <summary>設定メイン画面 Detable時処理</summary>
        SetupMainView_TabDeselecting,
        /// <summary>設定メイン画面 Tabチェンジ時処理</summary>
        SetupMainView_TabChange,
        /// <summary>カメラ登録画面 編集画面開き処理</summary>
        PageCameraRegistListView_OpenEdit,
        /// <summary>カメラ登録画面 モデル名変更処理</summary>
        PageCameraRegistView_ModelChange,
        /// <summary>カメラ登録画面 Save閉じる処理</summary>
        PageCameraRegistView_SaveClose,
        /// <summary>カメラ登録画面 Cancel閉じる処理</summary>
        PageCameraRegistView_CancelClose,
        /// <summary>カメラ登録画面 アドレスチェック処理</summary>
        PageCameraRegistView_CheckAddress,
        /// <summary>カメラ登録画面 ユーザー名チェック処理</summary>
        PageCameraRegistView_CheckUserName,
        /// <summary>カメラ登録画面 パスワードチェック処理</summary>
        PageCameraRegistView_CheckPassword,
        /// <summary>カメラ登録画面 ポート番号チェック処理</summary>
        PageCameraRegistView_CheckPortNo,
        /// <summary>カメラ登録画面 変更ポート番号チェック処理</summary>
        PageCameraRegistView_CheckChangePortNo,
        /// <summary>録画設定画面 編集画面開き処理</summary>
        PageRecordingSettingListView_OpenEdit,
        /// <summary>録画設定画面 解像度の選択処理</summary>
        PageRecordingSettingView_ResolutionChange,
        /// <summary>録画設定画面 Save閉じる処理</summary>
        PageRecordingSettingView_SaveClose,
        /// <summary>録画設定画面 Cancel閉じる処理</summary>
        PageRecordingSettingView_CancelClose,
        /// <summary>顔検知アラーム設定アラームモード時チェック処理</summary>
        PageEventFaceAlmView_CheckAlarmMode,
    }
}

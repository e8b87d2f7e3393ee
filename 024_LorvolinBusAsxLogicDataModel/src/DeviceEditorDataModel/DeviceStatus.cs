namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 装置操作の状態
    /// </summary>
    public enum DeviceStatus
    {
        /// <summary>OK</summary>
        OK,
        /// <summary>キャンセル(失敗ではないので注意)</summary>
        Canceled,
        /// <summary>エラー：原因不明</summary>
        ErrorUnknown,
        /// <summary>エラー：装置に指定したIPアドレスを設定できなかった</summary>
        ErrorNetSetIPAddress,
        /// <summary>エラー：認証ユーザ・パスワードを設定できなかった</summary>
        ErrorNetRegistUser,
        /// <summary>エラー：装置接続タイムアウト</summary>
        ErrorNetTimeout,
        /// <summary>エラー：装置から認証エラー</summary>
        ErrorNetAuthorization,
        /// <summary>エラー：装置から認証エラー（３回目）</summary>
        ErrorNetForbidden,
        /// <summary>エラー：装置接続失敗 Notfoundエラー</summary>
        ErrorNetUrlNotFound,
        /// <summary>エラー：選択された製品タイプとCamera/Encoder/IP-Decoderの機種名が異なる</summary>
        ErrorRegistModelNotMatch,
        /// <summary>エラー：サポートしていない機種</summary>
        ErrorModelNotSupport,
        /// <summary>エラー：ファームウェアバージョンが古すぎる</summary>
        ErrorModelBadVersion,
        /// <summary>エラー：認証タイプが違う</summary>
        ErrorNetAuthorizationType,
        /// <summary>The console (017) reads OK under this name.</summary>
        Normal = OK,
        /// <summary>The administrator registration (051 SendCgiForEquipmentSetting): registered, or the user could not be set.</summary>
        NoError = OK,
        FailedRecord = ErrorNetRegistUser,
    }
}

namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
//*****************************************************************************
/// <summary>
/// エラーの分類 (eErrClassesクラス)
/// </summary>
//*****************************************************************************
    public enum eErrClasses
    {
        /// <summary>初期値</summary>
        Dummy = 0,

        /// <summary>正常終了</summary>
        OK = 3000,
        
        /// <summary>解凍できなかった</summary>
        GZip,
        /// <summary>制御クラスの作成に失敗</summary>
        CreateControlClassInstance,
        /// <summary>ファイルを開くのに失敗した</summary>
        ErrFileLoad,
        /// <summary>ファイルの保存に失敗した</summary>
        ErrFileSave,
        /// <summary>バージョンアップファイル名作成に失敗した</summary>
        ErrVersionUpFileName,
        /// <summary> ファイル名作成に失敗した</summary>
        ErrFileName,
        /// <summary> ファイルのフォーマットが異常</summary>
        ErrFileFormat,

        //5800系セットアップファイル保存・読込
        /// <summary> セットアップファイル保存失敗</summary>
        ErrSaveDevicePropertyFile,
        /// <summary> セットアップファイル保存失敗(共通情報)</summary>
        ErrSaveDevicePropertyFileCommon,
        /// <summary> セットアップファイル保存失敗(レコーダ情報)</summary>
        ErrSaveDevicePropertyFileRecorder,
        /// <summary> セットアップファイル保存失敗(エンコーダ情報)</summary>
        ErrSaveDevicePropertyFileEncoder,
        /// <summary> セットアップファイル保存失敗(デコーダ情報)</summary>
        ErrSaveDevicePropertyFileDecoder,
        /// <summary> セットアップファイル保存失敗(カメラ情報)</summary>
        ErrSaveDevicePropertyFileCamera,
        /// <summary> セットアップファイル読込失敗</summary>
        ErrLoadDevicePropertyFile,
        /// <summary> セットアップファイル読込失敗(共通情報)</summary>
        ErrLoadDevicePropertyFileCommon,
        /// <summary> セットアップファイル読込失敗(レコーダ情報)</summary>
        ErrLoadDevicePropertyFileRecorder,
        /// <summary> セットアップファイル読込失敗(エンコーダ情報)</summary>
        ErrLoadDevicePropertyFileEncoder,
        /// <summary> セットアップファイル読込失敗(デコーダ情報)</summary>
        ErrLoadDevicePropertyFileDecoder,
        /// <summary> セットアップファイル読込失敗(カメラ情報)</summary>
        ErrLoadDevicePropertyFileCamera
    }

//*****************************************************************************
/// <summary>
/// エラーの詳細 (eErrDetailsクラス)
/// </summary>
//*****************************************************************************
    public enum eErrDetails
    {
        /// <summary>初期値</summary>
        Dummy = 0,

        /// <summary>正常終了</summary>
        OK = 3000,

        /// <summary> 詳細不明</summary>
        ErrUnknown,
        /// <summary> 無効な値</summary>
        ErrBadParmeter,
        /// <summary> アクセスが拒否された</summary>
        ErrUnauthorizedAccess,
        /// <summary>引数std.exception null参照</summary>
        ErrArgumentNull,
        /// <summary> ローカルまたはリモートパラメータが無効</summary>
        ErrArgument,
        /// <summary> ディレクトリが見つからない</summary>
        ErrDirectoryNotFound,
        /// <summary> 絶対パスが最大長を超えている</summary>
        ErrPathTooLong,
        /// <summary>ファイル I/O エラー</summary>
        ErrIO,
        /// <summary> セキュリティエラー</summary>
        ErrSecurity,

        /// <summary>解凍できなかった</summary>
        ErrMustDecodeGZip,
        /// <summary>漢字を含んでいる</summary>
        ErrContainKanji,
        /// <summary>ファイル拡張子の判断に失敗した</summary>
        ErrFileExtension,
        /// <summary>ファイル名作成に失敗した</summary>
        ErrFileNameFormat,
        /// <summary>ファイルのフォーマットが異常</summary>
        ErrFileFormat,
        /// <summary>未対応の機種名が含まれている</summary>
        ErrNotSupportModel,
        /// <summary>ファイルを開くのに失敗した</summary>
        ErrFileCouldNotOpen,

        // ERROR_FILE_SYSTEM用
        //--------------------------------------------

        /// <summary>システムエラー</summary>
        ErrSystem,
        /// <summary>未実装機能</summary>
        ErrNotImplemented,
        /// <summary>パスが存在しない</summary>
        ErrPathNotFound,
        /// <summary>パスにファイルを保存できない</summary>
        ErrPathWritePermit,
        /// <summary> ファイルが存在しない</summary>
        ErrFileNotFound,
        /// <summary> ファイルに書き込むことが出来ない</summary>
        ErrFileWritePermit,
        /// <summary> 指定されたファイルを開くことが出来ない</summary>
        ErrFileOpen,
        /// <summary>ファイルの読み込みに失敗した</summary>
        ErrFileRead,
        /// <summary> ファイルの書込みに失敗した</summary>
        ErrFileWrite,
        /// <summary> ファイルサイズ不正</summary>
        ErrFileSize,
        /// <summary>(ファイルダウンロード専用) チェックサムの不一致</summary>
        ErrCheckSum,

        /// <summary> バージョン確認エラー</summary>
        ErrCheckVersion,
        /// <summary> 該当する情報が無い</summary>
        ErrNotAvailable,
        /// <summary> サポートしていないファイルフォーマット</summary>
        ErrNotSupport,
        /// <summary> サポートしていないプロパティ</summary>
        ErrNotSupportProperty,
        /// <summary> 無効な値</summary>
        ErrInvalidValue,
        /// <summary> バージョンファイルがフォルダ内に存在しない</summary>
        ErrNotFoundVersionFile,
        /// <summary> サポートしていないバージョンアップファイルフォーマット</summary>
        ErrNotSupportVersinoFileFormat,
        /// <summary> サポートしていないバージョンアップ拡張単位</summary>
        ErrNotSupportVersionUpExtendUnit,
        /// <summary>サポートしていないバージョンアップ拡張単位（必要システム容量不足）</summary>
        ErrNotSupportVersionUpExtendUnitNotEnoughSystemVersion,

        /// <summary> セットアップ情報ファイルのバージョンが対応していない</summary>
        ErrNotFoundControlClass,
        /// <summary> 変更不能な項目</summary>
        ErrGetFileInformation,
        /// <summary>未対応のファイルフォーマット</summary>
        ErrFormatNotSupportSetupFile,
        /// <summary>不正な値</summary>
        ErrFormatAlarmVmdArea1Range,
        /// <summary>不正な値</summary>
        ErrFormatUserLevel,
        /// <summary>不正な値</summary>
        ErrFormatDHCP,
        /// <summary>不正な値</summary>
        ErrFormatIPv4Address,
        /// <summary>不正な値</summary>
        ErrFormatHttpPort,
        /// <summary>不正な値</summary>
        ErrFormatMACAddress,
        /// <summary>不正な値</summary>
        ErrFormatImageCompression,
        /// <summary>不正な値</summary>
        ErrFormatModel,
        /// <summary>不正な値</summary>
        ErrFormatScheduleEventBuzzer,
        /// <summary>不正な値</summary>
        ErrFormatScheduleTimeTable,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChEnableLiveVideo,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChManualRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChScheduleRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChPreRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChPreRecTime,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChPostRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChPostRecTime,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChEnableRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramChSDMemoryRec,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramTimetableAlarmMessage,
        /// <summary>不正な値</summary>
        ErrFormatScheduleProgramTimetableEvent,
        /// <summary>不正な値</summary>
        ErrFormatEmergencyRecRecordingTime,
        /// <summary>不正な値</summary>
        ErrFormatEmergencyRecordRecRate,
        /// <summary>不正な値</summary>
        ErrFormatEmergencyRecordEnableRec,
        /// <summary>不正な値</summary>
        ErrFormatEmergencyRecordEnableSDMemoryRecord,
        /// <summary>不正な値</summary>
        ErrFormatCreateType,
        /// <summary>対応していない項目。無視する</summary>
        ErrFormatUnknownColumn,
        /// <summary>不正な値</summary>
        ErrFormatSummerTimeIN,
        /// <summary>不正な値</summary>
        ErrFormatSummerTimeOUT,
        /// <summary>不正な値</summary>
        ErrFormatUserName,
        /// <summary>不正な値</summary>
        ErrFormatPassword,
        /// <summary>不正な値</summary>
        ErrFormatCameraTitle,
        /// <summary>不正な値</summary>
        ErrFormatMpegUnicastImagePort,
        /// <summary>不正な値</summary>
        ErrFormatMpegUnicastAudioPort,
        /// <summary>不正な値</summary>
        ErrFormatDomain,
        /// <summary>不正な値</summary>
        ErrFormatVmdArea,
        /// <summary>IPアドレスの重複</summary>
        ErrDuplicatedIPAddress,
        /// <summary>機種名が不正</summary>
        ErrRegistDeviceModelOkIPNothing,
        /// <summary>機種名のみ不正</summary>
        ErrRegistDeviceIpOkModelNothing,
        /// <summary>未設定の機種が含まれているためカメラ設定ファイルの読込が一部中断されました</summary>
        ErrNotFoundPropertySetupFile,
        /// <summary> 不正な値(予約録画録画レート"ＳＤメモリ",緊急録画記録レート"ＳＤメモリ", の場合)</summary>
        ErrScheduleChangedSdMemoryRecRateToOff,
        /// <summary> 不正な値(緊急録画記録レート"ＳＤメモリ"の場合)</summary>
        ErrEmergencyChangedSdMemoryRecRateToOff,
        /// <summary> テレビ送出時とエンコード方式の設定が一緒だと、キレイな映像が出ない</summary>
        ErrNotMatchTelevisionEncodingType
    }
}

/*
 * Defines device kinds, progress states, TV systems and recorder model numbers. DeviceInfoBasic
 * keeps the kind as a plain int in DevType and casts it back, so every member's number, including
 * the implicit ones, must stay as it is.
 */
namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    /// <summary>
    /// 機器種別（DeviceInfoBasic.DevType, SharedInstance.ModelNameHash のキー）
    /// </summary>
    public enum eSaDeviceKinds
    {
        Unknown = -1,
        Recorder = 0,
        /// <summary>
        /// Implicit values follow Recorder: Camera is 1, Decoder 2, RecCam 3, RecorderPlayer 4,
        /// RemoteDisplayController 5 and Hdr_At2 6.
        /// </summary>
        Camera,
        Decoder,
        RecCam,
        /// <summary>レコーダー・プレーヤー</summary>
        RecorderPlayer,
        /// <summary>リモートディスプレイコントローラー（既定アカウント manager）</summary>
        RemoteDisplayController,
        /// <summary>HDR-AT2（機種名を結果で置き換えない）</summary>
        Hdr_At2,
        /// <summary>本体（AcFileIO のバージョンアップ判定での名前）</summary>
        SAC_DEV_KIND_SYSTEM = Recorder,
    }

    /// <summary>
    /// 進捗画面での対象デバイスの状態
    /// </summary>
    public enum eProgressDeviceStates
    {
        Wait = 0,
        Start,
        Finished,
        Cancelled,
        ETC,
    }

    /// <summary>
    /// システム設定のテレビ方式（NTSC/PAL）
    /// </summary>
    public enum TelevisionEncodingTypes
    {
        NTSC = 1,
        PAL = 2
    }
}

namespace Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin
{
    /// <summary>
    /// レコーダーの機種番号
    /// </summary>
    public enum ModelRecorder
    {
        MODEL_INVALID = -1,
        /// <summary>
        /// Numbering is implicit from 0: MODEL_PT400 is 5, ND257A 10, KX600 18 and nokton 21, so
        /// inserting a member shifts every later number.
        /// </summary>
        MODEL_NO = 0,
        MODEL_NO_2,
        MODEL_NO_4,
        MODEL_NO_4ZURE,
        MODEL_NO_PC,
        MODEL_PT400,
        MODEL_PT400H,
        MODEL_SD400,
        MODEL_SD400H,
        MODEL_SN400H,
        ND257A,
        ND258A,
        ND313A,
        ND323A,
        ND333AP,
        ND334AP,
        ND336AP,
        ND337AP,
        KX600,
        Unknown,
        seqrec,
        nokton,
    }
}

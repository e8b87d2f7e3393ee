/*
 * Declares the definitions that the camera model classes share within the partial CamCtrl class.
 * These are the CGI table kinds, the model codes at the start of a .pcs settings file, the
 * per-level setting maps, and virtual hooks whose base versions do nothing model-specific.
 */
using System.Collections.Generic;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;

namespace Lorvolin.Bus.AdminConsole.AcCamCtrl
{
    /// <summary>
    /// カメラ制御クラス：機種クラスが共通に使う定義
    /// </summary>
    public partial class CamCtrl
    {
        /// <summary>CGI 名称テーブルの種別（CreateCgiNameTable）</summary>
        protected enum eCgiKinds
        {
            /// <summary>
            /// Only eNone has an explicit value. The rest count up from 1 to 20 (eSetSvServ), so
            /// inserting a member shifts every later one.
            /// </summary>
            eNone = 0,
            eCgiNetwork,
            eCgiPanaAlm,
            eCgiRegAddr,
            eCgiSetBasic1,
            eCgiSetJpeg,
            eCgiSetStream,
            eCgiSetRtsp,
            eCgiSetMpeg,
            eCgiSetMpeg2,
            eCgiSetAudio,
            eCgiJpegAlarm,
            eCgiSetVmdArea,
            eCgiSetVmdPlay,
            eCgiSetSdCard,
            eCgiTime,
            eCgiSetBasic2,
            eCgiRegUser,
            eEasyIp_Set,
            eSetImageMode,
            eSetSvServ,
        }

        /// <summary>設定ファイル（.pcs）先頭の機種区分：CAM1=1、CAM2120=2、CAM2=3</summary>
        protected enum PcsCameraKinds
        {
            CAM1 = 1,
            CAM2120 = 2,
            CAM2 = 3,
        }

        /// <summary>ユーザーレベルごとの変更前・変更後の設定と送信先（かんたん設定の送信）</summary>
        protected Dictionary<int, string> m_ItemSettingBefore = new Dictionary<int, string>();
        /// <summary>
        /// Like m_ItemSettingBefore, these maps are keyed by user level, so each level holds at
        /// most one entry.
        /// </summary>
        protected Dictionary<int, string> m_ItemSettingAfter = new Dictionary<int, string>();
        protected Dictionary<int, string> m_IPAddrSettingBefore = new Dictionary<int, string>();
        protected Dictionary<int, string> m_IPAddrSettingAfter = new Dictionary<int, string>();
        protected Dictionary<int, string> m_SetDataFileName = new Dictionary<int, string>();

        /// <summary>
        /// 言語設定ファイルを FTP でアップロードする（対応する機種がオーバーライドする）
        /// </summary>
        public virtual int UploadFTPInfoLanguage(IPAddress ipAddr, string uploadFileName, CamNetworkInfo camNwInfo, bool bHttps)
        {
            // The base version sends nothing and returns the code MakeDllRetCode builds from these
            // two numbers.
            return MakeDllRetCode(5006, 5017);
        }

        /// <summary>設定値（文字列）を装置の値にする（機種で異なる場合はオーバーライドする）</summary>
        protected virtual string ConvertDevicePropertyToDeviceValue(int kind, string value)
        {
            return value;
        }

        /// <summary>設定値（数値）を装置の値にする（機種で異なる場合はオーバーライドする）</summary>
        protected virtual string ConvertDevicePropertyToDeviceValue(int kind, int value)
        {
            // Invariant culture keeps the text free of regional settings; for example, -5 gives
            // "-5" whatever the machine's locale.
            return value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// ファームウェアを img と bin の 2 回に分けて送る機種か（対応する機種がオーバーライドする）
        /// </summary>
        protected virtual bool FirmUploadTwoStepModel(string modelName)
        {
            // False by default, so models that do not override it are never treated as two-step.
            return false;
        }
    }
}

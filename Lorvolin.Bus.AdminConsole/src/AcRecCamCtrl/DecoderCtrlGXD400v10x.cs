/*
 * Controls the GXD400 v1.0x decoder. It supplies the decoder's model number and setting-file
 * handler, and treats an update reply that contains "Write success." as success. After the reboot
 * it reads the device info back to confirm that the firmware version has changed.
 */
using System;
using System.Net;

using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcFileIO;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// デコーダ GXD400 v1.0x コントローラクラス
    /// </summary>
    public class DecoderCtrlGXD400v10x : DecoderControl
    {
        /// <summary>対象装置のModel</summary>
        public override int ModelNo
        {
            get { return (int)ModelDecoder.GXD400; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DecoderCtrlGXD400v10x() : base()
        {
        }

        /// <summary>設定ファイルの取り扱いクラス</summary>
        protected override DataFileCtrl CreateDataFileControl()
        {
            return new DataFileGxd400V10x();
        }

        /// <summary>
        /// プログラムアップデートの結果：応答に "Write success." があれば成功
        /// </summary>
        protected override bool IsSuccessVersionUpSystemSoftware(string strHttpRes)
        {
            // A null or empty reply fails. The phrase may appear anywhere in the reply.
            return (false == string.IsNullOrEmpty(strHttpRes)) && (0 <= strHttpRes.IndexOf("Write success."));
        }

        /// <summary>
        /// プログラムアップデート後の状態チェック：再起動後のバージョンが更新前と違うこと
        /// </summary>
        protected override int CheckChangedFirmwareVersion(IPAddress iPAddr, int nHttpPortNo, string strUserName, string strPassword, string strCurFirmVer, string modelName)
        {
            StGetInfo getInfo = null;
            // Passing modelName makes GetInfo also fail when the rebooted unit reports a different
            // model.
            int retCode = GetInfo(eSaDeviceKinds.Decoder, iPAddr, nHttpPortNo, strUserName, strPassword, modelName, ref getInfo);
            if (false == IsSuccess(retCode))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, GetDllErrDetail(retCode));
            }
            // The whole version strings are compared, ignoring case. An unchanged version is
            // reported as NG_BOOTUP_VER under the code-upload class; any difference counts as
            // success.
            if (string.Equals(strCurFirmVer, getInfo.ver, StringComparison.OrdinalIgnoreCase))
            {
                return MakeDllRetCode((int)eErrClasses.ErrClsCodeUpload, (int)eDllDetailCode.NG_BOOTUP_VER);
            }
            return MakeDllRetCode(DLL_OK, DLL_OK);
        }
    }
}

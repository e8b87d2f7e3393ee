/*
 * Uploads a settings file to an NX200-family device, with a dedicated path for group (.grp) files
 * and the base class handling every other file type. For a .grp file it fetches a temporary file
 * from the device into SharedInstance.DataPath and copies the caller's file beside it. It then
 * calls UploadProperties with both files while m_NewSetupFileName is temporarily switched to
 * "recgroup.bin", and afterwards deletes both local files and restores the field.
 */
namespace Lorvolin.Bus.AdminConsole.AcRecCtrl {
  using Lorvolin.Bus.AdminConsole.AcCommon;
  using Lorvolin.Bus.AdminConsole.AcProtocol;
  using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
  using System;
  using System.IO;
  using System.Net;
  using System.Runtime.InteropServices;

  /// <summary>
  /// NX201・NX202でプロパティ転送機能(Setfilenameタグ使用時)を使用可能にしたモデルのテクノロジクラスです。<br />
  /// (NX300、NX311、NX200、NX201、NX202)
  /// </summary>
  [ComVisible(false)]
  public class RecCtrlNX200v23x : RecCtrlNX200v10x
  {
    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public RecCtrlNX200v23x()
      : base()
    {
    }

    /// <summary>
    /// 機器へプロパティあるいはプロパティの転送を行います。
    /// </summary>
    /// <param name="iPAddr">対象機器のIPアドレスを指定します。</param>
    /// <param name="httpPortNo">HTTPポート番号を指定します。</param>
    /// <param name="ftpPortNo">FTPポート番号を指定します。</param>
    /// <param name="userName">ログインユーザー名を指定します</param>
    /// <param name="password">ログインパスワードを指定します</param>
    /// <param name="uploadFileName">機器へ転送するファイルの絶対パスを指定します。</param>
    /// <param name="modelName">対象機器の機種名を指定します。</param>
    /// <param name="getInfo">NX200シリーズでは使用しません。指定不要です。</param>
    /// <param name="bHttps">(http・https共用ライブラリ用に定義)pass through.</param>
    /// <returns>0の場合は成功、それ以外の値であれば、戻り値によるエラー処理、又は、DEVCTRL_RET_CD有効値に対応するエラー処理を実行してください。</returns>
    public override int UploadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, String userName, String password, String uploadFileName, String modelName, ref DeviceCtrl.StGetInfo getInfo,
      [MarshalAs(UnmanagedType.U1)] bool bHttps)
    {
      const bool gs_LogSwitch = true;       //アプリケーションログ有効
      String SaveFilePath;
      int nRet;
      String TempNewFileName;

      String savefilePath = String.Empty;

      if (null == iPAddr)
      {
        throw new ArgumentNullException("ipAddr");
      }

      // The extension test ignores case, so "rec.grp" and "rec.GRP" both take the group path.
      if (Path.GetExtension(uploadFileName).ToUpper() == ".GRP")
      {
        // These values are kept in instance fields rather than passed on, since the calls below
        // take no credentials or port numbers as arguments.
        m_strAdminUserName = userName;
        m_strAdminPassword = password;

        m_nFtpPortNo = ftpPortNo;
        m_nHttpPortNo = httpPortNo;

        /* 一時ファイル名取得 */
        TempNewFileName = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12) + ".tmp";
        string[] setupname = new String[2] { TempNewFileName, null };
        // Both local names start with the device address text and 12 random characters, which
        // keeps files for different devices or repeated calls apart in the shared data folder.
        SaveFilePath = ConvertIp.ToString(iPAddr.GetAddressBytes()) + StdProtocolCommon.CreateRandString(12) + ".bin";  //機器から取り込むファイル名を作成

        #region Application Log
        // The constant is true, so the entry is written only when EnableLog is true.
        if (gs_LogSwitch == SharedInstance.EnableLog)
        {
          SharedInstance.AppLog.Write(String.Format(null, "NX200 download temporary file name : {0:s}", TempNewFileName));
        }
        #endregion

        /* 旧ファイル削除及びセットアップファイル転送 */
        TempNewFileName = null;
        // The local is cleared first so that the name used afterwards is whatever this call leaves
        // in it. A failure returns here, before any local copy exists.
        nRet = DownloadSetupFile(iPAddr, SharedInstance.DataPath, setupname, true, ref TempNewFileName, bHttps);
        if (!DeviceCtrl.IsSuccess(nRet))
        {
          return nRet;
        }

        // Both names are relative until they are joined with DataPath, the folder the download
        // wrote to and the copy goes to.
        TempNewFileName = Path.Combine(SharedInstance.DataPath, TempNewFileName);
        SaveFilePath = Path.Combine(SharedInstance.DataPath, SaveFilePath);

        //複製ファイル作成処理
        if (SaveFilePath != null)
        {
          // An existing file of that name is overwritten. The caller's file is never modified,
          // because only the copy is uploaded and later deleted.
          File.Copy(uploadFileName, SaveFilePath, true);
        }

        // The previous name is held only for the length of the upload, so later calls on this
        // instance see it again.
        String newFileName = m_NewSetupFileName;
        m_NewSetupFileName = "recgroup.bin";

        nRet = UploadProperties(iPAddr, TempNewFileName, SaveFilePath, false, bHttps);

        // Both files are deleted whatever UploadProperties returned, and that result is still
        // passed back to the caller.
        RemoveFile(SaveFilePath);
        RemoveFile(TempNewFileName);

        m_NewSetupFileName = newFileName;

      }
      else
      {
        nRet = base.UploadProperty(iPAddr, httpPortNo, ftpPortNo, userName, password, uploadFileName, modelName, ref getInfo, bHttps);
      }

      return (nRet);
    }
  }
}

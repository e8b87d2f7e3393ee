/*
 * Reads the current settings of an NX300-family device and converts them into text files for
 * viewing. It builds two file names from the device name, address and version and downloads both
 * files into rootSavePath. It then runs BinaryConvert on the first file, writing the output under
 * "ViewingData". Every failure ends as an integer return code: download errors are thrown and
 * caught back into nRet, and any other exception maps to one fixed code.
 */
namespace Lorvolin.Bus.AdminConsole.AcRecCtrl {
  using Lorvolin.Bus.AdminConsole.AcCommon;
  using Lorvolin.Bus.AdminConsole.AcForms;
  using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
  using System;
  using System.Diagnostics;
  using System.IO;
  using System.Net;
  using System.Runtime.InteropServices;

  /// <summary>
  /// NX300機種用テクノロジクラスです。<br />
  /// (NX300、NX311)
  /// </summary>
  [ComVisible(false)]
  public class RecCtrlNX300 : RecCtrlNX200
  {
    /// <summary>
    /// コンストラクタです。
    /// </summary>
    public RecCtrlNX300()
      : base()
    {
    }

    /// <summary>
    /// 機器のプロパティを取得します。
    /// </summary>
    /// <param name="iPAddr">対象機器のIPアドレスを指定します。</param>
    /// <param name="httpPortNo">HTTPポート番号を指定します。（NX300機種では使用しません）</param>
    /// <param name="ftpPortNo">FTPポート番号を指定します。（NX300機種では使用しません）</param>
    /// <param name="userName">（NX300機種では使用しません）</param>
    /// <param name="password">（NX300機種では使用しません）</param>
    /// <param name="rootSavePath">機器から取得したプロパティを読み込むために保存するテンポラリファイルのパスを指定します。</param>
    /// <param name="modelName">機種名を指定します。</param>
    /// <param name="fileName">（NX300機種では使用しません）</param>
    /// <param name="getInfo">機器に設定されている名称(Name)、バージョン(Ver)、失敗状態(FailState)、共通コード(CommonCode)、機種名(ModelName)を格納した構造体を指定します。</param>
    /// <param name="bHttps">HTTPS通信の使用を指定します。</param>
    /// <returns>0の場合は成功、それ以外の値であれば、戻り値によるエラー処理、又は、DEVCTRL_RET_CD有効値に対応するエラー処理を実行してください。</returns>
    public override int DownloadProperty(IPAddress iPAddr, int httpPortNo, int ftpPortNo, String userName, String password, String rootSavePath, String modelName, ref String fileName, ref DeviceCtrl.StGetInfo getInfo, [MarshalAs(UnmanagedType.U1)] bool bHttps)
    {
      Int32 nRet;
      String[] fileNameArray = null;
      String strGetFileName = null;
      String setupFileName;
      BinaryConvert cvtObj = null;
      String convertSourcePath;
      String convertDestPath;

      /* 初期化 */
      fileNameArray = null;
      cvtObj = null;
      setupFileName = null;
      convertSourcePath = null;
      convertDestPath = null;
      AdminConsoleException excAc = null;
      Exception exc = null;

      try
      {
        // The fields are set even though the documentation marks these parameters as unused for
        // this model.
        m_strAdminUserName = userName;
        m_strAdminPassword = password;
        m_nFtpPortNo = ftpPortNo;
        m_nHttpPortNo = httpPortNo;

        //セットアップファイルリスト設定
        strGetFileName = String.Empty;
        // A fail-over state of 0 selects the .nsb name, and any other value selects .bin. For
        // example, name "CAM1" and version "2.30" give "CAM1_<address>_v2.30.nsb".
        if (m_nFailOverState == 0)
        {
          strGetFileName = "{0:s}_{1:s}_v{2:s}.nsb";   //v113-118/v12x-v23x/v300向け:取得用ファイル
        }
        else
        {
          strGetFileName = "{0:s}_{1:s}_v{2:s}.bin";   //v112以前向け:取得用ファイル
        }
        String name = String.Format(null, strGetFileName, getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);

        // The .grp file shares the same name, address and version stem and is fetched in the same
        // call.
        setupFileName = String.Format(null, "{0:s}_{1:s}_v{2:s}.grp", getInfo.name, ConvertIp.ToString(iPAddr.GetAddressBytes()), getInfo.ver);
        fileNameArray = new String[2] { name, setupFileName };    //セットアップファイル類のダウンロードを開始
        nRet = DownloadSetupFile_Https(iPAddr, rootSavePath, fileNameArray, bHttps);
        if (DeviceCtrl.IsSuccess(nRet) == false)
        {
          // The error is thrown rather than returned so that it reaches the shared catch, which
          // copies ErrorCode back into nRet.
          throw new AdminConsoleException(nRet);
        }

        cvtObj = new BinaryConvert();

        //変換対象ファイルのパスを取得
        convertSourcePath = Path.Combine(rootSavePath, name);
        // Only the first downloaded file is converted, and the .grp file is left as it was
        // downloaded.
        convertDestPath = Path.Combine(rootSavePath, "ViewingData");

        //変換処理
        cvtObj.BinaryConvertText(convertSourcePath, convertDestPath, 8, -1);
        // On this path the return value reflects the converter's result message, not the download
        // result.
        nRet = DeviceCtrl.BinaryConvertResultChange(cvtObj.ResultMessage);
      }
      catch (AdminConsoleException excp_local)
      {
        excAc = excp_local;
        Debug.WriteLine(excAc.ToString());
        nRet = excAc.ErrorCode;
      }
      catch (Exception excp_local)
      {
        exc = excp_local;
        Debug.WriteLine(exc.ToString());
        // Any exception other than AdminConsoleException, for example a file-system error, becomes
        // this single fixed code, and only its text goes to the debug output.
        nRet = DeviceCtrl.MakeDllRetCode(5007, 5002);
      }

      return (nRet);
    }
  }
}

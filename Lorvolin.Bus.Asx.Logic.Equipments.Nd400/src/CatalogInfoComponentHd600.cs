/*
 * Fetches catalog information from ND400/HD600-family devices over HTTP and turns their CGI text
 * replies into per-channel camera records. CatalogInfoComponentHd600 sends named CGI commands
 * through the CgiSender singleton and turns a WebException into a ConnectFailed or
 * CameraInfoCallFailed result; three of its members answer Success without any network traffic.
 * The three analyzer classes each scan a reply for keys of the form NAME_NNCH, one channel at a
 * time from channel 1, and stop at the first channel whose keys are incomplete. They wrap the
 * collected HdrInfoItem list in an HdrInfoData. They differ in how many channels they scan (16, 64
 * or 32), in which channels they skip, and in whether a partial scan can still count as Success.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400 {
  /// <summary>
  /// カタログ情報(ND400/HD600) コンポーネント
  /// </summary>
  public class CatalogInfoComponentHd600 : ICatalogInfo, ICommand {

    #region ICatalogInfo メンバ

    /// <summary>
    /// HDRカメラ情報取得。
    /// </summary>
    /// <param name="connection">HTTP接続情報。</param>
    /// <param name="dispCatalogName">表示するカタログ名称。<para>(引数の意味：なし)</para></param>
    /// <param name="baseCatalogName">保存対象になるカタログ名称。<para>(引数の意味：なし)</para></param>
    /// <param name="catalogName">未使用</param>
    /// <param name="getSecureInfoData">未使用</param>
    /// <param name="camName">未使用</param>
    /// <param name="isSec">未使用</param>
    /// <param name="mac">未使用</param>
    /// <returns>HDRカメラ情報。</returns>
    public HdrInfoData GetHdrInfo(HttpConnection connection, string dispCatalogName, string baseCatalogName, string catalogName, GetSecureInfoData getSecureInfoData, string camName, bool isSec, string mac) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetHdrInfo()");
      // The check sits outside the try, so ArgumentNullException reaches the caller instead of
      // being turned into a ConnectFailed result.
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      // Only WebException is caught here. The cast assumes CallCgi returns an HdrInfoData for this
      // command, so any other exception, including an InvalidCastException, propagates to the
      // caller.
      try {
        // カメラ情報を取得する
        return (HdrInfoData) CgiSender.Instance.CallCgi(connection, "HD600HdrInfo_Cgi", CgiSender.GetRandomValue);
      } catch (WebException ex) {
        APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetHdrInfo() ★WebException ex=" + ex.Message);
        // A network failure yields ConnectFailed with no item collection and false as the third
        // argument, which is the same shape the HD600 analyzer produces.
        return new HdrInfoData(CatalogInfoCallCgiResult.ConnectFailed, null, false);
      }
    }

    /// <summary>
    /// サマー情報取得
    /// </summary>
    /// <param name="connection">HTTP接続情報</param>
    /// <returns>サマー情報</returns>
    public SummerInfoData GetSummerInfo(HttpConnection connection) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetSummerInfo()");
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      // The cast assumes the object returned for this command is a SummerInfoData; only transport
      // errors are converted into a result code.
      try {
        // ND400AS情報
        return (SummerInfoData) CgiSender.Instance.CallCgi(connection, "ND400AsGetInfo_Cgi", CgiSender.GetRandomValue);
      } catch (WebException ex) {
        APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetSummerInfo() ★WebException ex=" + ex.Message);
        // No payload accompanies ConnectFailed, so callers must check the result code before
        // reading the data.
        return new SummerInfoData(CatalogInfoCallCgiResult.ConnectFailed, null);
      }
    }

    /// <summary>
    /// カメラ情報取得。
    /// </summary>
    /// <param name="connection">HTTP接続情報。</param>
    /// <returns>カメラ情報。</returns>
    public TerminalInfoData GetTerminalInfo(HttpConnection connection) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetTerminalInfo()");
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      try {
        // Both branches below assign data, so it is definitely set when returned.
        TerminalInfoData data;
        string recorderUId = string.Empty;
        // This command needs a recorder UID obtained by logging on first. Acquire, CGI call and
        // release run in that order against the same host, port and proxy settings. Only a
        // Succeeded logon leads to the CGI call; any other LogOnResult takes the else branch.
        if (RecorderLogOnCgiSender.AcquireRecorderUId(connection.HostName, connection.Port, connection.UserId, connection.Password, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, false, ref recorderUId) == LogOnResult.Succeeded) {
          // カメラ情報を取得する
          data = (TerminalInfoData) CgiSender.Instance.CallCgi(connection, "HD600TerminalInfo_Cgi", recorderUId, CgiSender.GetRandomValue);
          // UIDを解放する
          RecorderLogOnCgiSender.ReleaseRecorderUId(connection.HostName, connection.Port, connection.UseProxy, connection.ProxyHostName, connection.ProxyPort, recorderUId, false);
        } else {
          // 記録機にログオンが失敗
          data = new TerminalInfoData(CatalogInfoCallCgiResult.CameraInfoCallFailed, null);
        }

        // A logon failure and a WebException both produce CameraInfoCallFailed with null data, so
        // the result code alone cannot tell them apart.
        return data;
      } catch (WebException ex) {
        APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetTerminalInfo() ★WebException ex=" + ex.Message);
        return new TerminalInfoData(CatalogInfoCallCgiResult.CameraInfoCallFailed, null);
      }
    }

    /// <summary>
    /// シュミレータ情報取得。
    /// </summary>
    /// <param name="connection">HTTP接続情報。</param>
    /// <returns>シュミレータ情報。</returns>
    public ServerNodeInfoData GetNodeInfo(HttpConnection connection) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetNodeInfo()");
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      // No request is made: after the null check the method reports Success with nothing fetched
      // from the device.
      return new ServerNodeInfoData(CatalogInfoCallCgiResult.Success);
    }

    /// <summary>
    /// ネットワークマイクの情報を取得。
    /// </summary>
    /// <param name="connection">HTTP 接続情報</param>
    /// <param name="getSecureInfoData">セキュアカタログ情報</param>
    /// <param name="isSec">未使用</param>
    /// <param name="mac">未使用</param>
    /// <returns>ネットワークマイク情報</returns>
    public NetworkMicInfoData GetNetworkMicInfo(HttpConnection connection, GetSecureInfoData getSecureInfoData, bool isSec, string mac) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponentHd600.GetNetworkMicInfo()");
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      // As with the node information, Success is returned with a null payload and no network call.
      return new NetworkMicInfoData(CatalogInfoCallCgiResult.Success, null);
    }

    /// <summary>
    /// フェイルオーバ情報を取得
    /// </summary>
    /// <param name="connection">HTTP接続情報</param>
    /// <returns>フェイルオーバ情報</returns>
    public FailOverInfoData GetFailOverInfo(HttpConnection connection) {
      APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "CatalogInfoComponent.GetFailOverInfo()");
      if (connection == null) {
        throw new ArgumentNullException("connection");
      }

      // Success with a null payload is returned without contacting the device.
      return new FailOverInfoData(CatalogInfoCallCgiResult.Success, null);
    }

    #endregion ICatalogInfo メンバ
  }


  /// <summary>
  /// HDRカメラ情報CGIコマンド返答解析(ND400/HD600)
  /// </summary>
  public class HdrInfoCgiRetAnalyzerHd600 : ICgiRetAnalyzer {
    /// <summary>
    /// HDRカメラ情報CGIコマンドの返答を解析する。
    /// </summary>
    /// <param name="cgi">カメラ情報CGIコマンドの返答</param>
    /// <param name="statusCode">HTTPステータスコード</param>
    /// <param name="authenticationErr">true：CGIレベル認証エラー発生、false：しなかった</param>
    public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
      // Result codes escalate. A non-OK status leaves CameraInfoCgiFailed; an OK reply starts as
      // CameraInfoInvalidCgi and becomes Success only when the whole channel scan passes.
      CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.CameraInfoCgiFailed;
      // Stays null unless the scan succeeds, so a failed parse never hands out a partial list.
      Collection<HdrInfoItem> hdrInfoItems = null;

      if (statusCode == HttpStatusCode.OK) {
        result = CatalogInfoCallCgiResult.CameraInfoInvalidCgi;

        Collection<HdrInfoItem> items = new Collection<HdrInfoItem>();
        // Eleven key templates are used here. {0:D2} pads the channel to two digits, so channel 3
        // looks up LIVE_RATE_03CH and channel 16 looks up LIVE_RATE_16CH. The index order matters
        // because later code reads fixed positions: index 3 is the title, and indexes 9 and 10 are
        // the audio bitrate and interval.
        string[] itemFmt = new string[] {"LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH", "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH", "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH", "CAM_HPORT_{0:D2}CH", "CAM_USER_{0:D2}CH", "CAM_PWD_{0:D2}CH", "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH"};
        // Reused across channels; each GetValue call overwrites its slot, with string.Empty on a
        // miss.
        string[] itemValue = new string[] {string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty};
        // Each listed string is replaced by a space in the camera title. Because this is a
        // verbatim literal, the @"\\" entry is a pair of backslashes; the later Replace removes
        // any single backslash that remains.
        string[] invalidChars = new string[] { "!", @"^", "@", "[", "]", @"\\", "$", "%", "'", "=", "~", "`", "{", "}", "<", ">", "|", "_" };    // 現在SEOMSで使用できない半角英記号_4fx90e0-13

        // Despite its name, this flag means the scan is still healthy. It drops to false on the
        // first missing key or ArgumentException, which ends the loop.
        bool isLastChannel = true;
        // All of channels 1 to 16 are required. For example, a reply that stops at channel 12
        // clears the flag at channel 13, so the whole result becomes CameraInfoInvalidCgi with no
        // items.
        for (short channelIndex = 0; 16 > channelIndex && isLastChannel; channelIndex++) {
          short ch = (short)(channelIndex + 1);
          // The break inside leaves only this inner loop; the outer loop then ends through its
          // condition.
          for (int i = 0; i < itemFmt.Length; i++) {
            // 値を取得する
            if (!GetValue(cgi, ch, itemFmt[i], out itemValue[i])) {
              APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerHd600.Analyze() " + itemFmt[i] + " 不正(null)");
              isLastChannel = false;
              break;
            }
          }
          // Title cleanup works like this: "Cam[1]_A" becomes "Cam 1  A", and a title a\b loses
          // its backslash and becomes ab. A changed title is only logged, never rejected.
          if (isLastChannel) {
            try {
              // 名前不正チェック
              string beforeCamTitle = itemValue[3];
              foreach (string chr in invalidChars) {
                beforeCamTitle = beforeCamTitle.Replace(chr, " ");
              }
              // エスケープ文字を除去
              beforeCamTitle = beforeCamTitle.Replace(@"\", "");
              if (!beforeCamTitle.Equals(itemValue[3])) {
                APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerHd600.Analyze() ch=" + ch.ToString() + ", カメラタイトル変更[" + itemValue[3] + "]-->[" + beforeCamTitle + "]");
              }

              // Apart from the channel number, only the cleaned title and the two audio values
              // come from the reply; every other argument is a fixed value. The frame rate and
              // compression values pass through CatalogInfoHelper before being turned into text.
              HdrInfoItem item = new HdrInfoItem(
                ch,
                CatalogInfoHelper.ToFrameRate("0").ToString(new CultureInfo("ja-JP")),
                CatalogInfoHelper.ToCompressType("H264").ToString(),
                "2",
                beforeCamTitle,
                "other",
                "0.0.0.0",
                "80",
                string.Empty,
                string.Empty,
                itemValue[9],
                itemValue[10],
                "0",
                string.Empty,
                0,
                0);
              items.Add(item);
            } catch (ArgumentException ex) {
              // An ArgumentException while cleaning the title or building the item ends the scan
              // just like a missing key, and the channels already collected are discarded.
              APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerHd600.Analyze() ex=" + ex.Message);
              isLastChannel = false;
              break;
            }
          }
        }
        // Success requires the loop to have finished all 16 channels without a failure.
        if (isLastChannel) {
          hdrInfoItems = items;
          result = CatalogInfoCallCgiResult.Success;
        }
      }

      // The third argument is false in this class because this analyzer never checks the reply for
      // user or password keys.
      return new HdrInfoData(result, hdrInfoItems, false);
    }

    /// <summary>
    /// フォーマット従い文字列を取得する
    /// </summary>
    /// <param name="cgiReturn">CGIの返却値</param>
    /// <param name="ch">ch</param>
    /// <param name="fmt">取得する条件の文字列</param>
    /// <param name="value">取得した値</param>
    private static bool GetValue(string cgiReturn, short ch, string fmt, out string value) {
      value = string.Empty;
      // A null provider means the current culture is used. D2 applied to a short gives at least
      // two digits, so channel 5 becomes 05.
      string targetString = string.Format(null, fmt, ch);
      // The lookup is delegated to AnalyzeHelper.Find with "\r\n" passed alongside the key; a null
      // return is treated as the key being absent.
      string strvalue = AnalyzeHelper.Find(cgiReturn, targetString, "\r\n");
      if (strvalue != null) {
        value = strvalue;
        return true;
      }
      // value stays string.Empty on this path, because an out parameter must be assigned before
      // the method returns.
      return false;
    }
  }









  /// <summary>
  /// HDRカメラ情報CGIコマンド返答解析
  /// </summary>
  public class HdrInfoCgiRetAnalyzer : ICgiRetAnalyzer {
    /// <summary>
    /// HDRカメラ情報CGIコマンドの返答を解析する。
    /// </summary>
    /// <param name="cgi">カメラ情報CGIコマンドの返答</param>
    /// <param name="statusCode">HTTPステータスコード</param>
    /// <param name="authenticationErr">true：CGIレベル認証エラー発生、false：しなかった</param>
    public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
      CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.CameraInfoCgiFailed;
      Collection<HdrInfoItem> hdrInfoItems = null;
      // Set when the reply carries no credential keys. It selects the shorter key list, decides
      // which indexes feed which constructor arguments, and is passed through to HdrInfoData.
      bool isCameraPassProperty = false;

      if (statusCode == HttpStatusCode.OK) {
        result = CatalogInfoCallCgiResult.CameraInfoInvalidCgi;

        Collection<HdrInfoItem> items = new Collection<HdrInfoItem>();
        string[] itemFmt;
        // The test covers the whole reply text, so a single CAM_USER or CAM_PWD anywhere switches
        // every channel to the eleven-key list. Both must be absent for the nine-key list to be
        // used.
        if (!cgi.Contains("CAM_USER") && !cgi.Contains("CAM_PWD")) {
          isCameraPassProperty = true;
          // In this nine-key list, indexes 7 and 8 are the audio bitrate and interval; in the
          // eleven-key list they sit at 9 and 10.
          itemFmt = new string[] { "LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH", "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH", "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH", "CAM_HPORT_{0:D2}CH", "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH" };
        } else {
          itemFmt = new string[] { "LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH", "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH", "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH", "CAM_HPORT_{0:D2}CH", "CAM_USER_{0:D2}CH", "CAM_PWD_{0:D2}CH", "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH" };
        }
        // Sized to the chosen list so that each key has its own slot.
        string[] itemValue = new string[itemFmt.Length];
        string[] invalidChars = new string[] { "!", @"^", "@", "[", "]", @"\\", "$", "%", "'", "=", "~", "`", "{", "}", "<", ">", "|", "_" };    // 現在SEOMSで使用できない半角英記号_4fx90e0-13

        bool isLastChannel = true;
        // Up to 64 channels are scanned. As in the HD600 analyzer, every channel must supply all
        // of its keys or the result is CameraInfoInvalidCgi.
        for (short channelIndex = 0; 64 > channelIndex && isLastChannel; channelIndex++) {
          short ch = (short)(channelIndex + 1);
          for (int i = 0; i < itemFmt.Length; i++) {
            // 値を取得する
            if (!GetValue(cgi, ch, itemFmt[i], out itemValue[i])) {
              APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzer.Analyze() " + itemFmt[i] + " 不正(null)");
              isLastChannel = false;
              break;
            }
          }
          // A channel whose model is "--" or whose address is empty is skipped without failing the
          // scan. Such channels are left out of the collection but still count toward the 64 that
          // must be complete.
          if (isLastChannel && (!"--".Equals(itemValue[4]) && !string.IsNullOrEmpty(itemValue[5]))) {
            try {
              string beforeCamTitle = itemValue[3];
              foreach (string str in invalidChars) {
                beforeCamTitle = beforeCamTitle.Replace(str, " ");
              }
              // エスケープ文字を除去
              beforeCamTitle = beforeCamTitle.Replace(@"\", "");
              if (!beforeCamTitle.Equals(itemValue[3])) {
                //3.18.0.0 カメラタイトル制限でカメラタイトルが変更される
                APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerHd600.Analyze() ch=" + ch.ToString() + ", カメラタイトル変更[" + itemValue[3] + "]-->[" + beforeCamTitle + "]");
              }
              // The rewrite happens before either constructor call, so it applies in both key
              // layouts.
              if (itemValue[2] == "3") {
                //カメラ型番ND400A->ND400Sへ変更
                itemValue[2] = "20";
              }

              // In the nine-key case, user and password are passed as empty strings and the audio
              // values are read from two indexes lower.
              if (isCameraPassProperty) {
                HdrInfoItem item = new HdrInfoItem(
                  ch,
                  itemValue[0],
                  itemValue[1],
                  itemValue[2],
                  beforeCamTitle,
                  itemValue[4],
                  itemValue[5],
                  itemValue[6],
                  string.Empty,
                  string.Empty,
                  itemValue[7],
                  itemValue[8],
                  "0",
                  string.Empty,
                  0,
                  0);
                items.Add(item);
              } else {
                HdrInfoItem item = new HdrInfoItem(
                  ch,
                  itemValue[0],
                  itemValue[1],
                  itemValue[2],
                  beforeCamTitle,
                  itemValue[4],
                  itemValue[5],
                  itemValue[6],
                  itemValue[7],
                  itemValue[8],
                  itemValue[9],
                  itemValue[10],
                  "0",
                  string.Empty,
                  0,
                  0);
                items.Add(item);
              }
            } catch (ArgumentException ex) {
              // Any ArgumentException discards every item collected so far and leaves the result
              // as CameraInfoInvalidCgi.
              APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzer.Analyze() ★ArgumentException ex=" + ex.Message);
              isLastChannel = false;
              break;
            }
          }
        }
        // Success is reached only when all 64 channels supplied every key.
        if (isLastChannel) {
          hdrInfoItems = items;
          result = CatalogInfoCallCgiResult.Success;
        }
      }

      // The flag reaches the caller even on failure, because it is decided from the raw text
      // before the scan begins.
      return new HdrInfoData(result, hdrInfoItems, isCameraPassProperty);
    }

    /// <summary>
    /// フォーマット従い文字列を取得する
    /// </summary>
    /// <param name="cgiReturn">CGIの返却値</param>
    /// <param name="ch">ch</param>
    /// <param name="fmt">取得する条件の文字列</param>
    /// <param name="value">取得した値</param>
    private static bool GetValue(string cgiReturn, short ch, string fmt, out string value) {
      value = string.Empty;
      string targetString = string.Format(null, fmt, ch);
      string strvalue = AnalyzeHelper.Find(cgiReturn, targetString, "\r\n");
      if (strvalue != null) {
        value = strvalue;
        return true;
      }
      return false;
    }
  }










  /// <summary>
  /// HDRカメラ情報CGIコマンド返答解析器(NV200)
  /// </summary>
  public class HdrInfoCgiRetAnalyzerNv200 : ICgiRetAnalyzer {
    /// <summary>
    /// HDRカメラ情報CGIコマンドの返答を解析する。
    /// </summary>
    /// <param name="cgi">カメラ情報CGIコマンドの返答</param>
    /// <param name="statusCode">HTTPステータスコード</param>
    /// <param name="authenticationErr">true：CGIレベル認証エラー発生、false：しなかった</param>
    public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr) {
      // Failure codes escalate exactly as in the other analyzers. The difference is the relaxed
      // success rule at the end of the loop.
      CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.CameraInfoCgiFailed;
      Collection<HdrInfoItem> hdrInfoItems = null;
      bool isCameraPassProperty = false;

      if (statusCode == HttpStatusCode.OK) {
        result = CatalogInfoCallCgiResult.CameraInfoInvalidCgi;

        Collection<HdrInfoItem> items = new Collection<HdrInfoItem>();
        string[] itemFmt;
        if (!cgi.Contains("CAM_USER") && !cgi.Contains("CAM_PWD")) {
          isCameraPassProperty = true;
          itemFmt = new string[] { "LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH", "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH", "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH", "CAM_HPORT_{0:D2}CH", "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH" };
        } else {
          itemFmt = new string[] { "LIVE_RATE_{0:D2}CH", "LIVE_COMP_{0:D2}CH", "CAM_TYPE_{0:D2}CH", "CAM_TITLE_{0:D2}CH", "CAM_MODEL_{0:D2}CH", "CAM_ADD_{0:D2}CH", "CAM_HPORT_{0:D2}CH", "CAM_USER_{0:D2}CH", "CAM_PWD_{0:D2}CH", "CAM_AUDIO_BITRATE_{0:D2}CH", "CAM_AUDIO_INTERVAL_{0:D2}CH" };
        }
        string[] itemValue = new string[itemFmt.Length];
        string[] invalidChars = new string[] { "!", @"^", "@", "[", "]", @"\\", "$", "%", "'", "=", "~", "`", "{", "}", "<", ">", "|", "_" };    // 現在SEOMSで使用できない半角英記号_4fx90e0-13

        bool isLastChannel = true;
        // Records whether the scan was still healthy right after channel 16 was processed.
        bool is16Channel = false;
        // Becomes true once any channel from 17 upward has been fully read.
        bool is16ChannelOver = false;
        // Up to 32 channels are scanned; the loop stops early at the first channel with a missing
        // key.
        for (short channelIndex = 0; 32 > channelIndex && isLastChannel; channelIndex++) {
          short ch = (short)(channelIndex + 1);
          for (int i = 0; i < itemFmt.Length; i++) {
            // 値を取得する
            if (!GetValue(cgi, ch, itemFmt[i], out itemValue[i])) {
              APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerNv200.Analyze() " + itemFmt[i] + " 不正(null)");
              isLastChannel = false;
              break;
            }
          }
          // The skip rule below matches the 64-channel analyzer. Skipped channels still pass
          // through the channel-16 checks that follow.
          if (isLastChannel) {
            // カメラ値取得できたとき
            if ("--".Equals(itemValue[4]) || string.IsNullOrEmpty(itemValue[5])) {
              // 値が取得できない(例:NV200で17ch以上がnull-192.168.0.1-80)ときは、処理は行わない
            } else {
              try {
                string beforeCamTitle = itemValue[3];
                foreach (string str in invalidChars) {
                  beforeCamTitle = beforeCamTitle.Replace(str, " ");
                }
                // エスケープ文字を除去
                beforeCamTitle = beforeCamTitle.Replace(@"\", "");
                if (!beforeCamTitle.Equals(itemValue[3])) {
                  //3.18.0.0 カメラタイトル制限でカメラタイトルが変更される
                  APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerNv200.Analyze() ch=" + ch.ToString() + ", カメラタイトル変更[" + itemValue[3] + "]-->[" + beforeCamTitle + "]");
                }

                if (isCameraPassProperty) {
                  HdrInfoItem item = new HdrInfoItem(
                    ch,
                    itemValue[0],
                    itemValue[1],
                    itemValue[2],
                    beforeCamTitle,
                    itemValue[4],
                    itemValue[5],
                    itemValue[6],
                    string.Empty,
                    string.Empty,
                    itemValue[7],
                    itemValue[8],
                    "0",
                    string.Empty,
                    0,
                    0);
                  items.Add(item);
                } else {
                  HdrInfoItem item = new HdrInfoItem(
                    ch,
                    itemValue[0],
                    itemValue[1],
                    itemValue[2],
                    beforeCamTitle,
                    itemValue[4],
                    itemValue[5],
                    itemValue[6],
                    itemValue[7],
                    itemValue[8],
                    itemValue[9],
                    itemValue[10],
                    "0",
                    string.Empty,
                    0,
                    0);
                  items.Add(item);
                }
              } catch (ArgumentException ex) {
                APLog.Print(APLog.LogModule.Nd400, APLog.LogLevel.Information, "HdrInfoCgiRetAnalyzerNv200.Analyze() ★ArgumentException ex=" + ex.Message);
                isLastChannel = false;
                break;
              }
            }

            // This point is reached only when all keys for channel 16 were found and no
            // ArgumentException broke the loop. A gap at or before channel 16 therefore leaves
            // is16Channel false.
            if (ch == 16) {
              is16Channel = isLastChannel;
            }
            // Only reached while the scan is healthy, so this is true once at least one channel
            // above 16 was read in full.
            if (ch > 16 && isLastChannel) {
              is16ChannelOver = true;
            }
          }
        }
        // Success has two routes: all 32 channels are complete, or the reply ends cleanly after
        // channel 16. Keys present for channels 1–16 but missing at 17 gives isLastChannel false,
        // is16Channel true and is16ChannelOver false, so Success with up to 16 items. Keys present
        // through 20 but missing at 21 sets is16ChannelOver, giving CameraInfoInvalidCgi. A gap at
        // channel 10 fails as well.
        if (isLastChannel || (is16Channel && !is16ChannelOver)) {
          hdrInfoItems = items;
          result = CatalogInfoCallCgiResult.Success;
        }
      }

      // On the 16-channel route the returned list holds only the usable channels from 1 to 16.
      return new HdrInfoData(result, hdrInfoItems, isCameraPassProperty);
    }

    /// <summary>
    /// フォーマット従い文字列を取得する
    /// </summary>
    /// <param name="cgiReturn">CGIの返却値</param>
    /// <param name="ch">ch</param>
    /// <param name="fmt">取得する条件の文字列</param>
    /// <param name="value">取得した値</param>
    private static bool GetValue(string cgiReturn, short ch, string fmt, out string value) {
      // Same lookup rule as the other analyzers: the key is formatted with a two-digit channel and
      // searched with a "\r\n" terminator.
      value = string.Empty;
      string targetString = string.Format(null, fmt, ch);
      string strvalue = AnalyzeHelper.Find(cgiReturn, targetString, "\r\n");
      if (strvalue != null) {
        value = strvalue;
        return true;
      }
      return false;
    }
  }
}

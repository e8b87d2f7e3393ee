/*
 * Parses a CGI text response into a SummerInfoData result and also defines a small holder for a
 * play mode and a text string. Analyze reads the body only when the HTTP status is OK. It then
 * looks up S_TIME, TMZ, ten numbered groups of five ON keys and five OFF keys, and 128 numbered
 * TMZ keys, each through AnalyzeHelper.Find with "\r\n" as the terminator. A missing key is logged
 * and stops the parse, so no SummerInfoItem is built.
 */
using System;
using Lorvolin.Bus.Asx.FW.CgiLib;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300
{
   /// <summary>
   /// サマーイベント用CGI戻り値分析クラス
   /// </summary>
   public class SummerInfoCgiRetAnalyzer : ICgiRetAnalyzer
   {
      #region ICgiRetAnalyzer Member

      /// <summary>
      /// 分析メソッド
      /// </summary>
      public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
      {
         // This stays the result when the status is not OK, and the body is then never read.
         CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.UNEXPECTEDERROR;
         SummerInfoItem item = null;

         if (statusCode == HttpStatusCode.OK)
         {
            // Once the status is OK, any missing key or constructor failure below reports
            // NOT_PROPER_RECV_DATA instead of UNEXPECTEDERROR.
            result = CatalogInfoCallCgiResult.NOT_PROPER_RECV_DATA;

            // 開始時刻
            string sTime = AnalyzeHelper.Find(cgi, "S_TIME", "\r\n");
            if (sTime != null)
            {
               // タイムゾーンオフセット
               string tmz = AnalyzeHelper.Find(cgi, "TMZ", "\r\n");
               if (tmz != null)
               {
                  string[] onKeys = new string[]{
                     "ON_YY", "ON_MM", "ON_DD", "ON_H", "ON_M"
                  };

                  string[] offKeys = new string[]{
                     "OFF_YY", "OFF_MM", "OFF_DD", "OFF_H", "OFF_M"
                  };

                  // There are ten slots, and each one holds five values in the order of onKeys or
                  // offKeys.
                  string[][] ons = new string[10][];
                  string[][] offs = new string[10][];

                  bool allKeysFound = true;
                  // The outer loop ends after the first slot with a missing key. The break only
                  // leaves the inner loop, so that slot's OFF keys are still looked up and logged
                  // if missing, and offs[i] is still allocated.
                  for (int i = 0; i < 10 && allKeysFound != false; i++)
                  {
                     // This is sized with offKeys.Length, which equals onKeys.Length (five), so
                     // both arrays line up.
                     ons[i] = new string[offKeys.Length];
                     for (int j = 0; j < onKeys.Length; j++)
                     {
                        // Key suffixes are 1-based: i = 0 and j = 0 give "ON_YY1", and i = 9 and j
                        // = 4 give "ON_M10".
                        string onKey = onKeys[j] + (i + 1);
                        string onVal = AnalyzeHelper.Find(cgi, onKey, "\r\n");
                        if (onVal == null)
                        {
                           APLog.Print("Hd300", APLog.LogLevel.ERROR_3, onKey + "不正(null)");

                           allKeysFound = false;
                           break;
                        }

                        ons[i][j] = onVal;
                     }

                     offs[i] = new string[offKeys.Length];
                     for (int j = 0; j < offKeys.Length; j++)
                     {
                        string offKey = offKeys[j] + (i + 1);
                        string offVal = AnalyzeHelper.Find(cgi, offKey, "\r\n");
                        if (offVal == null)
                        {
                           APLog.Print("Hd300", APLog.LogLevel.ERROR_3, offKey + "不正(null)");

                           allKeysFound = false;
                           break;
                        }

                        offs[i][j] = offVal;
                     }
                  }

                  if (allKeysFound)
                  {
                     // The keys TMZ1 through TMZ128 must all be present, and they are read in
                     // order until the first one that is missing.
                     string[] tmzs = new string[128];
                     for (int i = 0; i < 128; i++)
                     {
                        string tmzKey = "TMZ" + (i + 1);
                        string tmzVal = AnalyzeHelper.Find(cgi, tmzKey, "\r\n");
                        if (tmzVal == null)
                        {
                           APLog.Print("Hd300", APLog.LogLevel.ERROR_3, tmzKey + "不正(null)");

                           allKeysFound = false;
                           break;
                        }

                        tmzs[i] = tmzVal;
                     }

                     // An ArgumentException thrown by the SummerInfoItem constructor is only
                     // logged, so result stays NOT_PROPER_RECV_DATA and item stays null.
                     try
                     {
                        // A missing TMZn key sets allKeysFound to false, and the item is then not built.
                        if (allKeysFound)
                        {
                           item = new SummerInfoItem(tmz, sTime, ons, offs, tmzs);
                           result = CatalogInfoCallCgiResult.OK;
                        }
                     }
                     catch (ArgumentException ex)
                     {
                        APLog.Print("Hd300", APLog.LogLevel.ERROR_3, ex.Message);
                     }
                  }
               }
               else
               {
                  APLog.Print("Hd300", APLog.LogLevel.ERROR_3, "TMZ不正(null)");
               }
            }
            else
            {
               APLog.Print("Hd300", APLog.LogLevel.ERROR_3, "S_TIME不正(null)");
            }
         }

         // A SummerInfoData is returned on every path, and its item is non-null only when the
         // result is OK.
         return new SummerInfoData(result, item);
      }

      #endregion
   }

   /// <summary>
   /// 文字列戻り値用データ
   /// </summary>
   public class TextCgiRet
   {
      /// <summary>
      /// 再生モード
      /// </summary>
      private Int32 _playMode = -1;
      /// <summary>
      /// 再生モード
      /// </summary>
      public Int32 PlayMode
      {
         // Returns -1 until a value has been assigned.
         get { return _playMode; }
         set { _playMode = value; }
      }
      /// <summary>
      /// 文字列
      /// </summary>
      private String _text;
      /// <summary>
      /// 文字列
      /// </summary>
      public String Text
      {
         get { return _text; }
         set { _text = value; }
      }
   }
}

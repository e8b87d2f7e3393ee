/*
 * Turns the text body of the microphone-info CGI response into a NetworkMicInfoData. Analyze first
 * strips HTML from the body, then parses each remaining key=value line into a dictionary, and
 * finally searches the camera slots for the first one that has an ID entry. A non-OK status skips
 * parsing and yields Failed with an empty item list.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.RegularExpressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
   /// <summary>
   /// NetworkMicCgi結果解析クラス
   /// </summary>
   public class NetworkMicCgiRetAnalyzer : ICgiRetAnalyzer
   {
      #region ICgiRetAnalyzer メンバ

      /// <summary>
      /// CGI実行結果解析
      /// </summary>
      /// <param name="cgi">HTTP要求の送信結果</param>
      /// <param name="statusCode">HTTP要求の送信結果のステータスコード</param>
      /// <returns>解析結果データオブジェクト</returns>
      public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
      {
         APLog.Print("NetworkMic", APLog.LogLevel.Normal, "NetworkMicCgiRetAnalyzer.Analyze()");
         CatalogInfoCallCgiResult recvCgiRslt = CatalogInfoCallCgiResult.Failed;
         Collection<NetworkMicInfoItem> networkMicItems = new Collection<NetworkMicInfoItem>();
         NetworkMicInfoItem networkMicItem = null;

         // Success depends only on the HTTP status, so a 200 whose body has no CamInfo entries is
         // still Success with no items.
         if (statusCode == HttpStatusCode.OK)
         {
            // CGI実行成功判定
            recvCgiRslt = CatalogInfoCallCgiResult.Success;

            //CGIの戻り値からHTMLタグを除外する。
            var deleteHtmlTagString = ClearHtmlTag(cgi);
            //CGIの戻り値を行毎に分解し、ディクショナリで管理する。
            var dic = SplitString(deleteHtmlTagString);

            //機器接続台数分ループし、NetworkMicのみの情報を取り出す。
            for(int camCount = 0; camCount <= 15; camCount++)
            {
               var keyid = "CamInfo" + camCount.ToString() + "_ID";
               var keyport = "CamInfo" + camCount.ToString() + "_Port";
               var keyProductNum = "CamInfo" + camCount.ToString() + "_ProductNum";
               // Slots 0 to 15 are tried in order and the loop breaks on the first hit, so at most
               // one item is returned. For example, if only CamInfo3_ID exists, the item gets
               // number 4.
               if (dic.ContainsKey(keyid))
               {
                  // Once an ID key exists, the ProductNum and Port keys must exist too, or the
                  // indexer throws KeyNotFoundException.
                  networkMicItem = new NetworkMicInfoItem(camCount + 1, dic[keyProductNum], dic[keyid], dic[keyport], "");
                  networkMicItems.Add(networkMicItem);
                  break;
               }
            }
         }
         return new NetworkMicInfoData(recvCgiRslt, networkMicItems);
      }
      #endregion

      /// <summary>
      /// CGIの戻り値を行毎に分解する。
      /// </summary>
      /// <param name="cgiRetStr">CGI戻り値</param>
      /// <returns>分解した戻り値</returns>
      private static Dictionary<string, string> SplitString(string cgiRetStr)
      {
         var ret = new Dictionary<string, string>();

         var returnSep = new string[]{"\n", "\r\n", };
         var equalSep = new string[] { "=", };

         foreach (var item in cgiRetStr.Split(returnSep, StringSplitOptions.RemoveEmptyEntries))
         {
            // A line such as a=b=c keeps only a and b. Lines with no value or no key yield one
            // element and are skipped.
            var kv = item.Split(equalSep, StringSplitOptions.RemoveEmptyEntries);
            if (kv.Length >= 2)
            {
               // Keys and values are trimmed, which also removes any leftover carriage return. A
               // repeated key makes Add throw ArgumentException.
               ret.Add(kv[0].Trim(), kv[1].Trim());
            }
         }

         return ret;
      }

      /// <summary>
      /// CGIの戻り値にHTMLタグが混ざっているので除去する。
      /// </summary>
      /// <param name="html">CGIの戻り値</param>
      /// <returns>HTMLタグを除去した戻り値</returns>
      private static string ClearHtmlTag(string html)
      {
         var scriptTagRegex = new Regex(@"<(no)?script.*?script>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
         var htmlTagRegex = new Regex(@"<.*?>", RegexOptions.Singleline);

         // Script and noscript blocks are removed first, with their contents, so text inside them
         // is dropped rather than parsed. The generic pattern then removes the remaining tags but
         // keeps the newlines between them, which SplitString needs. For example,
         // <b>CamInfo0_ID=12</b> becomes CamInfo0_ID=12.
         var delHtmlTagKeepNewLineString = scriptTagRegex.Replace(html, "");
         delHtmlTagKeepNewLineString = htmlTagRegex.Replace(delHtmlTagKeepNewLineString, "");

         return delHtmlTagKeepNewLineString;
      }
   }
}

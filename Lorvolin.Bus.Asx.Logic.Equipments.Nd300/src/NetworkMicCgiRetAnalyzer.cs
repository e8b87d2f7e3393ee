/*
 * Turns the text of a network microphone CGI reply into a NetworkMicInfoData holding a result code
 * and a list of per-channel items. Analyze walks channels 1 to 32. For each channel it builds
 * three keys from the format strings and has GetValue look each one up in the reply. A channel
 * with a non-empty address becomes one NetworkMicInfoItem. Items are gathered in a working list
 * and handed out only when every channel passed, so a failure returns an empty collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;


namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// NetworkMicのCGI返答解析クラスです。
    /// </summary>
    public class NetworkMicCgiRetAnalyzer : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// NetworkMic用の ICgiRetAnalyzer インスタンスを生成します。
        /// </summary>
        /// <param name="cgi">CGI の返答文字列</param>
        /// <param name="statusCode">CGI のステータスコード</param>
        /// <returns>
        /// cgi から生成した、この CGI 独自の CGI 返答オブジェクト。
        /// NetworkMicInfoDataオブジェクトを返却します。
        /// </returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Stays OtherError when the HTTP status is not OK, becomes AnalyzeError once the reply
            // is read, and becomes Success only after all channels pass.
            CatalogInfoCallCgiResult ret = CatalogInfoCallCgiResult.OtherError;
            Collection<NetworkMicInfoItem> netMicInfoItems = 
                    new Collection<NetworkMicInfoItem>();
            if(statusCode == HttpStatusCode.OK)
            {
                ret = CatalogInfoCallCgiResult.AnalyzeError;
                // Working list that is copied to netMicInfoItems only on full success, so an
                // ArgumentException part way through never returns a partial list.
                Collection<NetworkMicInfoItem> netMic = 
                    new Collection<NetworkMicInfoItem>();
                
                // Each key carries the channel as a two-digit number: channel 3 gives CAM_ADD_03CH
                // and channel 12 gives CAM_HPORT_12CH.
                const String CH_ADD = "CAM_ADD_{0:D2}CH";            //アドレス
                const String CH_HPORT = "CAM_HPORT_{0:D2}CH";        //HTTPポート番号
                const String CH_MIC = "CAM_MIC_{0:D2}CH";            //ネットワークマイク設定

                const short chMax = 32;                             //チャンネル数
                // Slots match fmt by index (address, HTTP port, mic setting); they are reused for
                // every channel and overwritten by GetValue on each pass.
                String[] chValue = { "", "", ""};                   //追加情報
                String[] fmt = { CH_ADD, CH_HPORT, CH_MIC };        //検索文字列

                bool succeed = true;
                for(short i = 0; i < chMax && succeed; i++)
                {
                    short ch = (short)(i + 1);
                    for(int j = 0; j < fmt.Length; j++)
                    {
                        if(!GetValue(cgi, ch, fmt[j], ref chValue[j]))
                        {
                            APLog.Print("Nd300", APLog.LogLevel.Debug,
                                        "NetworkMicCgiRetAnalyzer " + fmt[j] + " 不正(null)");
                            succeed = false;
                            break;
                        }
                    }
                    // A channel whose address is empty is skipped without failing the analysis.
                    if(succeed && !string.IsNullOrEmpty(chValue[0]))
                    {
                        try
                        {
                            NetworkMicInfoItem item = new NetworkMicInfoItem(ch, "",
                                                                    chValue[0], chValue[1], chValue[2]);
                            netMic.Add(item);
                        }
                        catch(ArgumentException ex)
                        {
                            APLog.Print("Nd300", APLog.LogLevel.Debug,
                                        "NetworkMicCgiRetAnalyzer ex=" + ex.Message);
                            // Clears succeed and leaves the channel loop, so the result stays
                            // AnalyzeError and the items gathered so far are dropped.
                            succeed = false;
                            break;
                        }
                    }
                }
                if(succeed)
                {
                    netMicInfoItems = netMic;
                    ret = CatalogInfoCallCgiResult.Success;
                }
            }

            return new NetworkMicInfoData(ret, netMicInfoItems);
        }
        /// <summary>
        /// CGIの返答をデータ毎に挟んで検索する
        /// </summary>
        /// <param name="cgiReturn">返答</param>
        /// <param name="ch">チャンネル</param>
        /// <param name="fmt">検索文字列</param>
        /// <param name="value">検索結果</param>
        private static bool GetValue(string cgiReturn, short ch, string fmt, ref string value)
        {
            // Fills the channel into the key with the current culture, and then searches the reply
            // for that key with CRLF as the closing delimiter.
            string keyword = string.Format(null, fmt, ch);
            string buf = AnalyzeHelper.Find(cgiReturn, keyword, "\r\n");

            // Whatever AnalyzeHelper.Find returns is stored in value, replacing the previous
            // channel's entry in the same slot.
            value = buf; 

            return true;
        }

        #endregion
    }
}

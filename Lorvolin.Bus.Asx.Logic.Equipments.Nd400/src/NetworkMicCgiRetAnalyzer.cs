/*
 * Turns the text returned by a network microphone CGI request into a NetworkMicInfoData that holds
 * a result code and a list of per-channel items. Analyze walks channels 1 to 64, asks GetValue for
 * three keyed values on each channel, and builds an item for every channel whose address value is
 * non-empty. An error on any channel discards the whole list.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    public class NetworkMicCgiRetAnalyzer : ICgiRetAnalyzer
    {
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // Stays IllegalErr when the HTTP status is not OK, so callers then get an empty
            // collection.
            CatalogInfoCallCgiResult result = CatalogInfoCallCgiResult.IllegalErr;
            Collection<NetworkMicInfoItem> value = new Collection<NetworkMicInfoItem>();

            if (statusCode == HttpStatusCode.OK)
            {
                // AllDataSet is what remains if parsing stops early; only a full pass over every
                // channel upgrades it to Completed.
                result = CatalogInfoCallCgiResult.AllDataSet;
                Collection<NetworkMicInfoItem> list = new Collection<NetworkMicInfoItem>();

                // Each format is filled with the 1-based channel number padded to two digits, so
                // channel 5 gives CAM_ADD_05CH.
                string[] formatStrings = new string[]
                    {
                        @"CAM_ADD_{0:D2}CH",
                        @"CAM_HPORT_{0:D2}CH",
                        @"CAM_MIC_{0:D2}CH",
                    };
                // These slots are reused across channels, and GetValue overwrites each one on
                // every pass.
                string[] values = new string[]
                    {
                        @"",
                        @"",
                        @"",
                    };

                bool success = true;
                for (short index = 0; (index < NetworkMicCgiRetAnalyzer.NetworkMicInfoMaximum) && success; ++index)
                {
                    short ch = (short)(index + 1);
                    for (int count = 0; count < formatStrings.Length; count++)
                    {
                        if (!NetworkMicCgiRetAnalyzer.GetValue(cgi, ch, formatStrings[count], ref values[count]))
                        {
                            APLog.Print(NetworkMicCgiRetAnalyzer.LogType, APLog.LogLevel.Error, NetworkMicCgiRetAnalyzer.ClassName + @" " + formatStrings[count] + " 不正(null)");
                            success = false;
                            break;
                        }
                    }

                    // An empty address marks an unused channel, which is skipped without ending
                    // the loop.
                    if (success && !String.IsNullOrEmpty(values[0]))
                    {
                        try
                        {
                            // The arguments are the channel, an empty string, then address, port
                            // and mic values; an ArgumentException here aborts parsing for all
                            // channels.
                            NetworkMicInfoItem item = new NetworkMicInfoItem((int)ch, string.Empty, values[0], values[1], values[2]);
                            list.Add(item);
                        }
                        catch (ArgumentException ex)
                        {
                            APLog.Print(NetworkMicCgiRetAnalyzer.LogType, APLog.LogLevel.Error, NetworkMicCgiRetAnalyzer.ClassName + @" ex=" + ex.Message);
                            success = false;
                            break;
                        }
                    }
                }

                if (success)
                {
                    value = list;
                    result = CatalogInfoCallCgiResult.Completed;
                }
            }


            return new NetworkMicInfoData(result, value);
        }

        private static bool GetValue(
            string cgiReturn,
            short ch,
            string fmt,
            ref string value)
        {
            value = string.Empty;

            // Passing null as the provider makes the D2 format use the current culture.
            string key = string.Format(null, fmt, ch);
            // The key is looked up in the CGI text, with CRLF passed as the line delimiter.
            string val = AnalyzeHelper.Find(cgiReturn, key, "\r\n");
            value = val;
            return true;
        }

        #region private定数
        private const string ClassName = @"NetworkMicCgiRetAnalyzer";
        private const string LogType = @"Nd400";
        /// <summary>
        /// This is the upper bound on channels scanned, which are numbered 1 through this value.
        /// </summary>
        private const short NetworkMicInfoMaximum = 64;
        #endregion
    }
}

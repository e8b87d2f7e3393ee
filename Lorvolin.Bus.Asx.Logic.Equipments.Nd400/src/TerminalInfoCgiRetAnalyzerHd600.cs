/*
 * Turns a recorder-table CGI reply into a TerminalInfoData of channel-to-recorder pairs. Analyze
 * slices the text between the "(" after REC_TBL and the following ");", and extracts two-digit
 * runs from it. It requires exactly 256 runs and reads them as a 16 by 16 grid in row-major order.
 * Each nonzero cell adds an item for its channel and recorder, and each channel with no nonzero
 * cell gets one item with recorder 0. Any other count, or a missing table, returns CallQueryError
 * with an empty list.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Text.RegularExpressions;
using Lorvolin.Bus.Asx.FW.CgiLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// CGI返信解析クラス
    /// 端末情報要求用
    /// </summary>
    public class TerminalInfoCgiRetAnalyzerHd600 : ICgiRetAnalyzer
    {
        #region ICgiRetAnalyzer メンバ

        /// <summary>
        /// CGI返答解析処理
        /// </summary>
        /// <param name="cgi">返信CGI</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="authenticationErr">認証エラーフラグ。trueで認証エラー。</param>
        /// <returns>応答データ</returns>
        public object Analyze(string cgi, HttpStatusCode statusCode, bool authenticationErr)
        {
            // 結果コードの初期値は "問い合わせ不能"
            CatalogInfoCallCgiResult resCode = CatalogInfoCallCgiResult.CallQueryError;
            Collection<TerminalInfoItem> terminalList = new Collection<TerminalInfoItem>();

            if (statusCode == HttpStatusCode.OK)
            {
                //========================
                // 解析処理
                // 返答を解析して、必要な情報を引き出すこと。
                //========================

                // REC_TBL = new Array(4); REC_TBL.set([2,3,1]);
                const string target = "REC_TBL";
                int indexOfTargetChar = cgi.IndexOf(target);
                if (indexOfTargetChar > 0)
                {
                    int openRoundBracketCharIndex = cgi.IndexOf("(", indexOfTargetChar);
                    // Searching from the open bracket makes the slice end at the first ");" after
                    // it.
                    int closeRoundBracketCharIndex = openRoundBracketCharIndex < 0 ? -1 : cgi.IndexOf(");", openRoundBracketCharIndex);
                    // (開始カッコ)文字列より後ろに,(閉じカッコ)文字列が存在する＝CGI返信文字列に期待するフォーマットの文字列が

                    if (openRoundBracketCharIndex < closeRoundBracketCharIndex)
                    {
                        // 切り取り範囲 (開始括弧の次、終了カッコの直前の範囲)
                        string targetCgiText = cgi.Substring(openRoundBracketCharIndex + 1, closeRoundBracketCharIndex - openRoundBracketCharIndex - 1);

                        Regex reg = new Regex("[0-9][0-9]", RegexOptions.IgnoreCase);
                        MatchCollection tokensOfCgi = reg.Matches(targetCgiText);

                        // Records which channels received at least one nonzero cell, so the loop
                        // below can add the recorder-0 item for the rest.
                        Collection<int> outputChannelList = new Collection<int>();

                        const int channelCount = 16;
                        const int recChannelCount = 16;
                        // 16 channels times 16 recorders gives 256 expected runs; 255 or 257 runs
                        // both fail the check and return an empty list.
                        int expectedTokenCount = channelCount * recChannelCount;
                        // 取り込んだCGIの文字列を落としこむメモリに応じて（netif.js裏の)numChMax とかえる
                        if (tokensOfCgi.Count == expectedTokenCount)
                        {
                            resCode = CatalogInfoCallCgiResult.Success;

                            for (int i = 0; i < channelCount; i++)
                            {
                                for (int j = 0; j < recChannelCount; j++)
                                {
                                    ulong tempUlong;
                                    // Row-major index: channel i = 2 and recorder j = 3 read token
                                    // 2 * 16 + 3 = 35.
                                    if (ulong.TryParse(tokensOfCgi[i * recChannelCount + j].Value, out tempUlong) == true)
                                    {
                                        // A zero cell such as "00" adds nothing; "01" at token 35
                                        // adds an item for channel 3, recorder 4, so the item
                                        // comes from the cell position and not from the cell
                                        // value.
                                        if (tempUlong != 0)
                                        {
                                            TerminalInfoItem result = new TerminalInfoItem(i + 1, (ulong)j + 1);
                                            terminalList.Add(result);
                                            // A channel is added once per nonzero recorder cell,
                                            // so it can appear here several times; only membership
                                            // matters for the Contains check below.
                                            outputChannelList.Add(i + 1);
                                        }
                                    }
                                    else
                                    {
                                        resCode = CatalogInfoCallCgiResult.CallQueryError;
                                        break;
                                    }
                                }

                                // If row 0 is all "00", channel 1 gets a single item with recorder
                                // 0, so each of the 16 channels appears in the list at least once
                                // after a Success.
                                if (!outputChannelList.Contains(i + 1))
                                {
                                    // 録画端末情報の取得できなかったチャンネルでは、0を設定する。
                                    TerminalInfoItem result = new TerminalInfoItem(i + 1, 0);
                                    terminalList.Add(result);
                                }
                            }
                        }
                    }
                }
            }

            return new TerminalInfoData(resCode, terminalList);
        }
        #endregion
    }
}

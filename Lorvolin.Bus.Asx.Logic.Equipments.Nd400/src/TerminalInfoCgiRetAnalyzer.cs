/*
 * Turns a terminal-info CGI reply into a TerminalInfoData holding a result code and a list of
 * TerminalInfoItem entries. Analyze finds the CAM_TBL text and takes the part between the first
 * "(" after it and the next ");". It then pulls every two-digit run from that part with a regex.
 * Each run, up to 32 of them, becomes an item numbered from 1 in reply order. A failure before any
 * run is found returns CallQueryError with an empty list.
 */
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
    public class TerminalInfoCgiRetAnalyzer : ICgiRetAnalyzer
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
            // Always returned, even on error, so callers get an empty collection rather than null.
            Collection<TerminalInfoItem> terminalList = new Collection<TerminalInfoItem>();

            if (statusCode == HttpStatusCode.OK)
            {
                //========================
                // 解析処理
                // 返答を解析して、必要な情報を引き出すること。
                //========================

                // CAM_TBL = new Array(4); CAM_TBL.set([2,3,1]);
                const string target = "CAM_TBL";
                int indexOfTargetChar = cgi.IndexOf(target);
                // Both -1 (name absent) and 0 (name at the very start) skip parsing and keep
                // CallQueryError.
                if (indexOfTargetChar > 0)
                {
                    int openRoundBracketCharIndex = cgi.IndexOf("(", indexOfTargetChar);
                    // If "(" is not found, the close index is also -1, so the check below fails
                    // and a reply with the name but no bracket returns the error code.
                    int closeRoundBracketCharIndex = openRoundBracketCharIndex < 0 ? -1 : cgi.IndexOf(");", openRoundBracketCharIndex);
                    // (開始カッコ)文字列より後ろに,(閉じカッコ)文字列が存在する＝CGI返信文字列に期待するフォーマットの文字列が

                    if (openRoundBracketCharIndex < closeRoundBracketCharIndex)
                    {
                        // 切り取り範囲 (開始括弧の次、終了カッコの直前の範囲)
                        string targetCgiText = cgi.Substring(openRoundBracketCharIndex + 1, closeRoundBracketCharIndex - openRoundBracketCharIndex - 1);

                        Regex reg = new Regex("[0-9][0-9]", RegexOptions.IgnoreCase);
                        // Matches are non-overlapping two-digit runs: "(02,13,1)" yields "02" and
                        // "13" only, and "123" yields just "12".
                        MatchCollection tokensOfCgi = reg.Matches(targetCgiText);

                        // 取り込んだCGIの文字列を落としこむメモリに応じて（netif.js裏の)numChMax とかえる
                        if (tokensOfCgi.Count > 0)
                        {
                            // Success is set as soon as at least one run is found; a slice with no
                            // two-digit run leaves CallQueryError and an empty list.
                            resCode = CatalogInfoCallCgiResult.Success;

                            // Runs past the 32nd are ignored; for "02,13,07" the items are (1, 2),
                            // (2, 13) and (3, 7), with leading zeros dropped by the parse.
                            for (int i = 0; i < 32 && i < tokensOfCgi.Count; i++)
                            {
                                ulong tempUlong;

                                if (ulong.TryParse(tokensOfCgi[i].Value, out tempUlong) == true)
                                {
                                    TerminalInfoItem result = new TerminalInfoItem(i + 1, tempUlong);
                                    terminalList.Add(result);
                                }
                                else
                                {
                                    resCode = CatalogInfoCallCgiResult.CallQueryError;
                                    break;
                                }
                            }

                        }

                    }

                }
            }
            // 処理結果を返す
            return new TerminalInfoData(resCode, terminalList);
        }
        #endregion
    }
}

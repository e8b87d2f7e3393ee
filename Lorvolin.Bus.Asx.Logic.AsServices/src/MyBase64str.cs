/*
 * Converts strings to and from Base64 through a text encoding chosen by name once, at
 * construction. UTF-8 is used when the name cannot be resolved. Encode and Decode share that
 * encoding, so text decodes correctly only under the same encoding name used to encode it. Both
 * log any exception through Trace and return an empty string instead of throwing.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    public class MyBase64str
    {
        // EV-ASF仕様書('11/08/05付)P190 iEnc部分の文字コードは、
        // デバイスでは、
        //  ・Alertのメッセージ部 … iEncオプション指定で変更できる
        //  ・CGIで指定可能なSNMPのホストコミュニティ … 常に UTF-8 と仕様書に記載
        // サーバでは、任意の文字コードを渡すことができた。
        // 但し encodingオプション は、使わない方針。
        // Shift_JIS なら 日本語／半角7bit系／Windows-1252互換(拡張文字) に対応可能。
        private System.Text.Encoding enc;      // 変換用の文字コード

        /// <summary>
        /// インスタンス化が必要
        /// </summary>
        /// <param name="encStr"></param>
        public MyBase64str(string encStr)
        {
            // 普通に変換
            try
            {
                // Any failure of GetEncoding, including a null or unknown name, silently selects
                // UTF-8.
                enc = System.Text.Encoding.GetEncoding(encStr);
            }
            // 不正時は強制 UTF-8
            catch
            {
                enc = System.Text.Encoding.UTF8;
            }
        }

        /// <summary>
        /// 与える文字がひらがな、ASCII文字で構成されていること
        /// また、変換のエンコードを意識しないこと
        /// </summary>
        /// <param name="str">Base64へ 変換する対象文字列</param>
        /// <returns>変換後のBase64</returns>
        public string Encode(string str)
        {
            try
            {
                return (Convert.ToBase64String(enc.GetBytes(str)));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CALRIVEX.Lib.EvApi.MyBase64str.Encode" +
                    "  Exception caught. [" + ex + "] ");
            }
            return "";
        }

        /// <summary>
        /// 与える文字がひらがな、ASCII文字で構成されていること
        /// また、変換のエンコードを意識しないこと
        /// </summary>
        /// <param name="str">Base64から 変換する対象文字列</param>
        /// <returns>変換後の文字列</returns>
        public string Decode(string str)
        {
            try
            {
                // Invalid Base64 input throws FormatException, which is caught, so the result is
                // an empty string, the same as decoding an empty value.
                return ((string)enc.GetString(Convert.FromBase64String(str)));
            }
            catch (Exception ex)
            {
                Trace.WriteLine("CALRIVEX.Lib.EvApi.MyBase64str.Decode" +
                    "  Exception caught. [" + ex + "] ");
            }
            return "";
        }
    }
}

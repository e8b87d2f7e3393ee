/*
 * Converts strings to and from Base64 using an encoding chosen by name at construction, and
 * returns an empty string on any failure.
 */
using System;
using System.Text;

namespace CALRIVEX.Lib.VIApi
{
    public class MyBase64str
    {
        private Encoding enc;

        /// <summary>
        /// An encoding name that GetEncoding rejects falls back to UTF-8 instead of throwing, so a
        /// mistyped name quietly changes the byte layout.
        /// </summary>
        public MyBase64str(string encStr)
        {
            try
            {
                enc = Encoding.GetEncoding(encStr);
            }
            catch
            {
                enc = Encoding.UTF8;
            }
        }

        /// <summary>文字列をBase64文字列に変換</summary>
        public string Encode(string str)
        {
            // A null str throws inside GetBytes and yields "", the same result as encoding an
            // empty string; with UTF-8, "A" becomes "QQ==".
            try
            {
                return Convert.ToBase64String(enc.GetBytes(str));
            }
            catch (Exception)
            {
                return "";
            }
        }


        /// <summary>Base64文字列を文字列に変換</summary>
        public string Decode(string str)
        {
            // Input that is not valid Base64 throws FormatException and yields "", which cannot be
            // told apart from decoding an empty string.
            try
            {
                return enc.GetString(Convert.FromBase64String(str));
            }
            catch (Exception)
            {
                return "";
            }
        }
    }
}

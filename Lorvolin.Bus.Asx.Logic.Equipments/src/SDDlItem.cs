/*
 * Wraps one SDDl response body in a MemoryStream. The bytes are copied in and the stream is
 * rewound to position 0; null or empty input gives an empty stream, so HttpBody is never null.
 */
using System.IO;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>SDDl.cgiへ送信した時の値を保持するデータ型です。</summary>
    public class SDDlItem
    {
        private MemoryStream _httpBody;

        /// <summary>
        /// HTTPBODYを初期化する
        /// </summary>
        public SDDlItem(byte[] httpBody)
        {
            if (httpBody == null || httpBody.Length == 0)
            {
                _httpBody = new MemoryStream(0);
            }
            else
            {
                _httpBody = new MemoryStream();
                _httpBody.Write(httpBody, 0, httpBody.Length);
                _httpBody.Position = 0;
            }
        }

        /// <summary>HTTPBODY。</summary>
        public MemoryStream HttpBody
        {
            get { return _httpBody; }
        }
    }
}

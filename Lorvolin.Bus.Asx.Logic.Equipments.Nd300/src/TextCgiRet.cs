/*
 * Holds the play mode and text returned by the playback text CGI, as a plain container with no
 * checks on either value.
 */
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.FW.Exceptions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd300
{
    /// <summary>
    /// plybckTextcgi.cgi用の戻り値格納クラス。
    /// </summary>
    public class TextCgiRet
    {
        private int _playMode;
        /// <summary>
        /// 再生モード値
        /// </summary>
        public int PlayMode
        {
            get { return _playMode; }
            set { _playMode = value; }
        }

        private string _text;
        /// <summary>
        /// テキスト
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TextCgiRet()
        {
            // -1 remains until a caller assigns a mode; Text starts as null.
            _playMode = -1;
        }
    }
}

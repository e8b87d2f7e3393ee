/*
 * Holds a play mode and a text value as plain settable properties.
 */
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Asr500
{
    /// <summary>
    /// TextCgiRet の概要の説明です。
    /// </summary>
    public class TextCgiRet
    {
        #region  Property
        /// <summary>
        /// プレイモード
        /// </summary>
        public int PlayMode
        {
            get { return _playMode; }
            set { _playMode = value; }
        }

        /// <summary>
        /// テキスト
        /// </summary>
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        #region Field
        // プレイモード
        private int _playMode;
        // テキスト
        private string _text;
        #endregion

        #region Constructor
        public TextCgiRet()
        {
            // PlayMode starts at -1 instead of the int default 0, and Text stays null until it is
            // set.
            this._playMode = -1;
        }
        #endregion
    }
}

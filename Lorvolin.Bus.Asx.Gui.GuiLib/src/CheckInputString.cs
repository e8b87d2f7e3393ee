/*
 * Base for every input check: a subclass is built with the text and inclusive length bounds, and a
 * caller then invokes CheckInputData, which runs CheckLength and only then the subclass's
 * CheckRestriction. Each instance holds one value set at construction; CheckAddress.eliminateZero
 * is the one shown member that rewrites it. DefaultRange gives shared length bound constants.
 */
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// 基本的な入力文字列の内容をチェックするクラス
    /// </summary>
    public abstract class CheckInputString
    {
        #region メンバー変数

        /// <summary>
        /// Must be non-null before any check runs, since CheckLength reads its Length.
        /// </summary>
        protected string inputData = null;

        protected int intMinLength = 0;

        protected int intMaxLength = 0;

        #endregion

        #region コンストラクタ

        protected CheckInputString(string target, int min, int max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 入力データを表すプロパティ
        /// </summary>
        public string InputData
        {
            get
            {
                return this.inputData;
            }
        }

        /// <summary>
        /// 最小バイト数を表すプロパティ
        /// </summary>
        public int IntMinLength
        {
            get
            {
                return this.intMinLength;
            }
        }

        /// <summary>
        /// 最大バイト数を表すプロパティ
        /// </summary>
        public int IntMaxLength
        {
            get
            {
                return this.intMaxLength;
            }
        }

        #endregion

        #region メソッド

        #region チェック用メソッド

        /// <summary>
        /// 文字が空文字かどうかチェックを行うメソッド
        /// </summary>
        private bool CheckEmpty()
        {
            if (this.inputData.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 入力文字がmin～maxバイトにおさまっているかを調べるメソッド
        /// </summary>
        protected bool CheckLength()
        {
            // Length counts UTF-16 chars, and both bounds are inclusive: with min 1 and max 5, ""
            // and "123456" fail while "1" and "12345" pass.
            if ((this.inputData.Length < intMinLength)
                || intMaxLength < this.inputData.Length)
            {
                return false;
            }
            return true;
        }

        protected abstract bool CheckRestriction();

        /// <summary>
        /// Length comes before the restriction so numeric subclasses only parse text already within
        /// the bounds; the derived classes that override this keep the same order.
        /// </summary>
        public virtual bool CheckInputData()
        {
            if (false == this.CheckLength())
            {
                return false;
            }
            if (false == this.CheckRestriction())
            {
                return false;
            }
            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// The length bounds the registration dialogs pass (as 011 does): at least one character,
        /// a port number of at most five digits.
        /// </summary>
        public static class DefaultRange
        {
            public const int MIN = 1;
            public const int EQ_HTTP_MAX = 5;
        }

    }
}

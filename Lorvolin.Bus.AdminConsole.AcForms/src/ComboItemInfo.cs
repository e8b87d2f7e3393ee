/*
 * Pairs an integer internal value with its display text as one combo box entry; ComboBoxExt keys
 * its lookup table on Value, and ToString supplies the text the list shows.
 */
namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// コンボボックスの項目クラス
    /// </summary>
    public class ComboItemInfo
    {
        /// <summary>
        /// Backing fields are protected, so derived item classes can read them directly.
        /// </summary>
        protected int m_value;
        protected string m_valueString;

        /// <summary>
        /// 内部値
        /// </summary>
        public int Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }
        }

        /// <summary>
        /// 表示値
        /// </summary>
        public string ValueString
        {
            get
            {
                return m_valueString;
            }

            set
            {
                m_valueString = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComboItemInfo()
        {
            this.Value = 0;
            this.ValueString = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nval">内部値</param>
        /// <param name="strvalue">表示値</param>
        public ComboItemInfo(int nval, string strvalue)
        {
            this.Value = nval;
            this.ValueString = strvalue;
        }

        /// <summary>
        /// ToStringのオーバーライド
        /// </summary>
        /// <returns>表示値</returns>
        public override string ToString()
        {
            // A null or empty ValueString yields an empty string, so ToString never returns null.
            if (string.IsNullOrEmpty(this.ValueString))
            {
                return string.Empty;
            }

            return this.ValueString;
        }
    }
}

/*
 * Holds the two values a tree node carries, an integer property value and a display string. Both
 * are set by the constructor and can be replaced through their setters. Neither is checked, so a
 * null string or any integer, including -1, is kept as given.
 */
namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// ツリーのノードのデータ格納クラス
    /// </summary>
    public class ElementInfo
    {
        private int m_PropertyValue;
        /// <summary>
        /// Projectファイルに記載があるノードの値。
        /// しかしCompositeポーリングやBusPollingFileに記載があるが
        /// Projectファイルに登録されてないノードは-1
        /// </summary>
        public int PropertyValue
        {
            set { m_PropertyValue = value; }
            get { return m_PropertyValue; }
        }

        private string m_ElementString;
        /// <summary>
        /// ツリーの各ノードの文字列
        /// </summary>
        public string ElementString
        {
            set { m_ElementString = value; }
            get { return m_ElementString; }
        }
        
        public ElementInfo(int propertyValue, string elementString)
        {
            m_PropertyValue = propertyValue;
            m_ElementString = elementString;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// This holds the input rules for one device property: its kind, the length and character
    /// limits for text, or a rectangle for area values.
    /// </summary>
    public class DevicePropertyAttribute
    {
        /// <summary>
        /// 属性
        /// </summary>
        public enum Attributes
        { 
            /// <summary>int</summary>      
            Int = 0,
            /// <summary>bool</summary>     
            Bool,
            /// <summary>string</summary>   
            String,
            /// <summary>[ Minimum : int, Maximum : int ]</summary>
            IntRange,
            /// <summary>int[]</summary>    
            IntArray,
            /// <summary>bool[]</summary>   
            BoolArray,
            /// <summary>String[]</summary> 
            StringArray,
            /// <summary>class[]</summary> 
            ClassArray,

            /// <summary>class -> IPAddress</summary>
            ClassIPAddress,
            /// <summary>class -> RegistUserInfo</summary>
            ClassRegistUserInfo,
            /// <summary>class -> VmdArea</summary>
            ClassVmdArea,

            /// <summary>Dictionary&lt;int, string&gt;[]</summary>
            Dictionary,

            /// <summary>DateTime</summary>    
            DateTime,
        }

        /// <summary>
        /// 有効文字種
        /// </summary>
        public enum CharTypes
        {
            /// <summary>ダミー   </summary>
            Dummy = 0,
            /// <summary>英字</summary>        
            Alpha = 1,
            /// <summary>数字   </summary>     
            Numeric = 2,
            /// <summary>英数字 </summary>     
            Alphanumeric = 3,
            /// <summary>カナ   </summary>     
            KanaHalf = 4,
            /// <summary>漢字   </summary>     
            Kanji = 8,
            /// <summary>全て   </summary>     
            Any = 15,
        }
        /// <summary>
        /// プロパティ値
        /// </summary>
        public enum WordPropertyValue
        {
            /// <summary> 未サポート </summary>
			defNotSupport       = 110000003,
        }

        /// <summary>
        /// 属性
        /// </summary>
        private Attributes m_attribute;

        /// <summary>
        /// 最小長
        /// </summary>
        private int m_minLength;

        /// <summary>
        /// 最大長
        /// </summary>
        private int m_maxLength;

        /// <summary>
        /// 左上座標
        /// </summary>
        private Point m_posTopLeft;

        /// <summary>
        /// 右下座標
        /// </summary>
        private Point m_posBottomRight;

        /// <summary>
        /// 有効文字種
        /// </summary>
        private CharTypes m_validCharType;

        /// <summary>
        /// 有効記号
        /// </summary>
        private string m_validSpecialChars;

        /// <summary>
        /// 属性を取得する
        /// </summary>
        public Attributes Attribute
        {
            get { return m_attribute; }
        }

        /// <summary>
        /// 最小長を取得する
        /// </summary>
        public int MinimumLength
        {
            get { return m_minLength; }
        }

        /// <summary>
        /// 最大長を取得する
        /// </summary>
        public int MaximumLength
        {
            get { return m_maxLength; }
        }

        /// <summary>
        /// 左上座標を取得する
        /// </summary>
        public Point PosTopLeft
        {
            get { return m_posTopLeft; }
        }

        /// <summary>
        /// 右下座標を取得する
        /// </summary>
        public Point PosBottomRight
        {
            get { return m_posBottomRight; }
        }

        /// <summary>
        /// 有効文字種を取得する
        /// </summary>
        public CharTypes ValidCharType
        {
            get { return m_validCharType; }
        }

        /// <summary>
        /// 有効記号を取得する
        /// </summary>
        public string ValidSpecialChars
        {
            get { return m_validSpecialChars; }
        }

        /// <summary>
        /// コンストラクタ（文字列長・文字種指定）
        /// </summary>
        /// <param name="attribute">属性</param>
        /// <param name="minLength">最小長</param>
        /// <param name="maxLength">最大長</param>
        /// <param name="charType">有効文字種</param>
        /// <param name="validSpecialChars">有効記号</param>
        public DevicePropertyAttribute(Attributes attribute, int minLength, int maxLength, CharTypes charType, string validSpecialChars)
        {
            // The position is set to (0,0) because length-based attributes carry no area.
            m_attribute = attribute;
            m_posTopLeft = new Point(0, 0);
            m_posBottomRight = new Point(0, 0);
            m_minLength = minLength;
            m_maxLength = maxLength;
            m_validCharType = charType;
            m_validSpecialChars = validSpecialChars;
        }

        /// <summary>
        /// コンストラクタ（座標指定）
        /// </summary>
        /// <param name="attribute">属性</param>
        /// <param name="posTopLeft">左上座標</param>
        /// <param name="posBottomRight">右下座標</param>
        public DevicePropertyAttribute(Attributes attribute, Point posTopLeft, Point posBottomRight)
        {
            m_attribute = attribute;
            m_posTopLeft = posTopLeft;
            m_posBottomRight = posBottomRight;
            // Area attributes have zero lengths, any character type and no extra symbols allowed.
            m_minLength = 0;
            m_maxLength = 0;
            m_validCharType = CharTypes.Any;
            m_validSpecialChars = string.Empty;
        }

        /// <summary>
        /// コンストラクタ（属性のみ）
        /// </summary>
        /// <param name="attribute">属性</param>
        public DevicePropertyAttribute(Attributes attribute)
        {
            // Only the kind is set; every other field keeps its default of zero, Dummy or null, so
            // ValidSpecialChars is null here, not empty.
            m_attribute = attribute;
        }
    }

}

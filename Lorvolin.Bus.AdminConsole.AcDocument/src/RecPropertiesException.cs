/*
 * Exception that records which function failed, a numeric property kind, and the value involved,
 * kept in the slot for its type. Each constructor sets the function name and kind and puts its
 * argument in the matching slot. It resets the int, float, string, array and date slots it does
 * not use to -1, -1.0f or null, so a reader can tell which slots are unused. The public properties
 * are read-only, so the values are fixed once the exception is built.
 */
using System;
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// DBからのレコード情報取得時例外
    /// </summary>
    [Serializable()]
    public class RecPropertiesException : Exception
    {
        /// <summary>
        /// プロパティ種別
        /// </summary>
        private int m_lastPropKind;

        /// <summary>
        /// 値(int)
        /// </summary>
        private int m_lastValueInt;

        /// <summary>
        /// 値(float)
        /// </summary>
        private float m_lastValueFloat;

        /// <summary>
        /// 値(string)
        /// </summary>
        private string m_lastValueString;

        /// <summary>
        /// 値(bool)
        /// </summary>
        private bool m_lastValueBool;

        /// <summary>
        /// 値(byteの配列)
        /// </summary>
        private byte[] m_lastValueArrayByte;

        /// <summary>
        /// 値(DateTime)
        /// </summary>
        private ValueType m_lastValueDateTime;

        /// <summary>
        /// 値(Rectangle)
        /// </summary>
        private Rectangle m_lastValueRectangle;

        /// <summary>
        /// 関数名
        /// </summary>
        private string m_lastFunctionName;

        /// <summary>
        /// プロパティ種別を取得する
        /// </summary>
        public int LastPropKind
        {
            get { return m_lastPropKind; }
        }

        /// <summary>
        /// 値(int)を取得する
        /// </summary>
        public int ValueInt
        {
            // Reads -1 for every constructor except the int one, so a real value of -1 passed
            // there looks the same as an unset slot.
            get { return m_lastValueInt; }
        }

        /// <summary>
        /// 値(float)を取得する
        /// </summary>
        public float ValueFloat
        {
            // Reads -1.0f unless the float constructor was used.
            get { return m_lastValueFloat; }
        }

        /// <summary>
        /// 値(string)を取得する
        /// </summary>
        public string ValueString
        {
            get { return m_lastValueString; }
        }

        /// <summary>
        /// 値(bool)を取得する
        /// </summary>
        public bool ValueBool
        {
            // No constructor resets this slot, so it is false unless the bool constructor stored
            // true.
            get { return m_lastValueBool; }
        }

        /// <summary>
        /// 値(byteの配列)を取得する
        /// </summary>
        public byte[] ValueArrayByte
        {
            // Null unless the byte-array constructor was given a non-null array; the DateAndTime
            // constructor also leaves it null.
            get { return m_lastValueArrayByte; }
        }

        /// <summary>
        /// 関数名を取得する
        /// </summary>
        public string LastFuncName
        {
            get { return m_lastFunctionName; }
        }

        /// <summary>
        /// The rectangle slot is set only here; every other constructor leaves it at the default
        /// empty rectangle.
        /// </summary>
        public RecPropertiesException(string funcName, int propKind, Rectangle value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueDateTime = null;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueRectangle = value;
        }

        /// <summary>
        /// Chains to the byte-array constructor with a null array, so the result carries only the
        /// function name and property kind. The cast picks that overload, since a bare null would
        /// match the byte-array, string and DateAndTime constructors alike.
        /// </summary>
        public RecPropertiesException(string funcName, int propKind, DateAndTime value)
            : this(funcName, propKind, (byte[])null)
        {
        }

        public RecPropertiesException(string funcName, int propKind, byte[] value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueArrayByte = value;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueDateTime = null;
        }

        public RecPropertiesException(string funcName, int propKind, bool value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueBool = value;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }

        public RecPropertiesException(string funcName, int propKind, string value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueString = value;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }

        public RecPropertiesException(string funcName, int propKind, float value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueFloat = value;
            m_lastValueInt = -1;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }

        public RecPropertiesException(string funcName, int propKind, int value)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueInt = value;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }

        /// <summary>
        /// Used when no value applies: every value slot keeps its reset or default value.
        /// </summary>
        public RecPropertiesException(string funcName, int propKind)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = propKind;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }

        /// <summary>
        /// The property kind is set to -1 here, the same marker the value slots use, so a
        /// LastPropKind of -1 means no kind was given unless a caller passed -1 explicitly.
        /// </summary>
        public RecPropertiesException(string funcName)
        {
            m_lastFunctionName = funcName;
            m_lastPropKind = -1;
            m_lastValueInt = -1;
            m_lastValueFloat = -1.0f;
            m_lastValueString = null;
            m_lastValueArrayByte = null;
            m_lastValueDateTime = null;
        }
    }

}

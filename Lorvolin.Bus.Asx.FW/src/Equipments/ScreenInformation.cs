namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// 画面情報を持つクラス
    /// </summary>
    public class ScreenInformation
    {
        /// <summary>名称</summary>
        private string _name;
        /// <summary>値</summary>
        private string _value;

        /// <summary>
        /// 名称を返す
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 値を返す
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="value">値</param>
        public ScreenInformation(string name, string value)
        {
            // Both values are kept as text from the name and value attributes of a constant
            // element. Callers convert Value themselves.
            _name = name;
            _value = value;
        }
    }
}

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// NX4(Ver.1.1.x)用録画録音プロパティクラス
    /// </summary>
    public class RecPropertiesNx4V11x : RecordingPropertiesNx4
    {
        /// <summary>
        /// コンストラクタを定義します。
        /// </summary>
        public RecPropertiesNx4V11x()
            : base()
        {
        }
        /// <summary>
        /// プロパティ ID_文字列テーブルを初期化する。
        /// </summary>
        protected override void CreateGetStringTable()
        {
            // 親クラスの処理
            base.CreateGetStringTable();
        }
    }
}

using System.Data.SQLite;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public partial class SqlCamera
    {
        #region コンポーネント デザイナで生成されたコード 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        /// <remarks></remarks>
        private void InitializeComponent()
        {
            this.sqlGetCameraInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            // 
            // sqlGetCameraInfo
            // 
            this.sqlGetCameraInfo.Connection = this.sqlConnection1;
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB";
        }

        #endregion

        private System.Data.SQLite.SQLiteCommand sqlGetCameraInfo;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
    }
}

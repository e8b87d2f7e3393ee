namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    public partial class SqlControllerNumberInfo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlControllerNumberInfo));
            this.sqlControllerSequenceInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlConnection1 = new System.Data.SQLite.SQLiteConnection();
            this.sqlControllerGroupInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlControllerCameraInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlControllerSequenceInfo
            // 
            this.sqlControllerSequenceInfo.CommandText = resources.GetString("sqlControllerSequenceInfo.CommandText");
            this.sqlControllerSequenceInfo.Connection = this.sqlConnection1;
            this.sqlControllerSequenceInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@controllerSequenceNumber", System.Data.DbType.String, 50, "CONTROLLER_SEQUENCE_ID")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=(local)\\ASM200;Initial Catalog=ASDB;Persist Security Info=True";
            // 
            // sqlControllerGroupInfo
            // 
            this.sqlControllerGroupInfo.CommandText = resources.GetString("sqlControllerGroupInfo.CommandText");
            this.sqlControllerGroupInfo.Connection = this.sqlConnection1;
            this.sqlControllerGroupInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@controllerGroupNum", System.Data.DbType.String, 50, "CONTROLLER_GROUP_ID")});
            // 
            // sqlControllerCameraInfo
            // 
            this.sqlControllerCameraInfo.CommandText = resources.GetString("sqlControllerCameraInfo.CommandText");
            this.sqlControllerCameraInfo.Connection = this.sqlConnection1;
            this.sqlControllerCameraInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@controllerCameraNum", System.Data.DbType.String, 50, "CONTROLLER_CAMERA_ID")});

        }

        private System.Data.SQLite.SQLiteCommand sqlControllerSequenceInfo;
        private System.Data.SQLite.SQLiteConnection sqlConnection1;
        private System.Data.SQLite.SQLiteCommand sqlControllerGroupInfo;
        private System.Data.SQLite.SQLiteCommand sqlControllerCameraInfo;
    }
}

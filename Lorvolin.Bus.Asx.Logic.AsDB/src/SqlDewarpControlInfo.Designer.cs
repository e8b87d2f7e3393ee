namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    partial class SqlDewarpControlInfo
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SqlDewarpControlInfo));
            this.sqlGetDewarpControlInfoForCameraID = new System.Data.SQLite.SQLiteCommand();
            this.sqlAddDewarpControlInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlUpdateDewarpControlInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlRegistrationCheckDewarpControlInfo = new System.Data.SQLite.SQLiteCommand();
            this.sqlAllDeleteDewarpControlInfo = new System.Data.SQLite.SQLiteCommand();
            // 
            // sqlGetDewarpControlInfoForCameraID
            // 
            this.sqlGetDewarpControlInfoForCameraID.CommandText = "SELECT CAMERA_ID, HORIZONTAL_TRANSFORM, VERTICAL_TRANSFORM, HORIZONTAL_TRANSFORM_WALL, VERTICAL_TRANSFORM_WALL, FIELD_OF_VIEW, VIEW_MODE, CAMERA_MODEL, CAMERA_MOUNTING_POSITION FROM T_MDEWARP_CONTROL_INFO WHERE(CAMERA_ID = @cameraId)";
            this.sqlGetDewarpControlInfoForCameraID.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlAddDewarpControlInfo
            // 
            this.sqlAddDewarpControlInfo.CommandText = "INSERT INTO T_MDEWARP_CONTROL_INFO (CAMERA_ID, HORIZONTAL_TRANSFORM, VERTICAL_TRANSFORM, HORIZONTAL_TRANSFORM_WALL, VERTICAL_TRANSFORM_WALL, FIELD_OF_VIEW, VIEW_MODE, CAMERA_MODEL, CAMERA_MOUNTING_POSITION) VALUES(@cameraId, @horizontalTransForm, @verticalTransForm, @horizontalTransFormWall, @verticalTransFormWall, @fieldOfView, @viewMode, @cameraModel, @cameraMountingPosition)";
            this.sqlAddDewarpControlInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID"),
            new System.Data.SQLite.SQLiteParameter("@horizontalTransForm", System.Data.DbType.Single, 4, "HORIZONTAL_TRANSFORM"),
            new System.Data.SQLite.SQLiteParameter("@verticalTransForm", System.Data.DbType.Single, 4, "VERTICAL_TRANSFORM"),
            new System.Data.SQLite.SQLiteParameter("@horizontalTransFormWall", System.Data.DbType.Single, 4, "HORIZONTAL_TRANSFORM_WALL"),
            new System.Data.SQLite.SQLiteParameter("@verticalTransFormWall", System.Data.DbType.Single, 4, "VERTICAL_TRANSFORM_WALL"),
            new System.Data.SQLite.SQLiteParameter("@fieldOfView", System.Data.DbType.Single, 4, "FIELD_OF_VIEW"),
            new System.Data.SQLite.SQLiteParameter("@viewMode", System.Data.DbType.Int32, 4, "VIEW_MODE"),
            new System.Data.SQLite.SQLiteParameter("@cameraModel", System.Data.DbType.Int32, 4, "CAMERA_MODEL"),
            new System.Data.SQLite.SQLiteParameter("@cameraMountingPosition", System.Data.DbType.Int32, 4, "CAMERA_MOUNTING_POSITION")});
            // 
            // sqlUpdateDewarpControlInfo
            // 
            this.sqlUpdateDewarpControlInfo.CommandText = "UPDATE T_MDEWARP_CONTROL_INFO SET HORIZONTAL_TRANSFORM = @horizontalTransForm, VERTICAL_TRANSFORM = @verticalTransForm, HORIZONTAL_TRANSFORM_WALL = @horizontalTransFormWall, VERTICAL_TRANSFORM_WALL = @verticalTransFormWall , FIELD_OF_VIEW = @fieldOfView, VIEW_MODE = @viewMode, CAMERA_MODEL = @cameraModel, CAMERA_MOUNTING_POSITION = @cameraMountingPosition WHERE(CAMERA_ID = @cameraId)";
            this.sqlUpdateDewarpControlInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@horizontalTransForm", System.Data.DbType.Single, 4, "HORIZONTAL_TRANSFORM"),
            new System.Data.SQLite.SQLiteParameter("@verticalTransForm", System.Data.DbType.Single, 4, "VERTICAL_TRANSFORM"),
            new System.Data.SQLite.SQLiteParameter("@horizontalTransFormWall", System.Data.DbType.Single, 4, "HORIZONTAL_TRANSFORM_WALL"),
            new System.Data.SQLite.SQLiteParameter("@verticalTransFormWall", System.Data.DbType.Single, 4, "VERTICAL_TRANSFORM_WALL"),
            new System.Data.SQLite.SQLiteParameter("@fieldOfView", System.Data.DbType.Single, 4, "FIELD_OF_VIEW"),
            new System.Data.SQLite.SQLiteParameter("@viewMode", System.Data.DbType.Int32, 4, "VIEW_MODE"),
            new System.Data.SQLite.SQLiteParameter("@cameraModel", System.Data.DbType.Int32, 4, "CAMERA_MODEL"),
            new System.Data.SQLite.SQLiteParameter("@cameraMountingPosition", System.Data.DbType.Int32, 4, "CAMERA_MOUNTING_POSITION"),
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CAMERA_ID", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlRegistrationCheckDewarpControlInfo
            // 
            this.sqlRegistrationCheckDewarpControlInfo.CommandText = "SELECT COUNT(*) AS USAGES FROM T_MDEWARP_CONTROL_INFO WHERE (CAMERA_ID = @cameraId)";
            this.sqlRegistrationCheckDewarpControlInfo.Parameters.AddRange(new System.Data.SQLite.SQLiteParameter[] {
            new System.Data.SQLite.SQLiteParameter("@cameraId", System.Data.DbType.Int32, 4, "CAMERA_ID")});
            // 
            // sqlAllDeleteDewarpControlInfo
            // 
            this.sqlAllDeleteDewarpControlInfo.CommandText = "DELETE FROM T_MDEWARP_CONTROL_INFO";

        }

        #endregion

        private System.Data.SQLite.SQLiteCommand sqlGetDewarpControlInfoForCameraID;
        private System.Data.SQLite.SQLiteCommand sqlAddDewarpControlInfo;
        private System.Data.SQLite.SQLiteCommand sqlUpdateDewarpControlInfo;
        private System.Data.SQLite.SQLiteCommand sqlRegistrationCheckDewarpControlInfo;
        private System.Data.SQLite.SQLiteCommand sqlAllDeleteDewarpControlInfo;
    }
}

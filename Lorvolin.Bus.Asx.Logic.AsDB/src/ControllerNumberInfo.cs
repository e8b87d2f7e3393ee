/*
 * Looks up a camera, camera group or sequence by its controller number. Each method sets one ID on
 * a new SqlControllerNumberInfo, runs the matching callback in its own transaction, reads the
 * result model back and disposes the query object before returning, so nothing is kept between
 * calls.
 */
using System;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// コントローラ番号（CU-950 のカメラ・グループ・シーケンス番号）から登録情報を引くクラスです。
    /// SqlControllerNumberInfo の処理をトランザクション付きで実行します。
    /// </summary>
    public class ControllerNumberInfo : IDisposable
    {
        /// <summary>コントローラのカメラ番号からカメラ情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerCameraInfo(int controllerCameraNumber, out CameraModel camera)
        {
            // The using block disposes the query object even if the transaction call throws.
            using (SqlControllerNumberInfo sql = new SqlControllerNumberInfo())
            {
                sql.ControllerNumberInfoModel.ControllerCameraId = controllerCameraNumber;
                SQLiteDBConnection.ExecTransCommand(sql.ControllerCameraExecTrans, 0, 1000);
                camera = sql.CameraModel;
                // A null model and a CameraId of 0 both count as not found; the out value is still
                // whatever SqlControllerNumberInfo held, possibly null.
                return (camera != null && camera.CameraId != 0) ? 0 : 1;
            }
        }

        /// <summary>コントローラのグループ番号からグループ情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerGroupInfo(int controllerGroupNumber, out CameraGroupModel group)
        {
            using (SqlControllerNumberInfo sql = new SqlControllerNumberInfo())
            {
                sql.ControllerNumberInfoModel.ControllerGroupId = controllerGroupNumber;
                SQLiteDBConnection.ExecTransCommand(sql.ControllerGroupExecTrans, 0, 1000);
                group = sql.CameraGroupModel;
                // Groups follow the same rule: a GroupSeq of 0 or no model gives 1.
                return (group != null && group.GroupSeq != 0) ? 0 : 1;
            }
        }

        /// <summary>コントローラのシーケンス番号からシーケンス情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerSequenceInfo(int controllerSequenceNumber, out SequenceListModel sequence)
        {
            using (SqlControllerNumberInfo sql = new SqlControllerNumberInfo())
            {
                sql.ControllerNumberInfoModel.ControllerSequenceId = controllerSequenceNumber;
                SQLiteDBConnection.ExecTransCommand(sql.ControllerSequenceExecTrans, 0, 1000);
                sequence = sql.SequenceListModel;
                // Sequences follow it too, keyed on SequenceSeq.
                return (sequence != null && sequence.SequenceSeq != 0) ? 0 : 1;
            }
        }

        public void Dispose()
        {
        }
    }
}

/*
 * Declares a value type nested in SqlEquipmentSetting that holds a camera ID, a channel, a node ID
 * and a guid string together; because it is a struct, each copy carries its own field values.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Equipment/Passwordテーブル操作用クラス
    /// </summary>
    partial class SqlEquipmentSetting : Component
    {
        /// <summary>
        /// FMServerのカメラID情報
        /// </summary>
        internal struct FMSERVER_CAM_INFO
        {
            public int cameraID;
            public int channel;
            public string guid;
            public int nodeID;
        }
    }
}

/*
 * Declares two nested data holders for the component: a public class of recorder, camera, map and
 * group strings, and a private struct carrying a column's name, value and type as text.
 */
using System.ComponentModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
  public partial class SqlApplyOldDatabaseSetting : Component
  {
    #region 構　造　体

    public class RecorderCameraInfo
    {
      public string recorderName;
      public string recorderCatalogName;
      public string recorderId;
      public string cameraName;
      public string cameraCatalogName;
      public string cameraId;
      public string mapName;
      public string groupName;
    }

    /// <summary>
    /// As a struct this is copied by value, so editing a copy read from a list or array leaves the
    /// stored element unchanged.
    /// </summary>
    private struct AddColumnData
    {
      public string columnName;
      public string columnValue;
      public string columnType;
    }
    #endregion

  }
}

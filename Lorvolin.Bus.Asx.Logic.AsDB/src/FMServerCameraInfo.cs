/*
 * Reads camera rows and category settings through SqlFMServerCameraInfo. Each method passes one of
 * the helper's query methods as a callback to SQLiteDBConnection.ExecTransCommand, then takes the
 * results from the helper's properties. The equipment id reaches the query through the helper's
 * write-only EquipmentID property, which must be set before the callback runs; 0 there means no
 * equipment filter. Each public method returns 0 when rows were found and 1 when the result is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
	public class FMServerCameraInfo : IFMServerCameraInfo, ICommand, IDisposable
	{
		private SqlFMServerCameraInfo _sqlFMServerCameraInfo;

		public FMServerCameraInfo()
		{
			_sqlFMServerCameraInfo = new SqlFMServerCameraInfo();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _sqlFMServerCameraInfo != null)
			{
				_sqlFMServerCameraInfo.Dispose();
				_sqlFMServerCameraInfo = null;
			}
		}

		public int GetFMServerCameraList(int equipmentId, out Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCameraList(CameraModel)");
			fmsCamInfoData = null;
			// 0 is rejected here because the private query treats 0 as all equipment; the
			// parameterless overload is the way to ask for that.
			if (equipmentId == 0)
			{
				throw new ArgumentException("機器ID:" + equipmentId + "は不正値");
			}
			return GetFMServerCamera(equipmentId, out fmsCamInfoData);
		}

		public int GetFMServerCameraList(out Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCameraList(CameraModel)");
			fmsCamInfoData = null;
			return GetFMServerCamera(0, out fmsCamInfoData);
		}

		public int GetCategoryInfoList(out SortedList<int, string> categoryList, out SortedList<int, int[]> colorList)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCamera()");
			SQLiteDBConnection.ExecTransCommand(_sqlFMServerCameraInfo.GetCategoryInfo, 0, 1000);
			// SortedList's copy constructor copies the entries, so the returned lists do not
			// depend on the helper's own lists.
			categoryList = new SortedList<int, string>(_sqlFMServerCameraInfo.CategoryList);
			colorList = new SortedList<int, int[]>(_sqlFMServerCameraInfo.ColorList);
			if (categoryList.Count == 0)
			{
				return 1;
			}
			return 0;
		}

		private int GetFMServerCamera(int equipmentId, out Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> cameraInfo)
		{
			APLog.Print("AsDB", APLog.LogLevel.Info, "Camera.GetCamera()");
			// This is stored before the query because GetCameraInfoExecTrans reads it to decide
			// whether to add the EQUIPMENT_ID condition.
			_sqlFMServerCameraInfo.EquipmentID = equipmentId;
			SQLiteDBConnection.ExecTransCommand(_sqlFMServerCameraInfo.GetCameraInfoExecTrans, 0, 1000);
			cameraInfo = new Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO>(_sqlFMServerCameraInfo.DataFMSCamInfo);
			if (cameraInfo.Count == 0)
			{
				return 1;
			}
			return 0;
		}
	}
}

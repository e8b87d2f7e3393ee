/*
 * Builds the camera lists for a recorder model and version. Every camera reported by
 * RecorderSettingManager goes into CamDataList. Cameras are also grouped by model name into
 * SupportCamDataList or DetectCamDataList, chosen by OnlyDetect. Each grouped entry holds an OR of
 * compression flags, so a model seen with both MJPEG and other compression keeps both flags. The
 * overload without a version passes LATEST_VERSION.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class SettingCameraData
    {
        private const string CAMERA_DATA_SQL_FILE_FOLDER_PATH = @"\aplxml";
		// バージョン指定なしの時: 機種の最新バージョン
		private const string LATEST_VERSION = "9999.99";
		// 検知カメラの番号帯 (PropEditor と同じ 10001～)
		private const int DETECTION_CAMERA_INDEX = 10001;

		/// <summary>バージョン指定なし: 機種の最新バージョンのカメラ一覧</summary>
		public PropEditorCameraData GetCameraData(int recorderModelID)
		{
			return GetCameraData(recorderModelID, LATEST_VERSION);
		}

		public PropEditorCameraData GetCameraData(int recorderModelID, string version)
        {
			PropEditorCameraData data = new PropEditorCameraData();

			// なし
			SupportCameraData sData = new SupportCameraData();
			// Entry 0 is a placeholder with no model name and no compression, so new support
			// entries are numbered from 1.
			sData.Index = 0;
			sData.ModelName = string.Empty;
			sData.Compression = (int)DeviceEditorDefine.CompressMode.None;
			data.SupportCamDataList.Add(sData);

			int index = 1;
			// 検知カメラのSupportCameraDataのIndex
			int indexDetect = DETECTION_CAMERA_INDEX;
			//圧縮なし設定
			int comp = 0;
			//カメラ情報の取得
			List<RecorderSettingManager.CameraInformation> cameraInfoList = new List<RecorderSettingManager.CameraInformation>();
			// A false result aborts the whole build with an exception instead of returning partial
			// lists.
			if (RecorderSettingManager.Instance.GetSupportCameraList(recorderModelID, version
				, ref cameraInfoList) == false)
			{
				throw new Exception("Not found recorder list.");
			}

			foreach (RecorderSettingManager.CameraInformation cameraInfo in cameraInfoList)
            {
				// 通常カメラ　コマンド用データ　追加処理
				CameraData camData = new CameraData();
                camData.ModelID = cameraInfo.RecsetID;
				camData.ModelName = cameraInfo.ModelName;
				camData.Compression = cameraInfo.Compress;
				data.CamDataList.Add(camData);

				// Cameras whose FaceAlm is 1 stay in CamDataList but are left out of both grouped
				// lists.
				if (camData.FaceAlm == 1)
				{
					continue;
				}

				//圧縮方式を判別してフラグ化する
				int curSelComp = comp;
				// Any compression string other than the MJPEG one is treated as H264.
				if (camData.Compression == DeviceEditorDefine.CompressString_MJPEG)
				{
					curSelComp = (int)DeviceEditorDefine.CompressMode.MJPEG;
				}
				else
				{
					curSelComp = (int)DeviceEditorDefine.CompressMode.H264;
				}

				//検知用コンボボックスに存在しない機種か判断し、
				//データリストに追加する
				if (camData.OnlyDetect == 1)
				{
					//存在するか？
					SupportCameraData[] findedSupData = data.SupportCamDataList
						.Where(supData => supData.ModelName == camData.ModelName)
						.ToArray();
					// Matching is by model name. For example, a model first seen as MJPEG and
					// later as H264 keeps one entry whose Compression is MJPEG | H264.
					if (findedSupData.Count() > 0)
					{
						//存在していたらフラグ置き換え
						findedSupData[0].Compression = (findedSupData[0].Compression | curSelComp);
					}
					else
					{
						//ないので新規作成
						sData = new SupportCameraData();
						sData.Index = index;
						sData.ModelName = camData.ModelName;
						sData.Compression = curSelComp;
						data.SupportCamDataList.Add(sData);
						// The counter advances only when a new support entry is created, so
						// indexes run 1, 2, 3 without gaps.
						index = index + 1;
					}
				}
				else
				{
					//存在するか？
					SupportCameraData[] findedSupData = data.DetectCamDataList
						.Where(supData => supData.ModelName == camData.ModelName)
						.ToArray();
					if (findedSupData.Count() > 0)
					{
						//存在していたらフラグ置き換え
						findedSupData[0].Compression = (findedSupData[0].Compression | curSelComp);
					}
					else
					{
						//ないので新規作成
						sData = new SupportCameraData();
						// Detection entries use their own counter, so the first new model gets
						// 10001 and the next gets 10002.
						sData.Index = indexDetect;
						sData.ModelName = camData.ModelName;
						sData.Compression = curSelComp;
						data.DetectCamDataList.Add(sData);
						indexDetect = indexDetect + 1;
					}
				}
			}

			// CamDataList keeps every reported camera in order, including repeats of the same
			// model.
			return data;
		}
    }
}

/*
 * Keeps a process-wide set of the cameras that carry a network microphone and answers membership
 * checks against it. The single instance is created on first access to Instance, and its
 * constructor runs Load, so the camera set is read once at that moment and nothing in this class
 * refreshes it afterwards. A camera counts as a microphone when the equipment type looked up from
 * its catalog name and version has a Type exactly equal to NetworkMic, which is the same test the
 * catalog-based CheckNetworkMic applies.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic
{
   /// <summary>
   /// 情報管理
   /// </summary>
   public class MicInfoManager
   {

      private static MicInfoManager _instance;
      /// <summary>
      /// 唯一のインスタンスを返すプロパティ(このクラスに対する外部からの参照インターフェースとなる)
      /// </summary>
      public static MicInfoManager Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new MicInfoManager();
            }
            return _instance;
         }
      }

      // NetworkMicカメラ情報
      private Dictionary<int, CameraModel> _micCameraInfo = new Dictionary<int, CameraModel>();

      /// <summary>
      /// コンストラクタ
      /// </summary>
      private MicInfoManager()
      {

         APLog.Print("MicInfoManager", APLog.LogLevel.Normal, "MicInfoManager()");

         // NetworkMic設置カメラロード
         this.Load();

      }

      /// <summary>
      /// NetworkMic設置カメラかチェック
      /// </summary>
      /// <param name="cameraId">カメラID</param>
      /// <returns>true：NetworkMic設置　false：NetworkMic未設置</returns>
      public bool CheckNetworkMic( int cameraId )
      {

         APLog.Print( "MicInfoManager", APLog.LogLevel.Normal, "CheckNetworkMic()" );

         // Answers from the set cached at construction, so a camera added later returns false. If
         // Load left the set empty because the permission was missing or the list query failed,
         // every id returns false.
         return _micCameraInfo.ContainsKey( cameraId );
      }

      /// <summary>
      /// カタログ情報がNetworkMicの機器種別かチェック
      /// </summary>
      /// <param name="catalogName">カタログ名</param>
      /// <param name="version">機器バージョン</param>
      /// <returns>true：NetworkMic　false：NetworkMic以外</returns>
      public bool CheckNetworkMic(string catalogName, string version)
      {
         APLog.Print("MicInfoManager", APLog.LogLevel.Normal, "CheckNetworkMic()");

         bool ret = false;

         EquipmentType equipType = EquipmentManager.Instance.GetEquipmentType(catalogName, version);
         string type = "NetworkMic";
         // String equality is ordinal and case-sensitive, so any other Type value, including null,
         // gives false.
         if (type == equipType.GetInfo("Type"))
         {
            ret = true;
         }

         return ret;
      }

      /// <summary>
      /// NetworkMicカメラ一覧を取得
      /// </summary>
      private void Load()
      {

         CommandInfo cmd;
         PermissionController.Instance.QueryCommand("CameraInfo", null, out cmd);
         // The camera list is fetched only when the CameraInfo command is permitted; otherwise the
         // set stays empty and no error is raised.
         if (cmd != null && cmd.CommandStatus == CommandStatus.Permitted)
         {
            Collection<CameraModel> cameraModels = new Collection<CameraModel>();
            int ret = ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(ref cameraModels);
            // A return of 0 is treated as success, and any other code leaves the set empty.
            if (ret == 0)
            {
               foreach (CameraModel camInfo in cameraModels)
               {
                  //機器情報[Type]にNetworkMicと設定してある機器のみを抽出する
                  EquipmentType equipType = EquipmentManager.Instance.GetEquipmentType(camInfo.CatalogName, camInfo.VersionNo);
                  string type = "NetworkMic";
                  if (type == equipType.GetInfo("Type"))
                  {
                     // Dictionary.Add throws ArgumentException if the list repeats a CameraId.
                     _micCameraInfo.Add(camInfo.CameraId, camInfo);
                  }
               }
            }
         }
      }
   }
}

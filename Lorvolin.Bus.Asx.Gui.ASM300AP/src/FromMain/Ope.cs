/*
 * These are the data types passed between the main application's map events and the video
 * controls, plus a shared collection that maps camera IDs to controller camera IDs so the user can
 * step through cameras. SetCamIdTable fills ControllerCollection from the remote database, keeping
 * only cameras enabled in the logged-on user's camera partition. It also builds a separate
 * ascending list of positive controller camera IDs. Search walks that list forward or backward
 * with wrap-around, so it returns 0 until SetCamIdTable has run. The event-argument classes and
 * ControllerItem cannot be changed after construction.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    public class VideoCtrs
    {

        public int EquipmentId;

        /// <summary>
        /// Area number; it is 0 when the instance is built with the constructor that takes no area.
        /// </summary>
        public int AreaNo;

        /// <summary>
        /// Starts empty and gets one control from whichever constructor runs; callers can add more
        /// controls for the same equipment and area.
        /// </summary>
        public List<IVideoActiveX> iVideoActiveX = new List<IVideoActiveX>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="areaNo"></param>
        /// <param name="iVideo"></param>
        public VideoCtrs(int equipmentId, int areaNo, IVideoActiveX iVideo)
        {
            this.EquipmentId = equipmentId;
            this.AreaNo = areaNo;

            this.iVideoActiveX.Add(iVideo);
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="iVideo"></param>
        public VideoCtrs(int equipmentId, IVideoActiveX iVideo)
        {
            this.EquipmentId = equipmentId;
            this.AreaNo = 0;

            this.iVideoActiveX.Add(iVideo);
        }
    }

    #region ローカルマップイベントで使用するクラス

    /// <summary>
    /// マップイベント駆動で、MainApから渡されるイベントデータ
    /// </summary>
    public class MainApEquipmentEventArgs : EventArgs
    {
        /// <summary>
        /// カメラ名
        /// </summary>
        private string _cameraName;

        /// <summary>
        /// カメラＩＤ
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// カメラＣＨ
        /// </summary>
        private int _cameraCh;

        /// <summary>
        /// 機器名
        /// </summary>
        private string _equipmentName;

        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// 機器種別
        /// </summary>
        private int _equipmentType;

        /// <summary>
        /// コンストラクタ
        /// 必要なデータを引数として受け取り、未加工で返却
        /// </summary>
        public MainApEquipmentEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName
                        , int equipmentId, int equipmentType)
        {
            // Values are stored as given, with no checks, and the class has only getters, so an
            // instance cannot change after construction.
            this._cameraName = cameraName;
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._equipmentName = equipmentName;
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
        }

        /// <summary>
        /// カメラ名
        /// </summary>
        public string CameraName
        {
            get { return this._cameraName; }
        }

        /// <summary>
        /// カメラＩＤ
        /// </summary>
        public int CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>
        /// カメラＣＨ
        /// </summary>
        public int CameraCh
        {
            get { return this._cameraCh; }
        }

        /// <summary>
        /// 機器名
        /// </summary>
        public string EquipmentName
        {
            get { return this._equipmentName; }
        }

        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        public int EquipmentId
        {
            get { return this._equipmentId; }
        }

        /// <summary>
        /// 機器種別
        /// </summary>
        public int EquipmentType
        {
            get { return this._equipmentType; }
        }

    }
    #endregion

    /// <summary>
    /// マップイベント駆動で、MainApから渡されるイベントデータ（Aux送信用へ拡張）
    /// </summary>
    public class MainApEquipmentAuxEventArgs : MainApEquipmentEventArgs
    {
        /// <summary>
        /// Aux指定番号
        /// </summary>
        private int _auxNo;

        /// <summary>
        /// 操作区分
        /// </summary>
        private bool _auxOperationType;

        /// <summary>
        /// コンストラクタ
        /// 必要なデータを引数として受け取り、未加工で返却
        /// </summary>
        public MainApEquipmentAuxEventArgs(string cameraName, int cameraId, int cameraCh, string equipmentName, int equipmentId, int equipmentType,
                                                int auxNo, bool auxOpretionType) : base(cameraName, cameraId, cameraCh, equipmentName, equipmentId, equipmentType)
        {
            // Adds the Aux number and the operation flag to the base equipment data; the parameter
            // spelled auxOpretionType is what AuxOperationType returns.
            this._auxNo = auxNo;
            this._auxOperationType = auxOpretionType;
        }

        /// <summary>
        /// Aux指定番号
        /// </summary>
        public int AuxNo
        {
            get { return this._auxNo; }
        }

        /// <summary>
        /// 操作区分
        /// </summary>
        public bool AuxOperationType
        {
            get { return this._auxOperationType; }
        }

    }

    /// <summary>
    /// 機器コントロールに必要な機器情報を保持するコレクションクラス
    /// </summary>
    internal class ControllerCollection : KeyedCollection<int, ControllerItem>
    {
        /// <summary>
        /// コントローラーカメラID順に並べ替えられたリストを保持する。（#11930対応）
        /// </summary>
        private List<int> _sortCuNumberList = new List<int>();

        /// <summary>
        /// シングルトンのためのコレクションのインスタンス
        /// </summary>
        private static ControllerCollection instance;

        /// <summary>
        /// 一意のコレクションを返却
        /// </summary>
        public static ControllerCollection Instance
        {
            get
            {
                // Created on first access and then shared for the rest of the process; it stays
                // empty until SetCamIdTable runs.
                if (instance == null)
                {
                    instance = new ControllerCollection();
                }
                return instance;
            }
           
        }

        /// <summary>
        /// コントローラーカメラIDとCameraIDテーブルを設定する
        /// </summary>
        public void SetCamIdTable()
        {
            Collection<ControllerCameraNumberSettingModel> colControllerCameraNumberSetting = new Collection<ControllerCameraNumberSettingModel>();
            // Fills the local collection with controller-camera setting rows fetched from the
            // remote database through the ref parameter.
            ASDBRemoteObjectManager.Instance.ASDB.GetControllerCamera(ref colControllerCameraNumberSetting);

            // Both the keyed items and the step list are cleared before refilling, so repeated
            // calls rebuild the data instead of appending to it.
            this.Clear();
            _sortCuNumberList.Clear();

            foreach (ControllerCameraNumberSettingModel item in colControllerCameraNumberSetting)
            {
                // ログオンユーザーのカメラパーティションで有効なカメラごとに処理
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, item.CameraId))
                {
                    // Adding a second item with a CameraId that is already present throws
                    // ArgumentException, because KeyedCollection rejects duplicate keys.
                    this.Add(new ControllerItem(item.CameraId, item.ControllerCameraId));
                    //#11930対応　sortListにコントローラーカメラID追加
                    if (item.ControllerCameraId > 0)
                    {
                        // Controller camera IDs of 0 or below stay in the keyed collection but are
                        // left out of the step list, so Search can never land on them.
                        _sortCuNumberList.Add(item.ControllerCameraId);
                    }
                    
                }
            }
            //#11930対応 コントローラーカメラIDを昇順にソート
            _sortCuNumberList.Sort();

            // The list sorted just above defines what Search treats as forward, and duplicate IDs
            // are kept in it. Only the ControllerItem objects built in the loop are kept; the
            // fetched rows are discarded here.
            colControllerCameraNumberSetting.Clear();
        }

        /// <summary>
        /// 次ステップの探索方向
        /// </summary>
        public enum SearchDirection
        {
            /// <summary>
            /// 高速カメラ選択（順方向）
            /// </summary>
            Forward,

            /// <summary>
            /// ステップ戻し（逆方向）
            /// </summary>
            Reverse

        };

        /// <summary>
        /// カメラIDに紐づくコントローラーカメラIDから、次ステップのコントローラーカメラIDを取得する。
        /// </summary>
        /// <param name="nowCameraId">現在の映像リスト選択アイテムに設定されているカメラID</param>
        /// <param name="direct">次ステップの探索方向（フォワード/リバース）</param>
        /// <returns>対象コントローラーカメラID（見つからない場合は0）</returns>
        public int Search(int nowCameraId, SearchDirection direct)
        {

            int preferedCameraId = 0;            // 探索候補カメラID（返却値）
            int nowControllerCameraId = 0;       // 現在選択中のコントローラーカメラID
            
            // No positive controller camera IDs were loaded, for example because SetCamIdTable
            // never ran, so there is nothing to step to and 0 is returned.
            if (_sortCuNumberList.Count == 0)
            {//該当カメラなしの場合
                preferedCameraId = 0;
            }
            else
            {//該当カメラがある場合
                //現在カメラのコントローラーカメラIDを取得し変数に格納
                if (this.Contains(nowCameraId))
                {
                    // A camera that is not in the collection leaves nowControllerCameraId at 0.
                    // That value is never in the step list, so the next branch jumps to the list's
                    // first entry.
                    nowControllerCameraId = this[nowCameraId].cuCamId;
                }

                //ソートリストに現在対象がない場合
                if (_sortCuNumberList.Contains(nowControllerCameraId) == false)
                {
                    // This is the smallest controller camera ID in either direction: with [2, 5,
                    // 9], a camera that has no controller ID steps to 2.
                    preferedCameraId = _sortCuNumberList[0];    // #11930対応　ソートリストの最先頭のカメラに移動
                }
                else
                {//#11930対応 ソートリスト上で前後のコントローラーカメラIDに移動
                    // IndexOf returns the first occurrence, so when an ID appears more than once,
                    // stepping starts from that first copy.
                    int index = _sortCuNumberList.IndexOf(nowControllerCameraId);
                    if (direct == SearchDirection.Forward) //高速カメラ選択の場合
                    {
                        index += 1;
                        // Wraps past the end: with [2, 5, 9] and current 9, index 3 becomes 0 and
                        // 2 is returned.
                        if (index >= _sortCuNumberList.Count)
                        {
                            index = 0;
                        }
                    }
                    else //ステップ戻しの場合
                    {
                        index -= 1;
                        if (index < 0)
                        {
                            // Wraps before the start: with [2, 5, 9] and current 2, Reverse moves
                            // to index 2 and returns 9.
                            index = _sortCuNumberList.Count - 1;
                        }
                    }
                    preferedCameraId = _sortCuNumberList[index];
                    if (nowControllerCameraId == preferedCameraId) //自分自身が選択された場合は除外
                    {
                        // This happens when the list holds only the current ID, for example [4]
                        // starting from 4, or when the neighbour is a duplicate of it. 0 tells the
                        // caller there is no other camera to step to.
                        preferedCameraId = 0;
                    }
                }
            }
            return preferedCameraId;
        }

        /// <summary>
        /// カメラIDを取得する
        /// </summary>
        /// <param name="nowItem"></param>
        /// <returns></returns>
        protected override int GetKeyForItem(ControllerItem nowItem)
        {
            // Items are keyed by camera ID, which is what Contains and the indexer in Search look
            // up; the controller camera ID is only a value.
            return nowItem.camId;
        }
    }

    /// <summary>
    /// ControllerItemオブジェクト
    /// </summary>
    public class ControllerItem
    {
        // CameraID
        public readonly int camId;
        // コントローラーカメラID
        public readonly int cuCamId;

        // コンストラクタ
        public ControllerItem(int camId, int cuCamId)
        {
            // Both IDs are readonly, so an item keeps its pairing of camera ID and controller
            // camera ID for its whole lifetime.
            this.camId = camId;
            this.cuCamId = cuCamId;
        }
    }

}

/*
 * Maps camera IDs to the numbers a control unit uses for them, held as one shared collection keyed
 * by camera ID. SetCamIdTable reloads it from ControllerNumberSetting, keeps only the cameras the
 * logged-on user's camera partition allows, and builds a sorted list of the positive unit numbers.
 * Search steps through that list from a camera's number, wrapping at both ends, and returns 0 when
 * there is nowhere else to go. Search relies on SetCamIdTable having run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    class ControllerCollection : KeyedCollection<int ,ControllerItem >
    {
        /// <summary>
        /// カメラキーコンバートテーブル
        /// </summary>
        public static ControllerCollection Instance
        {
            get
            {
                // Created on first access and reused afterwards; the table stays empty until
                // SetCamIdTable is called.
                if (instance == null)
                {
                    instance = new ControllerCollection();
                }
                return instance;
            }
        }

        /// <summary>
        /// 全カメラをコレクションに加える.
        /// </summary>
        public void SetCamIdTable()
        {
            ControllerNumberSetting controller = new ControllerNumberSetting();
            Collection<ControllerCameraNumberSettingModel> conList = new Collection<ControllerCameraNumberSettingModel>();
            // The out call replaces the collection created just above.
            controller.GetControllerCamera(out conList);

            //clear controller item collection
            this.Clear();
            //clear sort list
            _sortCuNumberList.Clear();

            //loop camera list .
            foreach (ControllerCameraNumberSettingModel conModel in conList)
            {
                // Only cameras for which the partition's EnableCameras.Contains(1, id) returns
                // true enter the table.
                if (PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(
                    1, conModel.CameraId))
                {
                    //add ControllerItem
                    this.Add(new ControllerItem(conModel.CameraId, conModel.ControllerCameraId));

                    //add camera controller number(exclude -1)
                    if ( conModel .ControllerCameraId > 0 )_sortCuNumberList.Add(conModel.ControllerCameraId);

                }
            }

            //sort list.
            _sortCuNumberList.Sort();

            conList.Clear();

            controller.Dispose();
            controller = null;
        }

        #region find
        /// <summary>
        /// 次および前のカメラコントローラ番号を取得
        /// </summary>
        /// <param name="nowCameraId">現在のカメラID</param>
        /// <param name="direct">移動方向</param>
        /// <returns>次および前のカメラコントローラ番号</returns>
        public int Search(int nowCameraId ,SearchDirection direct )
        {
            // Examples with the list [3, 5, 9]: from the camera numbered 9, Forward wraps to 3;
            // from 3, Reverse wraps to 9. A camera not in the table, or one whose number is not in
            // the list, gets the first entry, 3. With only [5] and the current number 5, the step
            // lands on 5 again and 0 is returned. An empty list also gives 0.
            int nextCameraCuNumber = 0;
            int nowCameraCuNumber = 0;
            //登録カメラ数判定
            if (_sortCuNumberList.Count == 0)
            {
                //設定なし
                nextCameraCuNumber = 0;
            }
            else
            {
                //現在のカメラIDからカメラコントローラ番号を取得
                if (this.Contains(nowCameraId))
                    nowCameraCuNumber = this[nowCameraId].cuCamId;

                //存在しない場合
                if (!_sortCuNumberList.Contains(nowCameraCuNumber))
                {
                    nextCameraCuNumber = _sortCuNumberList[0];
                }
                else
                {
                    //現在位置を取得する
                    int currentPos = _sortCuNumberList.IndexOf(nowCameraCuNumber);
 
                    //Nextを押下
                    if (direct == SearchDirection.Forward)
                    {
                        currentPos += 1;
                        //一番下のカメラの場合
                        if (currentPos >= _sortCuNumberList.Count)
                        {
                            currentPos = 0;
                        }
                    }
                    else
                    {
                        //Backを押下
                        currentPos -= 1;
                        //一番上のカメラの場合
                        if (currentPos < 0)
                        {
                            currentPos = _sortCuNumberList.Count - 1;
                        }
                    }

                    //次および前のカメラコントローラ番号取得
                    nextCameraCuNumber = _sortCuNumberList[currentPos];

                    //一個しか登録ない場合
                    if (nowCameraCuNumber == nextCameraCuNumber)
                    {
                        nextCameraCuNumber = 0;
                    }
                }
            }

            return nextCameraCuNumber;
        }


        /// <summary>
        /// search direction.(implement forward/reverse)
        /// </summary>
        public enum SearchDirection
        {
            Forward,
            Reverse,
        }


        #endregion


        protected override int GetKeyForItem(ControllerItem nowItem)
        {
            // The camera ID is the key, so Contains and this[nowCameraId] in Search look items up
            // by camera ID.
            return nowItem.camId;
        }

        #region fields
        private static ControllerCollection instance=null;
        private List <int> _sortCuNumberList=new List<int>();
        #endregion

    }

    /// <summary>
    /// カメラキーコンバートテーブルのアイテム（カメラID、CU用カメラ番号）
    /// </summary>
    public class ControllerItem
    {
        /// <summary>
        /// ControllerItem constructor.
        /// </summary>
        /// <param name="camId">カメラID</param>
        /// <param name="cuCamId"> CU用カメラ番号</param>
        public ControllerItem(int camId,int cuCamId)
        {
            this.camId = camId;
            this.cuCamId = cuCamId;
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public readonly int camId;
        /// <summary>
        /// CU用カメラ番号
        /// </summary>
        public readonly int cuCamId;
    }
}

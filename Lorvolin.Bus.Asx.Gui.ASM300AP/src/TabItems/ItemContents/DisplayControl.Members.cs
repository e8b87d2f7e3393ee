/*
 * These DisplayControl members fetch equipment records with an empty fallback and turn a layout
 * into its live area numbers. They also raise or lower the alarm and notice popups from any
 * thread, and wipe every image area before rebuilding the layout, the split menus and the
 * timeline. Other members forward area-selection notices, test whether the cursor is over the
 * video grid and show the privacy panel. They share the per-area array `_G._areaInfo`, the current
 * `_G._areaMode`, the selected index `_G._selectArea` and the owning view `_owner`. The nested
 * constants give the permission category names and the ASDB success code that these members check
 * against.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using EquipmentModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel.EquipmentModel;
using AreaModeType = Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
        /// <summary>
        /// 画面数（グループの ScreenCount、AreaModeToScreenCnt の値）
        /// </summary>
        public enum ScreenCnt
        {
            /// <summary>
            /// Each member's value is the screen count itself, so casting to int gives the count
            /// directly. Counts such as 8, 11 and 12 have no member.
            /// </summary>
            one = 1,
            two = 2,
            three = 3,
            four = 4,
            five = 5,
            six = 6,
            seven = 7,
            nine = 9,
            ten = 10,
            thirteen = 13,
            sixteen = 16,
            twentyfive = 25,
            thirtysix = 36,
            fourtynine = 49,
            sixtyfour = 64,
        }

        /// <summary>
        /// 権限のコマンドカテゴリ名（PermissionController.QueryCommandCategory に渡す）
        /// </summary>
        public static class CommandCategory
        {
            /// <summary>印刷・画像保存</summary>
            public const string PRINT = "print";
            /// <summary>カメラ制御</summary>
            public const string CONTROL = "control";
        }

        /// <summary>
        /// ASDB の戻り値
        /// </summary>
        public static class ErrorNoConst
        {
            /// <summary>正常</summary>
            public const int ERR_NONE = 0;
        }

        /// <summary>
        /// 機器情報を取得する（取れないときは空の機器情報）
        /// </summary>
        /// <param name="equipmentID">機器ID</param>
        /// <returns>機器情報</returns>
        public EquipmentModel getEquipmentModelInfo(int equipmentID)
        {
            // The ASDB call fills the model through the ref parameter. Starting from null lets a
            // missing record be told apart from a returned one.
            EquipmentModel equipmentModel = null;
            // Both a nonzero ASDB result and a null model fall back to a fresh EquipmentModel. The
            // method therefore never returns null, and callers cannot tell a failed lookup from an
            // empty record.
            if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentID, ref equipmentModel) != ErrorNoConst.ERR_NONE || equipmentModel == null)
            {
                equipmentModel = new EquipmentModel();
            }
            return equipmentModel;
        }

        /// <summary>
        /// レイアウトのライブエリア番号（全体グリッドの番号、エリアの並び順）
        /// </summary>
        /// <param name="areaMode">レイアウト</param>
        /// <returns>エリア番号の一覧</returns>
        public List<int> GetLiveIPAreas(AreaModeType areaMode)
        {
            // The layout is first reduced to a screen count, and that count selects the area
            // numbers in `_G._screenComponent`. Wrapping the result in a new List gives the caller
            // its own list, so changing it does not alter the source sequence.
            int screenCnt = GetScreenCount(AreaModeToScreenCnt(areaMode), areaMode);
            return new List<int>(_G._screenComponent.GetAreaNo(screenCnt));
        }

        /// <summary>
        /// ポップアップ（アラーム・障害・期限の通知画面）を背面にする。
        /// LIVE_IP の画面を描き直す前に呼び、描き直した後に popupMsgBringToFront で戻す。
        /// </summary>
        public void popupMsgSendToBack()
        {
            SetPopupMsgTopmost(false);
        }

        /// <summary>
        /// ポップアップ（アラーム・障害・期限の通知画面）を前面に表示する
        /// </summary>
        public void popupMsgBringToFront()
        {
            SetPopupMsgTopmost(true);
        }

        /// <summary>
        /// Sets Topmost on every open notification window, on the UI thread (callers may run on
        /// worker threads, some holding AsmMutex, so the call is queued rather than waited for;
        /// the back/front pair stays in order). Bringing to front also raises them above the
        /// redrawn video.
        /// </summary>
        private void SetPopupMsgTopmost(bool topmost)
        {
            // With no WPF Application there are no windows to change, so the call does nothing.
            if (Application.Current == null)
            {
                return;
            }
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                // The method re-enters itself on the UI thread with the same flag. The calling
                // thread continues at once, so the change may land after this method returns.
                Application.Current.Dispatcher.BeginInvoke(new Action<bool>(SetPopupMsgTopmost), topmost);
                return;
            }
            foreach (Window window in Application.Current.Windows)
            {
                // Only NotificationWindow instances that are visible at this moment are changed.
                // Hidden popups and every other window keep their current Topmost value.
                NotificationWindow popup = window as NotificationWindow;
                if (popup != null && popup.IsVisible)
                {
                    popup.Topmost = topmost;
                }
            }
        }

        /// <summary>
        /// 画像エリアをクリアする（全エリアの映像を解放し、エリア情報を初期化する）
        /// </summary>
        public void ClearImageArea()
        {
            // クリアメッセージ発行
            LiveIP_Assist.WcfCtl.ImageAreaClearNty();

            // 情報配列を初期化
            for (int i = 0; i < _G._areaInfo.Length; i++)
            {
                // Every entry is reset field by field to zero or an empty string, and the array
                // keeps its length. Setting equipmentID and cameraID to 0 is what later makes the
                // timeline fetch and the privacy check treat the area as empty.
                _G._areaInfo[i].width = 0;
                _G._areaInfo[i].height = 0;
                _G._areaInfo[i].locationX = 0;
                _G._areaInfo[i].locationY = 0;
                _G._areaInfo[i].imageInfo.equipmentID = 0;
                _G._areaInfo[i].imageInfo.equipmentName = "";
                _G._areaInfo[i].imageInfo.equipmentType = 0;
                _G._areaInfo[i].imageInfo.cameraID = 0;
                _G._areaInfo[i].imageInfo.cameraCH = 0;
                _G._areaInfo[i].imageInfo.cameraName = "";
                _G._areaInfo[i].imageInfo.type = "";
                _G._areaInfo[i].imageInfo.additionImageInfo.alarmMessage = "";
                _G._areaInfo[i].imageInfo.iconType = "";
                _G._areaInfo[i].imageInfo.getTarget = 0;
            }
            // 画像数変更時の表示位置処理を行うため、再度 imageArea_AreaModeChange を呼ぶ
            imageArea_AreaModeChange(_G._areaMode);

            // Clearing returns the split menus to their live state.
            _owner.commonControl.SetDisplaySdPlayMode(SdSearchStatus.Live);

            // 最新の時間情報を取得する
            StartTimeLineDataGetThread(_owner.TimeLine.DisplayDate.AddDays(-1), _owner.TimeLine.DisplayDate.AddDays(2).AddSeconds(-1));
        }

        /// <summary>
        /// 【WCF⇒画面】広域映像エリア選択通知：選択したプロセスとエリアを全 LIVE_IP に伝え、選択枠を移す
        /// </summary>
        /// <param name="data">選択したプロセス番号とエリア</param>
        public void ClAreaSelectNtyEvent(ClAreaSelectNtyData data)
        {
            if (data == null)
            {
                return;
            }
            // The current layout is sent as its integer value together with the received process
            // index and position, so every LIVE_IP process moves its selection frame under the
            // same layout.
            LiveIP_Assist.WcfCtl.AreaSelectNty(data.liveMonitorIPIdx, (int)_G._areaMode, data.selectPositon);
        }

        /// <summary>
        /// マウスカーソルが映像エリア（LIVE_IP の表示範囲）の中にあるか
        /// </summary>
        /// <returns>true：映像エリア内</returns>
        public bool selectAreaCheckAnyVector()
        {
            // If the control is not hosted in a window, the cursor cannot be over the grid, so the
            // answer is false.
            Window window = Window.GetWindow(_owner);
            if (window == null)
            {
                return false;
            }

            // Same test as the tree drag in tvwEquipmentsTree_MouseMove(DeviceTreeViewItem, ...):
            // the cursor in owner coordinates against the grid rectangle scaled by the view model.
            Point p = _owner.PointFromScreen(new Point(System.Windows.Forms.Cursor.Position.X, System.Windows.Forms.Cursor.Position.Y));

            // GetProcessDisplayArea returns only the grid's left and top. Width and height are
            // taken from the grid's actual size below.
            int left;
            int top;
            LiveIpProcessAssistant.GetProcessDisplayArea(window, _owner.ImageAreaGrid, out left, out top);

            // Without an AsmWindowViewModel the scale stays 1. Otherwise only width and height are
            // scaled, not left and top. For example, an 800×600 grid at a scale of 1.5 is tested
            // as a 1200×900 rectangle starting at (left, top).
            double scaleX = 1.0d;
            double scaleY = 1.0d;
            AsmWindowViewModel vm = window.DataContext as AsmWindowViewModel;
            if (vm != null)
            {
                scaleX = vm.ScaleX;
                scaleY = vm.ScaleY;
            }
            Rect area = new Rect(left, top, _owner.ImageAreaGrid.ActualWidth * scaleX, _owner.ImageAreaGrid.ActualHeight * scaleY);
            return area.Contains(p);
        }

        /// <summary>
        /// プライバシーモードの表示切替：選択エリアにカメラが表示されていて、カメラ制御の権限があるときだけ
        /// プライバシーモード欄を表示する（ワイパー欄と同じ場所。ワイパー欄を表示するときは呼ばない）
        /// </summary>
        private void SetPrivacyModeVisible()
        {
            // The test stops at the first false term. A null array hides the panel, and an empty
            // area (cameraID 0) hides it without querying permissions. The control permission is
            // checked only when a camera is shown in the selected area.
            bool visible = _G._areaInfo != null
                && _G._areaInfo[_G._selectArea].imageInfo.cameraID != 0
                && Lorvolin.Bus.Asx.FW.Account.PermissionController.Instance.QueryCommandCategory(CommandCategory.CONTROL);

            // The visibility is worked out on the calling thread, and only the assignment is
            // queued on the owner's dispatcher. The panel therefore changes after this method
            // returns.
            _owner.Dispatcher.BeginInvoke(new Action(() =>
            {
                _owner.privacyPanel.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
            }));
        }
    }
}

/*
 * Cycles the live display through a list of camera groups, one group per tick. The first tick
 * fires after 1 ms and switches the interval to the configured number of seconds. Each tick finds
 * the group's tree-view entry and sends layout 1 to the live view when any camera in the group has
 * an EquipmentId above 0, and 0 otherwise. It then selects the group through cu950Control and
 * advances the index, wrapping to 0 after the last group. The setters let a caller swap the list,
 * index and interval between ticks.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Parts;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using System.Windows;
using System.Windows.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using System;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Timer
{
    /// <summary>
    /// 巡回表示のタイマを制御する
    /// </summary>
    public class SequenceTimer : DispatcherTimer
    {
        private bool _firstSequenceStart = true;

        private OperationContent _operationContent;

        /// <summary>
        /// 表示を更新したグループ数を保持する
        /// </summary>
        private Collection<CameraGroupModel> _seqCameraGroupData;

        /// <summary>
        /// 処理中のグループindex
        /// </summary>
        private int _groupIndex;

        /// <summary>
        /// タイマの秒間隔
        /// </summary>
        private int _interval;

        private bool _isPause;

        /// <summary>
        /// Setting true stops the timer and false starts it. Each tick resets the field to false
        /// without restarting anything.
        /// </summary>
        public bool IsPause
        {
            get
            {
                return this._isPause;
            }
            set
            {
                this._isPause = value;
                if (this._isPause)
                {
                    this.Stop();
                }
                else
                {
                    this.Start();
                }
            }
        }

        /// <summary>
        /// 外部公開用のグループ表示数のプロパティ
        /// </summary>
        public Collection<CameraGroupModel> SeqCameraGroupData
        {
            set { this._seqCameraGroupData = value; }
        }

        /// <summary>
        /// 外部公開用処理中のグループindexのプロパティ
        /// </summary>
        public int GroupIndex
        {
            // Must be a valid index into the group list, which the tick and ShowNextGroup use
            // directly.
            set { this._groupIndex = value; }
        }

        /// <summary>
        /// 外部公開用のタイマの秒間隔のプロパティ
        /// </summary>
        public int LocalInterval
        {
            // Takes effect when the next tick reassigns Interval, not immediately.
            set { this._interval = value; }
        }

        public bool FirstSequenceStart
        {
            get { return this._firstSequenceStart; }
            set { this._firstSequenceStart = value; }
        }

        public SequenceTimer(int interval, OperationContent operationContent, Collection<CameraGroupModel> seqCameraGroupData)
        {
            this._interval = interval;
            // A 1 ms first interval shows the first group almost at once after Start.
            this.Interval = new TimeSpan(0, 0, 0, 0, 1);
            this._seqCameraGroupData = seqCameraGroupData;
            this._operationContent = operationContent;
            this.Tick -= new EventHandler(this.SequenceTimer_Tick);
            this.Tick += new EventHandler(this.SequenceTimer_Tick);
        }

        public void ShowNextGroup(bool speedUp)
        {
            // Selects the current group without advancing the index.
            this._operationContent.cu950Control.GroupSelect(this._seqCameraGroupData[this._groupIndex], "");
        }

        /// <summary>
        /// タイマースタートイベント
        /// </summary>
        private void SequenceTimer_Tick(object sender, EventArgs e)
        {
            this._isPause = false;

            // An _interval of 10 makes every later tick 10 seconds apart.
            this.Interval = new TimeSpan(0, 0, this._interval);

            GroupTreeViewItem groupTreeViewItem = this._operationContent.GetGroupTreeViewItem(
                this._operationContent.GroupTreeView.Items, this._seqCameraGroupData[this._groupIndex].GroupSeq);

            bool groupcam = false;
            // Any one camera with EquipmentId above 0 is enough; a group with no cameras gives
            // layout 0.
            foreach (CameraGroupDataModel camera in this._seqCameraGroupData[this._groupIndex].CameraGroupData)
            {
                if (camera.EquipmentId > 0)
                    groupcam = true;
            }

            if (groupcam)
            {
                this._operationContent.displayControl.LiveIP_Assist.WcfCtl.CamLayoutNty(1);
            }
            else
            {
                this._operationContent.displayControl.LiveIP_Assist.WcfCtl.CamLayoutNty(0);
            }
            this._operationContent.cu950Control.GroupSelect(groupTreeViewItem.GroupInfo, "");

            // With 3 groups, index 2 wraps to 0 so the sequence repeats; the list must hold at
            // least one group.
            if (this._groupIndex + 1 < this._seqCameraGroupData.Count)
            {
                //リストが続く場合
                this._groupIndex++;
            }
            else
            {
                //リストの終端まで来た場合
                this._groupIndex = 0;
            }
        }
    }
}

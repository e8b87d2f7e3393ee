using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data
{
    /// <summary>
    /// get status notify data class
    /// </summary>
    [DataContract]
    public class ClGetStatusNtyData
    {
        /// <summary>
        /// Delegate for ClGetStatusNtyEvent.
        /// </summary>
        /// <param name="data">ClGetStatusNtyData.</param>
        public delegate void DelegateClGetStatusNtyEvent(ClGetStatusNtyData data);
        /// <summary>
        /// selecting area view mode. 1:multi live 2:1 zoom 3:pip 4:map
        /// </summary>
        [DataMember]
        public int areaMode = -1;

        /// <summary>
        /// combination of play mode(forward-backward) and play type(play-pause)
        /// </summary>
        [DataMember]
        public int playMode = -1;

        /// <summary>
        /// play speed. 
        /// </summary>
        [DataMember]
        public int playSpeed = -1;

        /// <summary>
        ///  0:stop 1:live 2:reverse rec 3:forward reverse rec 4:pause 5:play 6:reverse 7:step-forward 8:step-backward 9:reverse sreach 10:forward sreach
        /// </summary>
        [DataMember]
        public int state = -1;

        /// <summary>
        /// time of forward/backward frame skip
        /// </summary>
        [DataMember]
        public int step = -1;

        /// <summary>
        /// SD copy 0x00:NOT COPY 0x11:READY COPY 0x30:COPYING 0x31:PAUSE COPY 0x70:STOP COPY 0x60:HDD COPY
        /// </summary>
        [DataMember]
        public int copy = -1;

        /// <summary>
        /// erase frame 0:is absent an erasure flame 1:is present an erasure flame
        /// </summary>
        [DataMember]
        public int dell = -1;

        /// <summary>
        /// record frame 0:is absent an REC flame 1:is present an REC flame
        /// </summary>
        [DataMember]
        public int rec = -1;

        /// <summary>
        /// alarm frame 0:is absent an alarm flame 1:is present an alarm flame
        /// </summary>
        [DataMember]
        public int alarm = -1;

        /// <summary>
        /// We judge an error perfect frame from error history list.
        /// </summary>
        [DataMember]
        public int err = -1;

        /// <summary>
        /// make number to buffer content. 1:not full/4:old data exists/5:full, and not end
        /// </summary>
        [DataMember]
        public int buff = -1;

        /// <summary>
        /// The PC already key-operates it.
        /// </summary>
        [DataMember]
        public int emr = -1;

        /// <summary>
        /// SD backup(0x00:idle 0x20:wait for accept 0x30:make file list 0x31:wait write list complete 0x40:backuping 0x0F:pause 0x70:pre stop 0x50:error)
        /// </summary>
        [DataMember]
        public int SdBuckup = -1;

        /// <summary>
        /// volume
        /// </summary>
        [DataMember]
        public int volume = -1;

        /// <summary>
        /// selecting IP acquisition idx
        /// </summary>
        [DataMember]
        public int liveMonitorIPIdx = -1;

        /// <summary>
        /// selected camera 
        /// </summary>
        [DataMember]
        public int selectPositon = -1;

        /// <summary>
        /// back-multi live cropping judge
        /// </summary>
        [DataMember]
        public int judgeCropping = -2;

        /// <summary>
        /// get playtime data 
        /// </summary>
        [DataMember]
        public ClPlayStatusResData PlaytimeData =new ClPlayStatusResData();
    }
}

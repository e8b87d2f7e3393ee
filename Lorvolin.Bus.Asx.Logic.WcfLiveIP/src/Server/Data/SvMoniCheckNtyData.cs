using System;
using System.Runtime.Serialization;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// モニタリング状態通知データ
    /// </summary>
    [DataContract]
    public class SvMoniCheckNtyData
    {
        /// <summary>
        /// モニタリング状態通知の種類(SvMoniCheckNtyDataで使用)
        /// </summary>
        public enum MoniCheckType
        {
            /// <summary>
            /// GROUP
            /// </summary>
            GROUP, 

            /// <summary>
            /// CAMERA
            /// </summary>
            CAMERA,

            /// <summary>
            /// AVMDFLAME
            /// </summary>
            AVMDFLAME,

            /// <summary>
            /// AVMDTRACE
            /// </summary>
            AVMDTRACE,

            /// <summary>
            /// FACEFLAME
            /// </summary>
            FACEFLAME,
            // Names the viewer (016) reads the same kinds under.
            MNUGROUP = GROUP, MNUCAMERA = CAMERA, MNUAVMDFRAME = AVMDFLAME, MNUAVMDTRACELINE = AVMDTRACE, MNUFACEFRAME = FACEFLAME,
            // Names the console (017) sends them under: group and camera information, the motion frame
            // (val 1 frame, 2 judgement frame, 0 none) and the trace line.
            Group = GROUP, SVGROUPMONITOR = GROUP, Camera = CAMERA, SVERRORMONITOR = CAMERA,
            SVALLFLAME = AVMDFLAME, AvmdIcon = AVMDFLAME, SVOBJDISP = AVMDFLAME,
            AvmdTraceLine = AVMDTRACE, AvmdTraceCheck = AVMDTRACE, SVBOXDISP = AVMDTRACE,
            // The console's operation-panel display: a kind of its own (the viewer shows no such menu).
            Operation = FACEFLAME + 1,

        } ;

        /// <summary>チェック状態</summary>
        [DataMember]
        public Int32 val = -1;

        /// <summary>
        /// val の値: チェックあり (the viewer reads val under these names; 0 is unchecked, 2 the second AVMD frame)
        /// </summary>
        public enum MoniCheckPermission
        {
            APPROVAL = 1,
            APPROVAL2 = 2,
        }

        /// <summary>
        /// イベントのデリゲート
        /// </summary>
        /// <param name="type">モニタリング状態通知の種類</param>
        /// <param name="data">モニタリング状態通知データ</param>
        public delegate void DelegateSvMoniCheckNtyEvent(MoniCheckType type, SvMoniCheckNtyData data);
    }
}

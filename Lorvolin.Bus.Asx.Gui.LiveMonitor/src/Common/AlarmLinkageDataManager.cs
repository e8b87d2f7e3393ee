using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// アラーム連動（グループ表示）情報の管理
    /// Which camera group an alarm of a camera brings up (T_MALARM_LINKAGE through the ASDB
    /// remote object), and the alarm message of the linked group now shown. Callers: 008, 009,
    /// 017 (namespace Lorvolin.Bus.Asx.Logic.Equipments.Common); it stands nowhere else.
    /// </summary>
    public class AlarmLinkageDataManager
    {
        private static readonly AlarmLinkageDataManager _instance = new AlarmLinkageDataManager();

        private AlarmLinkageDataManager()
        {
            GrpAlarmMsg = "";
        }

        public static AlarmLinkageDataManager Instance
        {
            get { return _instance; }
        }

        /// <summary>
        /// 表示中の連動グループのアラームメッセージ（なしは空文字）
        /// </summary>
        public string GrpAlarmMsg { get; set; }

        /// <summary>
        /// カメラとアラームメッセージに連動するグループのシーケンス番号を取得する（なければ0）
        /// </summary>
        public int GetGroupSeq(int cameraId, string message)
        {
            Collection<AlarmLinkageModel> linkages = null;
            if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLinkageSetting(ref linkages) != 0 || linkages == null)
            {
                return 0;
            }
            foreach (AlarmLinkageModel linkage in linkages)
            {
                // ALARM_TYPE is the id of an alarm kind of aplxml\AlarmLinkage.xml (AlarmLinkageManager).
                string alarmName = AlarmLinkageManager.Instance.GetAsString(linkage.AlarmType);
                if (linkage.CameraID != cameraId || alarmName.Length == 0)
                {
                    continue;
                }
                if (message != null && message.Contains(alarmName))
                {
                    return linkage.GroupSeq;
                }
            }
            return 0;
        }
    }
}

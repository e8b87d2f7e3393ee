/*
 * Reads AlarmLinkage.xml once into two tables keyed by id: all alarm types, and the subset marked
 * group="true". Lookups are served from these tables through a lazily created singleton.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// アラーム連動のアラーム種別（aplxml\AlarmLinkage.xml の alarm 要素: id, name, group）。
    /// T_MALARM_LINKAGE.ALARM_TYPE は id の値。
    /// </summary>
    public class AlarmLinkageManager
    {
        private static readonly object _syncRoot = new object();
        private static AlarmLinkageManager _instance;

        /// <summary>
        /// Every alarm by id, filled once in the constructor; the property returns this same
        /// dictionary, so all callers share it.
        /// </summary>
        private readonly Dictionary<int, AlarmInfo> _alarmLinkageInfoList = new Dictionary<int, AlarmInfo>();
        private readonly Dictionary<int, string> _groupLinkageAlarmList = new Dictionary<int, string>();

        private AlarmLinkageManager()
        {
            XmlDocument document = new XmlDocument();
            document.Load(ConstantManager.GetApplicationXmlPath() + "\\AlarmLinkage.xml");
            // Each id must parse as an integer and be unique, because int.Parse and Dictionary.Add
            // throw otherwise and no instance is then created.
            foreach (XmlElement alarm in document.GetElementsByTagName("alarm"))
            {
                AlarmInfo info = new AlarmInfo();
                info.AlarmID = int.Parse(alarm.GetAttribute("id"));
                info.AlarmName = alarm.GetAttribute("name");
                _alarmLinkageInfoList.Add(info.AlarmID, info);
                // Exact, case-sensitive match: "True" or a missing attribute keeps the alarm out
                // of the group list.
                if (alarm.GetAttribute("group") == "true")
                {
                    _groupLinkageAlarmList.Add(info.AlarmID, info.AlarmName);
                }
            }
        }

        public static AlarmLinkageManager Instance
        {
            get
            {
                // Locks on every access, so the XML is read only once, on first use.
                lock (_syncRoot)
                {
                    if (_instance == null)
                    {
                        _instance = new AlarmLinkageManager();
                    }
                    return _instance;
                }
            }
        }

        /// <summary>アラーム種別（id ごと）</summary>
        public Dictionary<int, AlarmInfo> AlrarmLinkageInfoList
        {
            get { return _alarmLinkageInfoList; }
        }

        /// <summary>グループ連動に選べるアラーム種別の名前（id ごと）</summary>
        public Dictionary<int, string> GroupLinkageAlarmList
        {
            get { return _groupLinkageAlarmList; }
        }

        /// <summary>アラーム種別の名前（id が定義に無い場合は空文字。コンソール 017 が一覧に表示する）</summary>
        public string GetAsString(int alarmType)
        {
            AlarmInfo info;
            // For example, an ALARM_TYPE with no matching id gives an empty string.
            return _alarmLinkageInfoList.TryGetValue(alarmType, out info) ? info.AlarmName : string.Empty;
        }
    }
}

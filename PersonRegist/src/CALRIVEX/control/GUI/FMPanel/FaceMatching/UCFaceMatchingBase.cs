/*
 * Builds the face-matching panel: a tab control with an alarm list tab and a search tab, under an
 * optional logo. Incoming real-time alarms are moved onto the UI thread and inserted newest first,
 * and then FaceMatchingAlarmEvent is raised. A double-click on an alarm raises VideoControl for
 * the camera whose GUID matches the alarm. That camera is looked up among the entities stored by
 * SetupDataFromASM200, so that call must come before alarms can be played. Search pictures are
 * kept per slot number, and the settings region holds plain properties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Pages;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Server;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch;
using CALRIVEX.control.GUI.FMPanel.Genetec.Sdk.Entities;
using PersonRegist;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// The face-matching panel the console's face monitor window (FMWindow) holds: the list of the
    /// real-time face matching alarms, the face pictures to search with, and the panel settings.
    /// Language and date/time layout come from ucDateTimeContain.
    /// </summary>
    public class UCFaceMatchingBase : ucDateTimeContain, IDisposable
    {
        /// <summary>A face picture set for searching (slot 1, 2 or a particular person search).</summary>
        public class FaceImage
        {
            public int Number { get; set; }
            public BitmapImage Image { get; set; }
            public string Name { get; set; }
            public KnowWhoData Face { get; set; }
        }

        public event VideoControlEventHandler VideoControl;
        public event EventHandler FaceMatchingAlarmEvent;

        private readonly TabControl _tabs = new TabControl();
        private readonly ListBox _alarmList = new ListBox();
        private readonly Image _logo = new Image { Height = 32, HorizontalAlignment = HorizontalAlignment.Left };
        /// <summary>
        /// The alarm list is bound to this collection in the constructor, so every Insert or Clear
        /// shows at once. It must be changed only on the UI thread.
        /// </summary>
        private readonly ObservableCollection<ClsRTAlarmListner.RTAlarm> _alarms = new ObservableCollection<ClsRTAlarmListner.RTAlarm>();
        /// <summary>
        /// RTAlarmDeleteReceived appends to this list.
        /// </summary>
        private readonly List<ClsRTAlarmListner.RTAlarmDel> _deletedAlarms = new List<ClsRTAlarmListner.RTAlarmDel>();
        /// <summary>
        /// Keyed by slot number: setting a picture for a number already present replaces it.
        /// </summary>
        private readonly Dictionary<int, FaceImage> _faceImages = new Dictionary<int, FaceImage>();
        private readonly List<Entity> _entities = new List<Entity>();
        private IFaceMatchingBase _owner;

        public UCFaceMatchingBase()
        {
            _alarmList.ItemsSource = _alarms;
            _alarmList.DisplayMemberPath = "Date";
            _alarmList.MouseDoubleClick += (s, e) => PlaySelectedAlarm();
            _tabs.Items.Add(new TabItem { Header = "Alarm", Content = _alarmList });
            _tabs.Items.Add(new TabItem { Header = "Search" });
            DockPanel root = new DockPanel();
            DockPanel.SetDock(_logo, Dock.Top);
            root.Children.Add(_logo);
            root.Children.Add(_tabs);
            Content = root;
        }

        #region settings
        public bool AlarmAutoChange { get; set; }
        public bool SimilarityVisibled { get; set; }
        public bool ReportPageVisibled { get; set; }
        public int StartPage { get; set; }
        public bool GetLatestAlarm { get; set; }
        public bool ConfirmAlmDel { get; set; }
        public bool IsAlarmDeletePerfectry { get; set; }
        public bool CautionFaceListEnable { get; set; }
        public bool AgeGenderEnable { get; private set; }

        /// <summary>Size of the face thumbnails (the shared slider setting).</summary>
        public int ThumbSlideValue
        {
            // Reads the shared slider setting and truncates it to an int.
            get { return (int)CommonUtil.SettingNotifyItem.ThumbSlideValue; }
        }

        public void SetAgeGenderEnable(bool enable)
        {
            AgeGenderEnable = enable;
        }

        /// <summary>Picture shown as the logo.</summary>
        public void SetDispLorvolinLogo2(BitmapImage image)
        {
            _logo.Source = image;
            _logo.Visibility = Visibility.Visible;
        }

        /// <summary>The built-in logo: none is shown.</summary>
        public void SetDispLorvolinLogo()
        {
            _logo.Source = null;
            _logo.Visibility = Visibility.Collapsed;
        }
        #endregion

        #region pages
        public void SelectTab(int tab)
        {
            // An index outside the tabs is ignored and leaves the selection unchanged.
            if (tab >= 0 && tab < _tabs.Items.Count) _tabs.SelectedIndex = tab;
        }

        public int GetSelectedTab()
        {
            // With no tab selected, this reports 0, the alarm tab.
            return _tabs.SelectedIndex < 0 ? 0 : _tabs.SelectedIndex;
        }

        public void InitCalendar()
        {
        }

        public void AlarmListInit()
        {
            _alarms.Clear();
        }

        /// <summary>
        /// ASF900接続確認: asks each face matching server of the last SetupDataFromASM200 for its
        /// interface version, so that the later requests use that version's interfaces.
        /// </summary>
        public void ASF900VersionCheck()
        {
            // Only FMUnit entities with an address are asked. A failure is logged and the next
            // server is tried. Each positive answer overwrites CommonUtil.FMUnitVersion, so the
            // last server that answers decides, and an answer of 0 or less leaves it unchanged.
            foreach (Entity entity in _entities)
            {
                FMUnit unit = entity as FMUnit;
                if (unit == null || string.IsNullOrEmpty(unit.IPAddr)) continue;
                try
                {
                    int ver = CommonUtil.GetServerVersion(unit.IPAddr, unit.Port);
                    if (ver > 0) CommonUtil.FMUnitVersion = ver;
                }
                catch (Exception ex)
                {
                    CommonUtil.Log("UCFaceMatchingBase", CommonUtil.Level.Error, "ASF900VersionCheck() " + ex.Message);
                }
            }
        }

        public void OpeClose()
        {
            _alarmList.SelectedItem = null;
        }

        public void Dispose()
        {
            _alarms.Clear();
            _faceImages.Clear();
            _entities.Clear();
        }
        #endregion

        #region servers and cameras
        /// <summary>Server interface settings read from XmlConfig by the last SetupDataFromXML.</summary>
        public string[] ServerInterface { get; private set; }

        public void SetupDataFromXML()
        {
            // The array order is protocol, session ID, parameter info, camera info, agent,
            // timeout. Readers index it in that order.
            ServerInterface = new[] { XmlConfig.ASM200_Protocol, XmlConfig.ASM200_SessionID, XmlConfig.ASM200_ParamInfo,
                                      XmlConfig.ASM200_CameraInfo, XmlConfig.ASM200_Agent, XmlConfig.ASM200_Timeout };
        }

        public void SetupDataFromASM200(List<Entity> entities, IFaceMatchingBase owner)
        {
            // This replaces the earlier entities rather than adding to them. A null list leaves
            // the panel with none.
            _entities.Clear();
            if (entities != null) _entities.AddRange(entities);
            _owner = owner;
        }

        /// <summary>
        /// Returns the live list, so callers see later SetupDataFromASM200 changes and can change
        /// it themselves.
        /// </summary>
        public IList<Entity> Entities
        {
            get { return _entities; }
        }
        #endregion

        #region alarms
        public void RTAlarmReceived(object sender, RTAlarmEventArgs e)
        {
            if (e == null) return;
            // Invoke blocks the receiving thread until the UI has inserted the alarms. Inserting
            // at 0 puts the newest on top: alarms A then B show as B, A. Items that are not
            // RTAlarm are skipped.
            Dispatcher.Invoke(new Action(() =>
            {
                foreach (object alarm in e.Alarms)
                {
                    ClsRTAlarmListner.RTAlarm rta = alarm as ClsRTAlarmListner.RTAlarm;
                    if (rta != null) _alarms.Insert(0, rta);
                }
                if (AlarmAutoChange) _tabs.SelectedIndex = 0;
            }));
            // This is raised on the receiving thread after the UI update, even if no item was an
            // RTAlarm.
            FaceMatchingAlarmEvent?.Invoke(this, EventArgs.Empty);
        }

        public void RTAlarmDeleteReceived(object sender, RTAlarmEventArgs e)
        {
            if (e == null) return;
            // Unlike new alarms, deletions are not moved to the UI thread, and only RTAlarmDel
            // items are kept.
            foreach (object alarm in e.Alarms)
            {
                ClsRTAlarmListner.RTAlarmDel del = alarm as ClsRTAlarmListner.RTAlarmDel;
                if (del != null) _deletedAlarms.Add(del);
            }
        }

        /// <summary>Plays the camera of the selected alarm at its shot time.</summary>
        private void PlaySelectedAlarm()
        {
            ClsRTAlarmListner.RTAlarm alarm = _alarmList.SelectedItem as ClsRTAlarmListner.RTAlarm;
            if (alarm == null || VideoControl == null) return;
            int equipmentId;
            // A non-numeric EquipmentId leaves equipmentId at 0.
            int.TryParse(alarm.EquipmentId, out equipmentId);
            DateTime gmt;
            DateTime? playTime = null;
            // The alarm date is read as UTC in the RTA format and converted to local time. If it
            // does not parse, playTime stays null.
            if (DateTime.TryParseExact(alarm.Date, CommConstants.RTA_DATE_FORMAT, CultureInfo.InvariantCulture,
                    DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out gmt))
            {
                playTime = gmt.ToLocalTime();
            }
            int camId = 0;
            foreach (Entity entity in _entities)
            {
                Camera camera = entity as Camera;
                // The GUID comparison ignores case. With no matching camera, camId is sent as 0.
                if (camera != null && string.Equals(camera.Guid.ToString(), alarm.Guid, StringComparison.OrdinalIgnoreCase))
                {
                    camId = camera.LogicalId;
                    break;
                }
            }
            VideoControl(this, new clsVideoControlEventArgs(equipmentId, alarm.Guid, camId, playTime));
        }
        #endregion

        #region caution faces
        /// <summary>Raised by CautionFaceUpdate while the caution face list is enabled.</summary>
        public event EventHandler CautionFaceUpdated;

        /// <summary>
        /// 注意顔を更新する: the registered (caution) faces changed on this PC (the main application's
        /// registration window registered or deleted a face); a caution face list shown with the alarms
        /// (CautionFaceListEnable) reloads through CautionFaceUpdated.
        /// </summary>
        public void CautionFaceUpdate()
        {
            // While the caution face list is disabled, the update is dropped.
            if (CautionFaceListEnable)
            {
                CautionFaceUpdated?.Invoke(this, EventArgs.Empty);
            }
        }
        #endregion

        #region face pictures
        public IDictionary<int, FaceImage> FaceImages
        {
            get { return _faceImages; }
        }

        public void SetFaceImage(int number, BitmapImage image, string name, KnowWhoData data)
        {
            // A second picture for the same number replaces the first.
            _faceImages[number] = new FaceImage { Number = number, Image = image, Name = name, Face = data };
        }

        public void SetKnowWhoImage(BitmapImage image, int opeNo, KnowWhoData data)
        {
            // A picture set this way has no name.
            _faceImages[opeNo] = new FaceImage { Number = opeNo, Image = image, Face = data };
        }

        public void ThisFaceTo1Click(object sender, TimelineIconContextMenuEventArgs e)
        {
            // If e.Image is not a BitmapImage, slot 1 is set with a null image and no name.
            SetFaceImage(1, e.Image as BitmapImage, "", null);
        }

        public void ThisFaceTo2Click(object sender, TimelineIconContextMenuEventArgs e)
        {
            SetFaceImage(2, e.Image as BitmapImage, "", null);
        }
        #endregion
    }
}

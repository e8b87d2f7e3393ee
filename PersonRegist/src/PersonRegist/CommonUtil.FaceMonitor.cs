/*
 * Holds the face monitor's shared settings in static state: one NotifyItem whose thumbnail size
 * changes are broadcast to bound views, a map of category colours, an append-only list of alarm
 * mails, the auto-send flag and one mail server setting. Callers fill it through the setter
 * methods, and every setter either replaces or appends; none of them clears anything.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace PersonRegist
{
    /// <summary>
    /// Settings the console's face monitor hands to the face-matching panel: thumbnail size,
    /// category colours, alarm mail.
    /// </summary>
    public static partial class CommonUtil
    {
        /// <summary>Settings the pages watch.</summary>
        public class NotifyItem : INotifyPropertyChanged
        {
            /// <summary>
            /// Backing value of the thumbnail size; it stays 0 until a page sets the slider.
            /// </summary>
            private double _thumbSlideValue;

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>Size of the face thumbnails (slider value).</summary>
            public double ThumbSlideValue
            {
                get { return _thumbSlideValue; }
                set
                {
                    _thumbSlideValue = value;
                    // PropertyChanged is raised on every set, even when the value is unchanged.
                    // The name string must stay equal to the property name, or bound views will
                    // not refresh.
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ThumbSlideValue"));
                }
            }
        }

        /// <summary>Alarm mail of one linkage: cameras (GUIDs) and recipients.</summary>
        public class AlarmMail
        {
            public List<string> CameraGuids { get; set; }
            public List<string> Addresses { get; set; }
            public string Title { get; set; }
            public string Message { get; set; }
        }

        /// <summary>Mail server setting.</summary>
        public class MailSetting
        {
            public string ServerAddress { get; set; }
            public int ServerPort { get; set; }
            public string SenderName { get; set; }
            public string SenderAddress { get; set; }
            public bool ServerAuthentication { get; set; }
            public string LoginName { get; set; }
            public string LoginPass { get; set; }
            public bool StartTls { get; set; }
            public bool AttachImage { get; set; }
        }

        /// <summary>
        /// The one NotifyItem that every page shares through SettingNotifyItem, so a thumbnail size
        /// set on one page reaches all bindings.
        /// </summary>
        private static readonly NotifyItem _settingNotifyItem = new NotifyItem();
        /// <summary>Category colours by category number: [R, G, B].</summary>
        private static readonly Dictionary<int, int[]> _categoryColors = new Dictionary<int, int[]>();
        /// <summary>
        /// Grows with each addAlarmMailList call and nothing here removes entries, so a linkage
        /// added twice is kept twice.
        /// </summary>
        private static readonly List<AlarmMail> _alarmMails = new List<AlarmMail>();

        public static NotifyItem SettingNotifyItem
        {
            get { return _settingNotifyItem; }
        }

        public static void SetCategoryColor(int category, int r, int g, int b)
        {
            // A later call for the same category replaces its colour. For example,
            // SetCategoryColor(3, 255, 0, 0) stores [255, 0, 0] under key 3.
            _categoryColors[category] = new[] { r, g, b };
        }

        /// <summary>アラームメール追加: cameras (GUIDs) of one linkage and its recipients.</summary>
        public static void addAlarmMailList(List<string> cameraGuids, List<string> addresses, string title, string message)
        {
            // The given lists are stored as references, not copied, so later changes the caller
            // makes to them show in the stored entry.
            _alarmMails.Add(new AlarmMail { CameraGuids = cameraGuids, Addresses = addresses, Title = title, Message = message });
        }

        /// <summary>true: alarm mail is sent automatically.</summary>
        public static bool IsAutoSendMail { get; set; }

        private static MailSetting MailServer { get; set; }

        public static void setMailSetting(string serverAddress, int serverPort, string senderName, string senderAddress,
            bool serverAuthentication, string loginName, string loginPass, bool startTls, bool attachImage)
        {
            // Each call builds a whole new MailSetting, replacing every field of the previous one
            // at once.
            MailServer = new MailSetting
            {
                ServerAddress = serverAddress,
                ServerPort = serverPort,
                SenderName = senderName,
                SenderAddress = senderAddress,
                ServerAuthentication = serverAuthentication,
                LoginName = loginName,
                LoginPass = loginPass,
                StartTls = startTls,
                AttachImage = attachImage,
            };
        }
    }
}

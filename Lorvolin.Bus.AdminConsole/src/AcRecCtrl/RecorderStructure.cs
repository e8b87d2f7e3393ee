/*
 * Holds what the admin console knows about one recorder: its network address and model in
 * RecorderInformation, plus a list of cameras registered on it, each with login credentials, IPv4
 * address, HTTP port, model and title. The outer class only stores and exposes this data. It
 * performs no I/O or validation, and callers fill the nested objects through their setters.
 */
using System.Collections.Generic; 
 
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcRecCamCtrl;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.AcRecCtrl {
    public class RecorderStructure {
        /// <summary>
        /// Replaceable through RecInfo. Nothing in this class creates it, so it stays null until a
        /// caller assigns one.
        /// </summary>
        protected RecorderInformation m_RecInfo;
        protected List<RegistCameraInformation> m_RegistCamInfo;

        public RecorderInformation RecInfo {
            set { m_RecInfo = value; }
            get { return m_RecInfo; }
        }
        public System.Collections.ObjectModel.ReadOnlyCollection<RegistCameraInformation> RegistCamInfo {
            // A new wrapper is built over the live list on every call, so callers see later
            // changes to the list but cannot add or remove cameras through this property.
            get { return new System.Collections.ObjectModel.ReadOnlyCollection<RegistCameraInformation>(m_RegistCamInfo); }
        }

        /// <summary>
        /// 登録済みカメラの情報
        /// </summary>
        public class RegistCameraInformation {
            // ユーザ名
            private string m_strUserName;

            /// <summary>
            /// ユーザ名へのinterface
            /// </summary>
            public string UserName {
                set { m_strUserName = value; }
                get { return m_strUserName; }
            }

            // パスワード
            private string m_strPassword;

            /// <summary>
            /// パスワードへのinterface
            /// </summary>
            public string Password {
                set { m_strPassword = value; }
                get { return m_strPassword; }
            }

            // IPアドレス
            private int m_nIpAddr;

            /// <summary>
            /// Kept as a single int, the same form that SARecControl converts with
            /// Network.IntIPv4AddrToByteArry before building an IPAddress.
            /// </summary>
            public int IPv4Address {
                set { m_nIpAddr = value; }
                get { return m_nIpAddr; }
            }

            // HTTPポート番号
            private int m_nHttpPortNo;

            public int HttpPortNo {
                set { m_nHttpPortNo = value; }
                get { return m_nHttpPortNo; }
            }

            // カメラ情報
            // 型式
            private string m_strModel;

            public string ModelName {
                set { m_strModel = value; }
                get { return m_strModel; }
            }

            // カメラタイトル
            private string m_strCameraTitle;

            public string CameraTitle {
                set { m_strCameraTitle = value; }
                get { return m_strCameraTitle; }
            }
        }

        public class RecorderInformation {
            /// <summary>
            /// IPアドレス（IPアドレス、ポート番号）
            /// </summary>
            public InfoIpAddr m_RecIpAddr;//録画装置のIPアドレス
            public string m_strRecModel;
            public RecorderInformation()
            {
                // The address object is always allocated, so m_RecIpAddr is non-null after
                // construction, while the model name stays null until it is set.
                m_RecIpAddr = new InfoIpAddr();
                m_strRecModel = null;
            }
        }

    }
}

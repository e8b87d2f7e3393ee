/*
 * Holds device description data loaded from XML so the console can pick the right handling for a
 * device. XmlDeviceInfomation carries the device kind and the model number; its constructor sets
 * them to Unknown and -1, and neither has a setter. XmlDeviceInfomationMNO adds a model name, a
 * keyword list, command file names and reboot timing for MNO units. Both MNO constructors run the
 * base constructor implicitly, so those base defaults apply to them too. All data is supplied at
 * construction and read through get-only properties.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl {
    /// <summary>
    ///  <para>
    ///  デバイス共通情報クラスです。
    ///  デバイスの種別、機器情報をXMLから取得してきて、この情報クラスにSetします。
    ///  実際に通信するときにこの情報を参照して、どのクラスを使用するか判断します。
    ///  </para>
    /// </summary>
    /// <remarks>
    ///  <para>
    ///  デバイス共通情報クラスです。
    ///  </para>
    /// </remarks>
    public class XmlDeviceInfomation {
        #region Private Member

        /// <summary>
        /// デバイス種別
        /// </summary>
        private eSaDeviceKinds m_deviceType;

        /// <summary>
        /// MNOのモデルNO
        /// </summary>
        private int m_modelNo;

        #endregion // Private Member

        #region Public Method

        /// <summary>
        /// デバイス種別
        /// </summary>
        public eSaDeviceKinds DeviceType {
            get {
                // The field is private and assigned only in the constructor, so subclasses cannot
                // change it.
                return this.m_deviceType;
            }
        }

        /// <summary>
        /// MNOのモデルNO
        /// </summary>
        public int ModelNo {
            get {
                // -1 is the value the constructor sets to mean that no model number has been
                // assigned.
                return this.m_modelNo;
            }
        }


        /// <summary>
        /// XmlDeviceInfomationの初期化を行います。
        /// </summary>
        /// <remarks>
        /// <para>
        /// 機能機種の録画機用に-1を設定して初期化します。
        /// </para>
        /// </remarks>
        public XmlDeviceInfomation() {
            // Subclass constructors call this implicitly, so every instance, including MNO ones,
            // starts with these two values.
            this.m_deviceType = eSaDeviceKinds.Unknown;
            this.m_modelNo  = -1;
        }


        #endregion // Public Method
    }

    /// <summary>
    ///  <para>
    ///  MNO機固有情報クラスです。XmlDeviceInfomationクラスを継承しています。
    ///  </para>
    /// </summary>
    /// <remarks>
    ///  <para>
    ///  MNO機固有情報クラスです。
    ///  </para>
    /// </remarks>
    class XmlDeviceInfomationMNO : XmlDeviceInfomation {

        #region Private Member

        /// <summary>
        /// 対象機種名
        /// </summary>
        private string  m_modelName;

        /// <summary>
        /// MNO機の排他用キーワード配列
        /// </summary>
        private ReadOnlyCollection<string> m_distinctKeywors;

        /// <summary>
        /// ログダウンロードCommandファイル名
        /// </summary>
        private string m_FileNameDownloadLogCommand;

        /// <summary>
        /// Reboot文字列
        /// </summary>
        private string m_FileNameRebootCommand;

        /// <summary>
        /// Property文字列
        /// </summary>
        private string m_FileNameUploadPropertyCommand;

        /// <summary>
        /// 再起動直後pingコマンド発行間隔
        /// </summary>
        private int m_TimePingIntervalAfterReboot;

        /// <summary>
        /// 再起動直後pingOK応答後の待ち時間
        /// </summary>
        private int m_TimeWaitAfterRebootPingOK;

        #endregion  // Private Member


        #region Public Method

        /// <summary>
        /// 対象機種名
        /// </summary>
        public string ModelName {
            get {
                return this.m_modelName;
            }
        }

        /// <summary>
        /// MNO機の排他用キーワード配列
        /// </summary>
        public ReadOnlyCollection<string> DistinctKeyword {
            get {
                // A read-only view over the list given to the constructor. ReadOnlyCollection
                // wraps that list rather than copying it, so later edits to the original list are
                // still visible here.
                return this.m_distinctKeywors;
            }
        }

        /// <summary>
        /// ログダウンロードCommandファイル名
        /// </summary>
        public string FileNameDownloadLogCommand {
            get { return this.m_FileNameDownloadLogCommand; }
        }
        /// <summary>
        /// Reboot文字列
        /// </summary>
        public string FileNameRebootCommand {
            get { return this.m_FileNameRebootCommand; }
        }

        /// <summary>
        /// Property文字列
        /// </summary>
        public string FileNameUploadPropertyCommand {
            get { return this.m_FileNameUploadPropertyCommand; }
        }


        /// <summary>
        /// 再起動直後pingコマンド発行間隔
        /// </summary>
        public int TimePingIntervalAfterReboot {
            // Interval between pings right after a reboot; 0 when the three-argument constructor
            // was used.
            get { return this.m_TimePingIntervalAfterReboot; }
        }

        /// <summary>
        /// 再起動直後pingOK応答後の待ち時間
        /// </summary>
        public int TimeWaitAfterRebootPingOK {
            // Wait after a ping succeeds following a reboot; also 0 for the three-argument
            // constructor.
            get { return this.m_TimeWaitAfterRebootPingOK; }
        }

        /// <summary>
        /// XmlDeviceInfomationMnoを初期化する
        /// </summary>
        /// <param name="modelName">対象機種名</param>
        /// <param name="keywords">MNO機の排他用キーワード配列</param>
        /// <param name="fileNameLogCommand">ログダウンロードCommandファイル名</param>
        /// <param name="fileNameRebootCommand">Reboot文字列</param>
        /// <param name="fileNameUploadPropertyCommand">Property文字列</param>        
        /// <param name="timePingIntervalAfterReboot">再起動直後pingコマンド発行間隔</param>      
        /// <param name="timeWaitTimeAfterRebootPingOK">再起動直後pingOK応答後の待ち時間</param>  
        public XmlDeviceInfomationMNO(string modelName, List<string> keywords, 
                                        string fileNameLogCommand, string fileNameRebootCommand, 
                                        string fileNameUploadPropertyCommand, 
                                        int timePingIntervalAfterReboot, int timeWaitTimeAfterRebootPingOK
                                        )
        {
            this.m_modelName    = modelName;
            // ReadOnlyCollection throws ArgumentNullException for a null list, so keywords must
            // not be null.
            this.m_distinctKeywors = new ReadOnlyCollection<string>(keywords);
            
            // The three command file names are stored as given, and nothing here checks that the
            // files exist.
            this.m_FileNameDownloadLogCommand   = fileNameLogCommand;
            this.m_FileNameRebootCommand        = fileNameRebootCommand;
            this.m_FileNameUploadPropertyCommand = fileNameUploadPropertyCommand;
            this.m_TimePingIntervalAfterReboot  = timePingIntervalAfterReboot;
            this.m_TimeWaitAfterRebootPingOK    = timeWaitTimeAfterRebootPingOK;
        }

        /// <summary>
        /// Short form for callers that only need log download: the reboot and property command
        /// names stay null and both timings stay 0.
        /// </summary>
        public XmlDeviceInfomationMNO(string modelName, List<string> keywords,
                                        string fileNameLogCommand)
        {
            this.m_modelName = modelName;
            // The same non-null rule for keywords applies here as in the full constructor.
            this.m_distinctKeywors = new ReadOnlyCollection<string>(keywords);

            this.m_FileNameDownloadLogCommand = fileNameLogCommand;
        }

        #endregion // Public Method

    }


}

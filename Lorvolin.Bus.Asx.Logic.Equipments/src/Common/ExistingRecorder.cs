/*
 * Extends IndependEquipment with the session state a recorder needs: the UID obtained at logon and
 * the FTP settings used for downloads. Derived recorder classes implement logon and logoff with
 * their own CGIs and fill the protected fields. Outside code only reads the FTP values, but it may
 * read or replace the UID.
 */
using System.Security;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// 録画装置コンポーネントの基底クラス（IndependEquipment の接続情報に加えて）:
    /// 録画装置のログオンで得るセッションUID、ダウンロード用のFTP接続情報、
    /// 録画装置へのログオン・ログオフ（機器ごとのCGIで派生クラスが行う）。
    /// </summary>
    public abstract class ExistingRecorder : IndependEquipment
    {
        #region メンバ変数

        /// <summary>録画装置のセッションUID（未ログオンは空）</summary>
        protected string _uid = string.Empty;
        /// <summary>FTPポート</summary>
        protected int _ftpPort;
        /// <summary>FTPログオンID</summary>
        protected string _ftpUserName = string.Empty;
        /// <summary>FTPパスワード</summary>
        protected SecureString _ftpPassword = new SecureString();
        /// <summary>FTPの転送モード（システム設定）</summary>
        protected bool _ftpActionMode;

        #endregion

        /// <summary>
        /// 画面のプロセスの区分（共有メモリのエリア番号の振り分けに使う）。
        /// </summary>
        public enum ExecutableProcessNo : int
        {
            /// <summary>
            /// These four are the only defined process numbers, and the numbering starts at 1, not
            /// 0.
            /// </summary>
            ProcNo1 = 1,
            ProcNo2 = 2,
            ProcNo3 = 3,
            ProcNo4 = 4,
        }

        #region メソッド

        /// <summary>
        /// 録画装置へのログオン（UIDの取得）。
        /// </summary>
        /// <param name="condition">ログオン条件（None はヘルスチェック状態に関わらずログオンする）</param>
        /// <returns>ログオン結果</returns>
        public abstract LogOnResult RecorderLogOn(LogOnCondition condition);

        /// <summary>
        /// 録画装置からのログオフ（UIDの解放）。
        /// </summary>
        /// <param name="networkErrorStatus">ログオフの契機となったネットワーク状態</param>
        public abstract void RecorderLogOff(NetworkErrorStatus networkErrorStatus);

        /// <summary>
        /// 録画装置からのログオフ（検索などが自分で開いたセッションを閉じる）。
        /// </summary>
        public void RecorderLogOff()
        {
            // The parameterless form always passes NetworkErrorStatus.COMPLETED to the abstract
            // overload.
            RecorderLogOff(NetworkErrorStatus.COMPLETED);
        }

        #endregion

        #region プロパティ

        /// <summary>録画装置のセッションUID</summary>
        public string Uid
        {
            get { return _uid; }
            // The setter stores the value without checks, so a caller can set or clear the UID
            // without going through logon or logoff.
            set { _uid = value; }
        }

        /// <summary>FTPポート</summary>
        public int FtpPort
        {
            get { return _ftpPort; }
        }

        /// <summary>FTPログオンID</summary>
        public string FtpUserName
        {
            get { return _ftpUserName; }
        }

        /// <summary>FTPパスワード</summary>
        public SecureString FtpPassword
        {
            // Returns the stored SecureString itself, so disposing it through this property
            // affects the recorder.
            get { return _ftpPassword; }
        }

        /// <summary>FTPの転送モード</summary>
        public bool FtpActionMode
        {
            get { return _ftpActionMode; }
        }

        #endregion
    }
}

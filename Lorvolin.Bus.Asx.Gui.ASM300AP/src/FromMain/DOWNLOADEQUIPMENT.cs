using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// ダウンロード機器構造体
    /// </summary>
    public struct DOWNLOADEQUIPMENT
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID;

        /// <summary>
        /// 同時カメラダウンロード件数
        /// </summary>
        public int CameraCount;

        /// <summary>
        /// ダウンロード開始時刻
        /// </summary>
        public AsDateTime fromDownloadTime;

        /// <summary>
        /// ダウンロード終了時刻
        /// </summary>
        public AsDateTime toDownloadTime;

        /// <summary>
        /// ダウンロード実行フラグ
        /// </summary>
        public bool DLexec;

        /// <summary>
        /// 【FTP】接続先ホスト名
        /// </summary>
        public string Hostname;

        /// <summary>
        /// 【FTP】接続先ホスト番号
        /// </summary>
        public int HostSeq;

        /// <summary>
        /// FTPダウンロードインタフェース (送信先情報を含む)
        /// </summary>
        public IFtpDownload ftpDownload;

        /// <summary>
        /// カメラFTPダウンロードインタフェース (送信先情報を含む)
        /// </summary>
        public ICameraFtpDownload cameraFtpDownload;

        /// <summary>
        /// カメラHTTPダウンロードインタフェース (送信先情報を含む)
        /// </summary>
        public ICameraHttpDownload cameraHttpDownload;
    }
}

/*
 * Plain record of one camera's connection settings. The setup window fills IPAddr, Port, UserName,
 * Password, Channel and fUseSSL and writes it out with XmlSerializer, so each public read-write
 * property becomes an XML element.
 */
using System;

namespace PersonRegist
{
    /// <summary>
    /// カメラ項目
    /// </summary>
    public class CameraItem
    {
        /// <summary>
        /// カメラID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// サーバID
        /// </summary>
        public int ServerID { get; set; }
        /// <summary>
        /// IPアドレス
        /// </summary>
        public string IPAddr { get; set; }
        /// <summary>
        /// ポート番号
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// カメラ表示名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 接続ユーザ名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 接続パスワード
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// カメラチャネル
        /// </summary>
        public int Channel { get; set; }
        /// <summary>
        /// カメラ種別
        /// </summary>
        public string CameraType { get; set; }

        /// <summary>
        /// True when the camera is to be reached over HTTPS; the setup window saves this from its
        /// SSL radio choice.
        /// </summary>
        public Boolean fUseSSL { get; set; }
    }
}

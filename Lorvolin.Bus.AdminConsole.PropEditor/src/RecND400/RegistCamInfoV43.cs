/*
 * Holds the stored settings of one registered camera as plain values and adds a pairing-camera
 * number to the inherited fields. The full constructor chains to the parameterless one and then
 * sets each value through its property, so any logic in the inherited setters also applies.
 */
using System;
using Lorvolin.Bus.AdminConsole;
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// 登録/カメラ情報構造体 Ver.4.3
    /// </summary>
    public class RegistCamInfoV43 : RegistCamInfoV32
    {
        #region フィールド

        /// <summary>
        /// Stays -1 until a value is assigned, as it does for objects built with the parameterless
        /// constructor.
        /// </summary>
        protected Int32 m_PairingCam = -1;

        #endregion

        #region プロパティ
        /// <summary> ペアリングカメラ VERSION4.3 </summary>
        public Int32 PairingCam
        {
            get { return m_PairingCam; }
            set { m_PairingCam = value; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RegistCamInfoV43()
            : base()
        { }

        public RegistCamInfoV43(
            int maker,
            int model,
            int comp,
            string addr,
            int portNo,
            int group,
            string camTitle,
            string user,
            string pass,
            int tmZone,
            int rate,
            int resolve,
            int quality,
            /* NV500ペアリングカメラ */
            int pairingCam
            ) : this()
        {
            // Each argument is stored as given; no range checks are done here.
            this.Maker = maker;
            this.Model = model;
            this.Compress = comp;
            this.Addr = addr;
            this.PortNo = portNo;
            this.Group = group;
            this.CamTitle = camTitle;
            this.User = user;
            this.Pass = pass;
            this.TimeZone = tmZone;
            this.Rate = rate;
            this.Resolve = resolve;
            this.Quality = quality;
            /* NV500ペアリングカメラ */
            this.PairingCam = pairingCam;
        }
        #endregion
    }
}

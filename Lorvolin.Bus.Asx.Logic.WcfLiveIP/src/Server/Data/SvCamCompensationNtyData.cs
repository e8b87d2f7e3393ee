/*
 * Backlight compensation notice: the kind goes to the handler as a separate delegate argument, and
 * the value string travels inside the contract.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data
{
    /// <summary>
    /// 逆光補正制御データ
    /// </summary>
    [DataContract]
    public class SvCamCompensationNtyData : BaseData
    {
        /// <summary>
        /// Not a data member, so handlers get it only as the delegate's first argument; the aliases
        /// share the numbers 0 to 2, so ON and On compare equal.
        /// </summary>
        public enum CompensationType
        {
            ON = 0x00,
            OFF = 0x01,
            SET = 0x02,
            // Names the viewer (016) reads the same kinds under.
            On = ON, Off = OFF, SetValue = SET,
        }

        /// <summary>
        /// Empty when built with new; the value is carried as text.
        /// </summary>
        [DataMember]
        public string compensationValue = string.Empty;

        public delegate void DelegateSvCamCompensationNtyEvent(CompensationType type, SvCamCompensationNtyData data);


    }
}

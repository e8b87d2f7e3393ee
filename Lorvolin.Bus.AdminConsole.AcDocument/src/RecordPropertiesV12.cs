/*
 * Stores and serves a fixed table of static route entries. StaticRootInfo holds one entry: an
 * on/off flag plus address, mask and gateway strings. RecordPropertiesV12 extends RecPropertiesV10
 * and fills a four-slot array of these entries in its constructor. Its indexed get and set
 * overrides range-check the slot and return 0 on success or 49 otherwise. It also adjusts option
 * lists taken from the base class: fractional FTP intervals are put in front for condition 0 and
 * value 9 is appended to the language list. The FTP interval text property and the table length
 * are returned as fixed values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{ 
    public class StaticRootInfo                                                      //!< 静的ルート情報
    {
        protected bool   m_staticRootOnOff;                                                //!< 静的ルート機能オンオフ
        protected string m_staticRootIPv4Adr;                                              //!< 静的ルート IPアドレス     Len + 1
        protected string m_staticRootNetMask;                                              //!< 静的ルート ネットマスク   Len + 1
        protected string m_staticRootGateway;                                              //!< 静的ルート ゲートウェイ   Len + 1

        /// <summary>
        /// MarshalAs U1 on the setter parameter and getter return makes the bool cross a native
        /// boundary as a single byte.
        /// </summary>
        public bool OnOff { [param: MarshalAs(UnmanagedType.U1)] set { m_staticRootOnOff = value; } [return: MarshalAs(UnmanagedType.U1)] get { return m_staticRootOnOff; } }
        public string IPv4Adress { set { m_staticRootIPv4Adr = value; } get { return m_staticRootIPv4Adr; } }
        public string NetMask { set { m_staticRootNetMask = value; } get { return m_staticRootNetMask; } }
        public string Gateway { set { m_staticRootGateway = value; } get { return m_staticRootGateway; } }

        /// <summary>
        /// The len argument is not used; the three strings start empty rather than null.
        /// </summary>
        public StaticRootInfo(int len)
        {
            m_staticRootIPv4Adr = string.Empty;
            m_staticRootNetMask = string.Empty;
            m_staticRootGateway = string.Empty;
        }
    }

    public class RecordPropertiesV12 : RecPropertiesV10
    {
        /// <summary>
        /// Per-field length limits and counts. The table size used below is StaticRootLen.
        /// </summary>
        protected enum MaxLen
        {
            Dummy = 0,
            AutoLockPass = 5,                                                                       //!< オート施錠パスワード

            AlmPreset      = 3,                                                       //!< アラーム プリセット数
            PortNum        = 5,                                                       //!< ポート番号                Len + 1

            CamAddress      = 255,                                                   //!< カメラアドレス            Len + 1
            CamTitle        = 16,                                                    //!< カメラタイトル            Len + 1
            UserName        = 32,                                                    //!< ユーザネーム              Len + 1
            Password        = 32,                                                    //!< パスワード                Len + 1
            GroupTitle      = 16,                                                    //!< グループタイトル          Len + 1

            SrvAddress      = 255,                                                   //!< サーバアドレス            Len + 1
            SrvDirectory    = 255,                                                   //!< サーバディレクトリ        Len + 1

            SeqPreset       = 3,                                                     //!< プリセット数
            FtpSendInterval = 4,                                                     //!< FTP送信間隔               Len + 1

            DstAddress      = 255,                                                   //!< 送信先アドレス            Len + 1
            SrcAddress      = 127,                                                   //!< 送信元アドレス            Len + 1
            ProxyExceptAdr  = 128,                                                   //!< プロキシ除外アドレス      Len + 1
            Ipv4Address     = 4,                                                     //!< Ipv4Address               Len + 1
            Ipv4Octet       = 3,                                                     //!< Ipv4Octet                 Len + 1
            DomainName      = 255,                                                   //!< DomainName                Len + 1
            HostName        = 255,                                                   //!< HostName                  Len + 1
            SnmpCommunity   = 32,                                                    //!< SnmpCommunity             Len + 1
            SnmpSystem      = 255,                                                   //!< SnmpSystem                Len + 1
            AdminName       = 14,                                                    //!< AdminName                 Len + 1
            AdminPass       = 8,                                                     //!< AdminPass                 Len + 1
            StaticRootLen   = 4,                                                     //!< 静的ルート配列長
        }

        /// <summary>
        /// Status codes returned by every override here: 0 means done and 49 means the index or
        /// parameter is not supported.
        /// </summary>
        private const int ResultComplete = 0;
        private const int ResultUnsupportedParam = 49;

        protected StaticRootInfo[] m_staticRoot;                                     //!< 静的ルート情報

        //! コンストラクタ
        public RecordPropertiesV12()
        {
            // The array length is StaticRootLen (4), and GetLenSRootTbl reports that same value.
            m_staticRoot = new StaticRootInfo[(int)MaxLen.StaticRootLen];          //!< 静的ルート情報

            for(int i = 0; i < (int)MaxLen.StaticRootLen; ++i)
            {
                // Each slot gets its own instance, so the accessors below never find a null slot
                // and entries never share state.
                m_staticRoot[i] = new StaticRootInfo((int)MaxLen.Ipv4Address);   
            }
        }

        #region 静的ルート
        protected override int GetValSRootFlag(int index, ref bool value)
        {
            // Valid indexes are 0 to 3. An index such as -1 or 4 returns 49 and leaves the
            // caller's ref value as it was.
            if (0 <= index && m_staticRoot.Length > index)
            {
                value = m_staticRoot[index].OnOff;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        /// <summary>
        /// Same bounds rule as GetValSRootFlag; the string is returned as stored, which is empty
        /// until a setter has run.
        /// </summary>
        protected override int GetValSRootIPAdr(int index, ref string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                value = m_staticRoot[index].IPv4Adress;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        protected override int GetValSRootNetMask(int index, ref string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                value = m_staticRoot[index].NetMask;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        protected override int GetValSRootGateway(int index, ref string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                value = m_staticRoot[index].Gateway;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        /// <summary>
        /// Setters use the same bounds check. An out-of-range index returns 49 and changes nothing.
        /// </summary>
        protected override int SetValSRootFlag(int index, [param: MarshalAs(UnmanagedType.U1)] bool value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                m_staticRoot[index].OnOff = value;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        /// <summary>
        /// The string is stored exactly as given; this method does not check its format or length.
        /// </summary>
        protected override int SetValSRootIPAdr(int index, string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                m_staticRoot[index].IPv4Adress = value;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        protected override int SetValSRootNetMask(int index, string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                m_staticRoot[index].NetMask = value;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        protected override int SetValSRootGateway(int index, string value)
        {
            if (0 <= index && m_staticRoot.Length > index)
            {
                m_staticRoot[index].Gateway = value;
                return ResultComplete;
            }
            return ResultUnsupportedParam;
        }

        #endregion

        #region オプション関連
        /// <summary>
        /// The base list is fetched first with the same condition, and any non-zero status is
        /// returned before anything else happens.
        /// </summary>
        protected override int GetOptSrvFtpIntervalNum(int condition, ref float[] propOptions) 
        {
            float[] inOptions = null;

            // inOptions starts null and is filled by the base call through ref; the loop below
            // reads it only after a 0 status.
            int ret = base.GetOptSrvFtpIntervalNum(condition, ref inOptions);
            if (ResultComplete != ret)
            {
                return ret;
            }

            List<float> options = new List<float>();

            // Only condition 0 gets the nine values 0.1 to 0.9 put in front. For example, a base
            // result of [1, 2] becomes [0.1 … 0.9, 1, 2], while any other condition returns [1, 2]
            // unchanged.
            if(0 == condition)
            {
                options.Add(0.1f);
                options.Add(0.2f);
                options.Add(0.3f);
                options.Add(0.4f);
                options.Add(0.5f);
                options.Add(0.6f);
                options.Add(0.7f);
                options.Add(0.8f);
                options.Add(0.9f);
            }

            foreach (float option in inOptions)
            {
                options.Add(option);
            }

            // propOptions is replaced only on success, so on failure the caller's array is left
            // untouched.
            propOptions = options.ToArray();

            return ResultComplete;
        }

        /// <summary>
        /// Takes the base language list and adds one entry to its end.
        /// </summary>
        protected override int GetOptSysBasLanguage(ref int[] propOptions)
        {
            int ret = base.GetOptSysBasLanguage(ref propOptions);
            if (ResultComplete != ret)
            {
                return ret;
            }

            // Array.Resize makes a new array one longer and copies the old entries into it. For
            // example, a base result of {0, 1, 2} becomes {0, 1, 2, 9}.
            Array.Resize(ref propOptions, propOptions.Length + 1);
            propOptions[propOptions.Length - 1] = 9;

            return ResultComplete;
        }


        #endregion

        /// <summary>
        /// Ignores the base implementation and builds a new TextProperty with fixed arguments on
        /// each call, always returning 0.
        /// </summary>
        protected override int GetTxtPropSrvFtpIntervalNum(ref TextProperty properties) 
        {
            properties = new TextProperty(1, 4, 1, 1440, false, true, true, 2, ".");
            return ResultComplete;
        }

        /// <summary>
        /// Reports the table length as 4, matching the array built in the constructor, so callers
        /// can iterate indexes 0 to 3.
        /// </summary>
        protected override int GetLenSRootTbl(ref int value)
        {
            value = (int)MaxLen.StaticRootLen;
            return ResultComplete;
        }

    }
}

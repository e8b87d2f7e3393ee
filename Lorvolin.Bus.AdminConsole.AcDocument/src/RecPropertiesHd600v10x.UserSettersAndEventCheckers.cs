/*
 * Writes setting values into the record's in-memory fields and checks candidate values before they
 * are stored. The SetVal methods each copy one value into a field or array slot. They turn
 * booleans into 1 or 0 bytes, narrow integers to byte, ushort or uint, and pack four-byte IPv4
 * arrays into one number; every one returns 0 and none checks ranges or indexes. The
 * camera-partition setters turn one mode number into a display flag and a control flag by calling
 * the matching Disp and Ctrl setters. The ChkVal methods return 0 when a value is acceptable and a
 * nonzero code otherwise, mostly by passing a numeric key to CheckOption, ChkPreset or ChkPortNum,
 * while a few also compare against values already held, such as other audio selections or
 * configured ports.
 */
using System;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesHd600v10x : RecPropertiesHd600
    {        
        // システム設定
        // ネットワーク設定
        protected override int SetValNetIpv4CamIpAdr( byte[] value)
        {
            // Packs the four bytes with value[0] in the lowest byte and value[3] in the highest.
            // For {192, 168, 0, 10} the passes OR in 10, 0, 168 and 192 in turn, giving
            // 0x0A00A8C0. Each pass shifts the field's current content left by 8 first, so the old
            // content is pushed up by 32 bits in total rather than cleared. value needs at least
            // four elements or reading value[3] throws; extra elements are ignored.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[0].IpAddress = ( m_netV4Ip[0].IpAddress << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4CamMask( byte[] value)
        {
            // Same byte order as the camera address setter, into slot 0 of m_netV4Ip: mask bytes
            // {255, 255, 255, 0} become 0x00FFFFFF, because the trailing 0 is shifted into the top
            // byte.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[0].NetMask = ( m_netV4Ip[0].NetMask << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4CamGateway( byte[] value)
        {
            // Gateway bytes go into slot 0 with the same packing, value[0] ending in the low byte.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[0].GateWay = ( m_netV4Ip[0].GateWay << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4PcDhcp( [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Slot 1 of m_netV4Ip is the one the Pc setters write; the flag is kept as byte 1 for
            // true and 0 for false.
            m_netV4Ip[1].Dhcp = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValNetIpv4PcIpAdr( byte[] value)
        {
            // PC-side address, packed into slot 1 with value[0] in the lowest byte; the array must
            // have at least four elements.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[1].IpAddress = ( m_netV4Ip[1].IpAddress << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4PcMask( byte[] value)
        {
            // Same packing into the NetMask of slot 1.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[1].NetMask = ( m_netV4Ip[1].NetMask << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4PcGateway( byte[] value)
        {
            // Same packing into the GateWay of slot 1.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[1].GateWay = ( m_netV4Ip[1].GateWay << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4MntDhcp( [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Slot 2 of m_netV4Ip is the one the Mnt setters write; true is stored as 1 and false
            // as 0.
            m_netV4Ip[2].Dhcp = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValNetIpv4MntIpAdr( byte[] value)
        {
            // Packs into slot 2 in the same order, so {10, 0, 0, 1} becomes 0x0100000A.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[2].IpAddress = ( m_netV4Ip[2].IpAddress << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4MntMask( byte[] value)
        {
            // Same packing into the NetMask of slot 2.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[2].NetMask = ( m_netV4Ip[2].NetMask << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetIpv4MntGateway( byte[] value)
        {
            // Same packing into the GateWay of slot 2.
            int i = 0;
            for ( i = 3; i >= 0; i--) {
                m_netV4Ip[2].GateWay = ( m_netV4Ip[2].GateWay << 8) | value[i];
            }
            return 0;
        }
        
        protected override int SetValNetPortForwarding( [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Stores the forwarding switch as a 1 or 0 byte, apart from the per-slot port numbers
            // held in m_netPortFw.
            m_netPortFwMode = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValNetPortNumCam( int index, int value)
        {
            // Narrows to ushort with no range check; in the default unchecked context 65536 is
            // stored as 0 and -1 as 65535. index must lie inside m_netPortFw. ChkValEveSiteAlmPort
            // later reads these stored ports when it builds its list of usable port numbers.
            m_netPortFw[ index] = (ushort) value;
            return 0;
        }
        
        protected override int SetValNetPanpAddress( int index, string value)
        {
            // Stores the string as given, null included; index is used with no bounds check.
            m_netPanpAddress[ index] = value;
            return 0;
        }
        
        // 主系Ｆｒａｍｅ
        protected override int SetValNetTrnsLiveVideoResolution( int value)
        {
            // In the default unchecked context only the low 8 bits are kept, so 256 would be
            // stored as 0 and 257 as 1.
            m_NetTrnsLiveVideoResolution = ( byte) value;
            return 0;
        }
        
        protected override int SetValNetTrnsLiveVideoRateRecResolution( int value)
        {
            // Same byte narrowing as the resolution setter.
            m_NetTrnsLiveVideoRateRecResolution = ( byte) value;
            return 0;
        }
        
        protected override int SetValNetTrnsLiveVideoQualityRecResolution( int value)
        {
            // Same byte narrowing; nothing here checks the value against the available options.
            m_NetTrnsLiveVideoQualityRecResolution = ( byte) value;
            return 0;
        }
        
        protected override int SetValNetTrnsLiveVideoRateQVGA( int value)
        {
            // Same byte narrowing as the other live video setters.
            m_NetTrnsLiveVideoRateQVGA = ( byte) value;
            return 0;
        }
        
        // ユーザ設定
        // ユーザ基本機能
        protected virtual int SetValUsrBaseFrontPanelAutoLoginUser( string value)
        {
            // Declared virtual rather than as an override, so a subclass can replace it; the
            // string is stored unchanged, null included.
            m_UsrBaseFrontPanelAutoLoginUser = value;
            return 0;
        }
        
        protected virtual int SetValUsrBaseFrontPanelAutoLogin( int value)
        {
            // Narrowed to byte like the other front-panel setters, keeping only the low 8 bits.
            m_UsrBaseFrontPanelAutoLogin = ( byte) value;
            return 0;
        }
        
        protected virtual int SetValUsrBaseFrontPanelAutoLogout( int value)
        {
            // Byte narrowing as above.
            m_UsrBaseFrontPanelAutoLogout = ( byte) value;
            return 0;
        }
        
        protected virtual int SetValUsrBaseFrontPanelQuickLogin( int value)
        {
            // Byte narrowing as above.
            m_UsrBaseFrontPanelQuickLogin = ( byte) value;
            return 0;
        }
        
        protected virtual int SetValUsrBasePSDataPSDuser( string value)
        {
            // Stores the string unchanged; like the other front-panel setters it is virtual here.
            m_UsrBasePSDataPSDuser = value;
            return 0;
        }
        
        // Ｈｏｓｔユーザ
        protected override int SetValUsrAdminCamPart( int index, int value)
        {
            // Maps a mode number onto two flags of the admin partition entry. 0 sets display and
            // control, 1 sets display only, 2 clears both, and any other number gives the same
            // result as 1, so value 7 leaves Display at 1 and Ctrl at 0. The results of the two
            // inner setters are not examined, and the method always returns 0.
            if ( 0 == value) {
                SetValUsrAdminCamDisp(  index, true);
                SetValUsrAdminCamCtrl(  index, true);
            } else if ( 1 == value) { //@1026090301-K
                SetValUsrAdminCamDisp(  index, true);  //@1026090301-K
                SetValUsrAdminCamCtrl(  index, false);  //@1026090301-K
            //2009/09/19 ADD-S
            } else if ( 2 == value) { 
                SetValUsrAdminCamDisp(  index, false);  
                SetValUsrAdminCamCtrl(  index, false);             
            } else {
                SetValUsrAdminCamDisp(  index, true);
                SetValUsrAdminCamCtrl(  index, false);
            //2009/09/19 ADD-E               
            }
            return 0;
        }
        
        protected override int SetValUsrAdminCamDisp( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Writes into PartitionCam of m_athAdmin at index as 1 or 0. SetValUsrAdminCamPart
            // calls it as well as outside callers.
            m_athAdmin.PartitionCam[ index].Display = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrAdminCamCtrl( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Control flag of the same admin partition entry, stored as 1 or 0.
            m_athAdmin.PartitionCam[ index].Ctrl = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        // Ｆｕｌｌユーザ
        protected override int SetValUsrUserName( int index, string value)
        {
            // index selects the entry in m_athUser and is not checked against its size.
            m_athUser[ index].UserName = value;
            return 0;
        }
        
        protected override int SetValUsrUserPassword( int index, string value)
        {
            // Stores the password string exactly as passed.
            m_athUser[ index].Password = value;
            return 0;
        }
        
        protected override int SetValUsrUserChgPass( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The change-password flag is kept as 1 or 0.
            m_athUser[ index].PassChgFlg = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrUserChgPassDate( int index, int value)
        {
            // Converted to uint, so in the default unchecked context a negative input such as -1
            // becomes 4294967295.
            m_athUser[ index].RegistTime = ( uint) value;
            return 0;
        }
        
        protected override int SetValUsrUserRegFlg( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Registration flag stored as 1 or 0.
            m_athUser[ index].Regist = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrUserLevel( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athUser[ index].Level = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrUserPriority( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athUser[ index].Priority = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrUserStartMoni( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athUser[ index].StartMonitor = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrUserCamPart( int index, int index2, int value)
        {
            // Same mode mapping as the admin version, applied to camera index2 of user index: 0
            // sets both flags, 1 display only, 2 neither, and anything else display only. Both
            // indexes go straight into array accesses without bounds checks.
            if ( 0 == value) {
                SetValUsrUserCamDisp(  index,  index2, true);
                SetValUsrUserCamCtrl(  index,  index2, true);
            } else if ( 1 == value) { //@1026090301-K
                SetValUsrUserCamDisp(  index,  index2, true);  //@1026090301-K
                SetValUsrUserCamCtrl(  index,  index2, false);  //@1026090301-K
            //2009/09/19 ADD-S
            } else if ( 2 == value) {
                SetValUsrUserCamDisp(  index,  index2, false);  
                SetValUsrUserCamCtrl(  index,  index2, false);  
            } else {
                SetValUsrUserCamDisp(  index,  index2, true);
                SetValUsrUserCamCtrl(  index,  index2, false);
            //2009/09/19 ADD-E
            }
            return 0;
        }
        
        protected override int SetValUsrUserCamDisp( int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Display flag of camera index2 for user index, as 1 or 0.
            m_athUser[ index].PartitionCam[ index2].Display = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrUserCamCtrl( int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Control flag of camera index2 for user index, as 1 or 0.
            m_athUser[ index].PartitionCam[ index2].Ctrl = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        // Ｈｏｓｔユーザ
        protected override int SetValUsrHostIpAdr( int index, string value)
        {
            // The host address is stored as a string, unparsed and unchecked here.
            m_athHost[ index].HostAddress = value;
            return 0;
        }
        
        protected override int SetValUsrHostRegFlg( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Registration flag for the host entry, stored as 1 or 0.
            m_athHost[ index].Regist = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrHostLevel( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athHost[ index].Level = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrHostPriority( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athHost[ index].Priority = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrHostStartMoni( int index, int value)
        {
            // Keeps only the low 8 bits of value.
            m_athHost[ index].StartMonitor = (byte) value;
            return 0;
        }
        
        protected override int SetValUsrHostCamPart( int index, int index2, int value)
        {
            // Host variant of the same mapping; mode 3, for instance, ends with Display 1 and Ctrl
            // 0, exactly as mode 1 does.
            if ( 0 == value) {
                SetValUsrHostCamDisp(  index, index2, true);
                SetValUsrHostCamCtrl(  index, index2, true);
            } else if ( 1 == value) { //@1026090301-K
                SetValUsrHostCamDisp(  index, index2, true);  //@1026090301-K
                SetValUsrHostCamCtrl(  index, index2, false);  //@1026090301-K
            //2009/09/19 ADD-S
            } else if ( 2 == value) {
                SetValUsrHostCamDisp(  index, index2, false);
                SetValUsrHostCamCtrl(  index, index2, false);
            } else {
                SetValUsrHostCamDisp(  index, index2, true);
                SetValUsrHostCamCtrl(  index, index2, false);
            //2009/09/19 ADD-E    
            }
            return 0;
        }
        
        protected override int SetValUsrHostCamDisp( int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Display flag of camera index2 for host index, as 1 or 0.
            m_athHost[ index].PartitionCam[ index2].Display = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrHostCamCtrl( int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Control flag of camera index2 for host index, as 1 or 0.
            m_athHost[ index].PartitionCam[ index2].Ctrl = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        // ユーザレベル
        protected override int SetValUsrLevelSetup( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Each level setter writes one permission byte of the m_athLevel entry at index, 1 for
            // true and 0 for false; index is not range-checked.
            m_athLevel[ index].Setup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        protected override int SetValUsrLevelSetupSimple( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into SimpleSetup.
            m_athLevel[ index].SimpleSetup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelSetupCam( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].CamSetup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelSetupServer( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into ServerSetup.
            m_athLevel[ index].ServerSetup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelSetupNet( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].NwSetup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelSetupUser( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].UserSetup = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelSetupMaint( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into Maintenance.
            m_athLevel[ index].Maintenance = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelCamCtrl( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].CamCtrl = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelErrorLog( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].ErrorLog = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelAccessLog( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].AccessLog = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelEventLog( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into EventLog.
            m_athLevel[ index].EventLog = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelNetworkLog( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].NWLog = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelAlarmReset( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].AlarmReset = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelErrorReset( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].ErrorReset = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelAlarmSpnd( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].AlarmSpnd = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelManualRec( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into ManualRec.
            m_athLevel[ index].ManualRec = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        protected override int SetValUsrLevelPlay( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            m_athLevel[ index].Play = (value ? (byte)1 : (byte) 0);
            return 0;
        }  
        
        protected override int SetValUsrLevelCopy( int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 storage, into Copy.
            m_athLevel[ index].Copy = (value ? (byte)1 : (byte) 0);
            return 0;
        }
        
        // メインテナンス
        protected override int SetValMntDiskEndNomal( int value)
        {
            // Stores a byte in m_mainEndNormalPartition; in the default unchecked context values
            // above 255 lose their upper bits.
            m_mainEndNormalPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskEndEvent( int value)
        {
            // Byte narrowing as above.
            m_mainEndAlmPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskEndCopy( int value)
        {
            m_mainEndCopyPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskRestNomal( int value)
        {
            // Byte narrowing as above.
            m_mainRestNormalPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskRestEvent( int value)
        {
            m_mainRestAlmPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskRestCopy( int value)
        {
            m_mainRestCopyPartition = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskSafetyMode( int value)
        {
            // Byte narrowing as above.
            m_mainSafetyMode = ( byte) value;
            return 0;
        }
        
        protected override int SetValMntDiskDelAuto( int value)
        {
            // Byte narrowing as above.
            m_mainHDDAutoDel = ( byte) value;
            return 0;
        }
        
        /// <summary>
        /// ＤＮＳアドレスのチェック
        /// </summary>
        /// <param name="propertyKind">PropertyKind プロパティ値種別</param>
        /// <param name="condition">IPv4AddrIO[] カメラcondition[0]、ＰＣ用condition[1]</param>
        /// <param name="value">string DNSサーバ アドレス値</param>
        /// <returns>int 0   :OK 
        ///	 5       :IPアドレスフォーマット不正エラー
        ///	 33      :ＩＰアドレス値不正
        ///	 34      :ＤＮＳサーバアドレス値が拡張用
        ///	 35      :ＤＮＳサーバアドレス値が実験用
        ///	 36      :ＩＰアドレス値がループバック
        ///	 37	カメラ用ＮＩＣまたはＰＣ用ＮＩＣとＤＮＳサーバアドレスが同一
        ///	 38	ＤＮＳサーバアドレスのホスト部がオール０
        ///	 39	ＤＮＳサーバアドレスがブロードキャストアドレス
        /// </returns>
        protected int ChkDnsAddress( int propertyKind, IPv4AddrIO[] condition, string value)
        {
            // Checks run in a fixed order and the first failure is returned. Null arguments throw,
            // then the dotted format is checked, then each octet string through ChkStrings, then
            // the address-class tests (33 to 36), then equality with either NIC address (37), then
            // the host-part tests against each NIC's subnet (38 and 39). condition must hold at
            // least two entries, camera first and PC second.
            int ret;
            string[] arrayOctet;
            int dnsIpAddr;
            int camIpAddr;
            int pcIpAddr;
            int pcNetMask;
            int camNetMask;
            int i;
            char[] notationChars = { '.' };

            // A null value or condition raises an exception instead of a return code, so callers
            // must not pass null.
            if ( null == value) {
                throw new ArgumentNullException( "value");
            }
            if ( null == condition) {
                throw new ArgumentNullException( "condition");
            }
        
            //IPアドレス値文字列を取得
            arrayOctet = value.Split( notationChars);
            // Splits on '.' only, so "192.168.1" gives three parts and "1.2.3.4.5" gives five, and
            // either returns 5 before any octet is looked at. Empty parts, as in "1..2.3", still
            // count toward the four.
            if ( 4 != arrayOctet.Length) {
                return 5;   // フォーマットの桁数がおかしい
            }
        
            for ( i = 0; i < arrayOctet.Length; i ++ ) {
                // Each part is checked as text with the caller's propertyKind, and the first
                // nonzero ChkStrings result is passed back unchanged.
                ret = ChkStrings( propertyKind, arrayOctet[i]);
                if ( 0 != ret) {
                    return ret;
                }
            }

            // 個別チェック
            if ( 5 != CheckParam.IpFormat( value)) {
                return 0;
            }

            // From here on the address is one integer, converted the same way as the NIC addresses
            // below so they can be compared directly. In the chain that follows only the first
            // matching test is reported.
            dnsIpAddr = ConvertIp.ToInt( value);

            // チェック開始
            if ( 2 == CheckParam.IpAllOne( dnsIpAddr)) {
                return 33;      // ＤＮＳサーバ アドレスなし
            } else if ( 16 == CheckParam.IpClassD( dnsIpAddr)) {
                return 34;      // ＤＮＳサーバ・拡張フィールド
            } else if ( 128 == CheckParam.IpClassE( dnsIpAddr)) {
                return 35;      // ＤＮＳサーバ・実験用
            } else if ( 1024 == CheckParam.IpLoopBack( dnsIpAddr)) {
                return 36;      // ＤＮＳサーバ・ループバック
            }

            // Both NIC addresses go through the same conversion as the DNS address; a match with
            // either one returns 37 before any mask is read.
            camIpAddr = ConvertIp.ToInt( condition[0].IpAddress);
            pcIpAddr = ConvertIp.ToInt( condition[1].IpAddress);
            if ( ( camIpAddr == dnsIpAddr ) || ( pcIpAddr == dnsIpAddr ) ) {
                return 37;  // カメラＮＩＣ ｏｒ ＰＣ用ＮＩＣとＤＮＳサーバアドレスが同一
            }

            camNetMask = ConvertIp.ToInt( condition[0].NetMask);
            pcNetMask = ConvertIp.ToInt( condition[1].NetMask);

            if ( 0 == CheckParam.IpSameNetwork( dnsIpAddr, camIpAddr, camNetMask)) { // 0=同一ネットワーク
                if ( 4096 == CheckParam.IpHostAddrZero( dnsIpAddr, camNetMask)) {
                    return 38;  // ビット列オール０
                } else if ( 8192 == CheckParam.IpHostAddrOne( dnsIpAddr, camNetMask)) {
                    return 39;  // ビット列オール１
                }
            }

            // The PC NIC is tested the same way only after the camera block passes, so an address
            // that is bad for both networks reports the camera-side code.
            if ( 0 == CheckParam.IpSameNetwork( dnsIpAddr, pcIpAddr, pcNetMask)) { // 0=同一ネットワーク
                if ( 4096 == CheckParam.IpHostAddrZero( dnsIpAddr, pcNetMask)) {
                    return 38;  // ビット列オール０
                } else if ( 8192 == CheckParam.IpHostAddrOne( dnsIpAddr, pcNetMask)) {
                    return 39;  // ビット列オール１
                }
            }
            // ここまでIPチェック

            return 0;
        }
        
        // 映像記録
        // 緊急記録設定
        protected virtual int ChkValEmeCamRecQuality( int value)
        {
            // Virtual rather than an override; returns the CheckOption result for key 60
            // unchanged, 0 meaning accepted.
            return CheckOption(  60, value);
        }
        
        // 音声記録
        protected override int ChkValAudioAudio1( int value)
        {
            // The value must first pass CheckOption with key 49, and a nonzero result is returned
            // as is. A nonzero value is then compared with the values read under keys 50, 51 and
            // 52; matching any of them returns RetErrCondition, so these settings cannot share the
            // same nonzero choice. Zero skips the comparison, so several of them may be 0 at once.
            int ret = CheckOption(  49, value);
            if ( 0 != ret) {
                return ret;
            }
            
            int option0 = 0;
            int option1 = 0;
            int option2 = 0;
            // For example, value 3 returns RetErrCondition when the key-51 entry already holds 3,
            // while value 0 returns 0 without calling GetValue at all.
            if ( 0 != value) {
                // A failing GetValue stops the check, and its code is returned before any
                // comparison is made.
                ret = GetValue(  50, ref option2);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  51, ref option1);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  52, ref option0);
                if ( 0 != ret) {
                    return ret;
                }
                if ( option2 == value || option1 == value || option0 == value) {
                    return (int)PropRecRet.RetErrCondition;
                }
            }
            return 0;
        }
        
        protected override int ChkValAudioAudio2( int value)
        {
            // Uses the same CheckOption key 49 as the first channel, then compares a nonzero value
            // against the entries read under keys 49, 51 and 52.
            int ret = CheckOption(  49, value);
            if ( 0 != ret) {
                return ret;
            }
            
            int option0 = 0;
            int option1 = 0;
            int option2 = 0;
            if ( 0 != value) {
                // Each read is checked before the next, so an error reading key 49 is reported
                // without touching 51 or 52.
                ret = GetValue(  49, ref option2);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  51, ref option1);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  52, ref option0);
                if ( 0 != ret) {
                    return ret;
                }
                if ( option2 == value || option1 == value || option0 == value) {
                    return (int)PropRecRet.RetErrCondition;
                }
            }
            return 0;
        }
        
        protected override int ChkValAudioAudio3( int value)
        {
            // Same pattern, comparing a nonzero value against the entries under keys 49, 50 and
            // 52.
            int ret = CheckOption(  49, value);
            if ( 0 != ret) {
                return ret;
            }
            
            int option0 = 0;
            int option1 = 0;
            int option2 = 0;
            if ( 0 != value) {
                ret = GetValue(  49, ref option2);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  50, ref option1);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  52, ref option0);
                if ( 0 != ret) {
                    return ret;
                }
                if ( option2 == value || option1 == value || option0 == value) {
                    return (int)PropRecRet.RetErrCondition;
                }
            }
            return 0;
        }
        
        protected override int ChkValAudioAudio4( int value)
        {
            // Same pattern, comparing a nonzero value against the entries under keys 49, 50 and
            // 51.
            int ret = CheckOption(  49, value);
            if ( 0 != ret) {
                return ret;
            }
            
            int option0 = 0;
            int option1 = 0;
            int option2 = 0;
            if ( 0 != value) {
                ret = GetValue(  49, ref option2);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  50, ref option1);
                if ( 0 != ret) {
                    return ret;
                }
                ret = GetValue(  51, ref option0);
                if ( 0 != ret) {
                    return ret;
                }
                if ( option2 == value || option1 == value || option0 == value) {
                    return (int)PropRecRet.RetErrCondition;
                }
            }
            return 0;
        }
        
        // イベント端子
        protected virtual int ChkValEveTermTrmRecCam( int value)
        {
            // Returns the CheckOption result for key 66 unchanged.
            return CheckOption(  66, value);
        }
        
        protected virtual int ChkValEveTermTrmTerminalSetup( int value)
        {
            // Returns the CheckOption result for key 72 unchanged.
            return CheckOption(  72, value);
        }
        
        protected virtual int ChkValEveTermTrmMonitorAction( int value)
        {
            return CheckOption(  73, value);
        }
        
        protected virtual int ChkValEveTermTrmOperationMode( int value)
        {
            // Returns the CheckOption result for key 71 unchanged.
            return CheckOption(  71, value);
        }
        
        // システムイベント
        protected override int ChkValEveSiteAlmPort( string value)
        {
            // Clone makes a shallow copy of the ArrayList, so adding the HTTP, FTP and forwarding
            // ports below leaves m_listPortNums unchanged.
            System.Collections.ArrayList usablePortNums = (System.Collections.ArrayList)m_listPortNums.Clone();
            usablePortNums.Add( (int)m_netHttpPort);    // HTTPポート番号の追加
            usablePortNums.Add( (int)m_netFtpPort);     // FTPポート番号の追加　　@1013090613
            
            int i;
            // nport refers to the same array as m_netPortFw and is only read here; every slot is
            // added, including any that still hold 0.
            ushort[] nport = m_netPortFw;
            
            for ( i = 0; i < nport.Length; i++) {
                 usablePortNums.Add((int)nport[i]);
            }
            
            // Each entry is unboxed with (int), so every element of m_listPortNums must be a boxed
            // int or an InvalidCastException is thrown. Duplicate ports stay in the array.
            int[] arrPortnums = new int[usablePortNums.Count];
            // ポート番号使用可能なリスト配列を作成
            for ( i = 0; i < usablePortNums.Count; i++) {
                arrPortnums[i] = (int)usablePortNums[i];
            }

            // ChkPortNum gets key 75, the collected ports and the string to test, and its code
            // becomes this method's result.
            return ChkPortNum(  75, arrPortnums, value);
        }
        
        // 見張り先録画カメラ
        protected virtual int ChkValEveSiteRecCam( int value)
        {
            // Returns the CheckOption result for key 77 unchanged.
            return CheckOption(  77, value);
        }
        
        // 見張り先モニター動作
        protected virtual int ChkValEveSiteMonitorAction( int value)
        {
            return CheckOption(  83, value);
        }
        
        // カメラ映像
        // 録画用カメラチャンネル
        protected virtual int ChkValEveVideoCamCh( int value)
        {
            // Returns the CheckOption result for key 84 unchanged.
            return CheckOption(  84, value);
        }
        
        // 録画用カメラプリセット
        protected virtual int ChkValEveVideoCamPreset( int recCam, string value)
        {
            // recCam goes to ChkPreset with key 78, so the preset string is judged for that
            // recording camera.
            return ChkPreset(  78, recCam, value);
        }

        // 表示用カメラプリセット
        protected virtual int ChkValEveVideoCamPresetDisp( int recCam, string value)
        {
            // Same preset check for the display preset, with key 88.
            return ChkPreset(  88, recCam, value);
        }

        // カメラ操作
        protected virtual int ChkValEveVideoOperationMode( int value)
        {
            return CheckOption(  89, value);
        }
        
        // モニター動作
        protected virtual int ChkValEveVideoMonitorAction( int value)
        {
            return CheckOption(  90, value);
        }
        
        // 録画カメラ
        protected virtual int ChkValEveVideoRecCam( int value)
        {
            // Returns the CheckOption result for key 85 unchanged.
            return CheckOption(  85, value);
        }

        // ＶＭＤ
        // ＶＭＤカメラチャンネル
        protected virtual int ChkValEveVmdCamCh( int value)
        {
            return CheckOption(  91, value);
        }
        
        // ＶＭＤカメラプリセット
        protected virtual int ChkValEveVmdCamPreset( int recCam, string value)
        {
            // Preset check for the VMD camera with key 94, judged for recCam.
            return ChkPreset(  94, recCam, value);
        }
        
        // 表示カメラプリセット
        protected virtual int ChkValEveVmdCamPresetDisp( int recCam, string value)
        {
            // Display preset check with key 95, judged for recCam.
            return ChkPreset(  95, recCam, value);
        }
        
        // ＶＭＤカメラ出力
        protected virtual int ChkValEveVmdCamOutput( int value)
        {
            return CheckOption(  98, value);
        }
        
        // ＶＭＤカメラ操作
        protected virtual int ChkValEveVmdOperationMode( int value)
        {
            return CheckOption(  96, value);
        }
        
        // ＶＭＤモニター動作
        protected virtual int ChkValEveVmdMonitorAction( int value)
        {
            return CheckOption(  97, value);
        }

        // ＶＭＤ録画設定
        // ＶＭＤ録画カメラ
        protected virtual int ChkValEveVmdRecCam( int value)
        {
            // Returns the CheckOption result for key 92 unchanged.
            return CheckOption(  92, value);
        }

        // ＶＭＤカメラ検知
        protected virtual int ChkValEveVmdCamDetect( int value)
        {
            return CheckOption(  99, value);
        }

        // ＶＭＤ検知領域
        //  ＶＭＤ領域 全体
        protected virtual int ChkValEveVmdAreaAll( int value)
        {
            // Returns the CheckOption result for key 101 unchanged.
            return CheckOption( 101, value);
        }

        //  ＶＭＤ領域 検知感度
        protected virtual int ChkValEveVmdAreaSensitivity( int value)
        {
            return CheckOption( 102, value);
        }
        
        //  ＶＭＤ領域 領域設定
        protected virtual int ChkValEveVmdAreaRectangle( System.Drawing.Rectangle value)
        {
            // An empty Rectangle, one whose X, Y, Width and Height are all zero, is accepted
            // without reading the allowed area.
            if ( !value.IsEmpty) {
                int ret;
                System.Drawing.Rectangle option;
                option = new System.Drawing.Rectangle();
                
                // GetOption fills option with the allowed area for key 100; a nonzero result is
                // returned before any containment test.
                ret = GetOption(   100, ref option);    // 該当するＶＭＤ領域番号の全体ビットの値
                if (0 != ret) {
                    return ret;
                }
                
                // Rectangle.Contains needs the whole of value inside option. With option (0, 0,
                // 44, 36), value (40, 30, 10, 10) reaches x 50 and y 40, so it returns
                // RetErrVmdAreaRectangle, while (40, 30, 4, 6) ends exactly on the edges and
                // passes.
                if ( !option.Contains( value)) {
                    return (int)PropRecRet.RetErrVmdAreaRectangle;      // 設定可能な領域を超えています
                }
            }
            return 0;
        }

        // スケジュール
        // カメラ共通設定
        // 解像度
        protected virtual int ChkValSchCamResolution( int value)
        {
            // Returns the CheckOption result for key 130 unchanged.
            return CheckOption( 130, value);
        }
        
        // 画質
        // 手動記録
        protected virtual int ChkValSchCamManualQuality( int value)
        {
            return CheckOption( 134, value);
        }
        
        // スケジュール記録
        protected virtual int ChkValSchCamScheduleQuality( int value)
        {
            // Returns the CheckOption result for key 136 unchanged.
            return CheckOption( 136, value);
        }
        
        // ＶＭＤ前
        protected virtual int ChkValSchCamEvtPreQuality( int value)
        {
            return CheckOption( 140, value);
        }
        
        // ＶＭＤ後
        protected virtual int ChkValSchCamEvtPostQuality( int value)
        {
            // Returns the CheckOption result for key 143 unchanged.
            return CheckOption( 143, value);
        }

        // 特別日指定
        protected virtual int ChkValSchSpecialDay( int month, int value)
        {
            // month is passed to the three-argument CheckOption overload, so the value is judged
            // for that month.
            return CheckOption( 150, month, value);
        }
        // ディスプレイ
        // カメラ
        protected virtual int ChkValDispCamTimePosition( int value)
        {
            // Returns the CheckOption result for key 154 unchanged.
            return CheckOption( 154, value);  
        }
        
        protected virtual int ChkValDispCamTitlePosition( int value)
        {
            return CheckOption( 155, value);
        }

        // 振り分け
        protected virtual int ChkValDispBoarderMode( int value)
        {
            return CheckOption( 156, value);
        }
            
        protected virtual int ChkValDispBlackBelt( int value)
        {
            // Returns the CheckOption result for key 157 unchanged.
            return CheckOption( 157, value);
        }

        // セットスクリーン
        protected virtual int ChkValDispSetScreenEnable( int value)
        {
            return CheckOption( 158, value);
        }
        
        protected virtual int ChkValDispSetScreenCamDisp( int value)
        {
            // Returns the CheckOption result for key 159 unchanged.
            return CheckOption( 159, value);
        }
        
        // モニタ切換設定
        // メイン
        protected virtual int ChkValDispMon1TimeDateDisplay( int value)
        {
            return CheckOption( 160, value);
        }
        
        protected virtual int ChkValDispMon1CameraTitleDisplay( int value)
        {
            return CheckOption( 161, value);  
        }
        
        protected virtual int ChkValDispMon1AlarmDisplay( int value)
        {
            return CheckOption( 162, value);  
        }
        
        protected virtual int ChkValDispMon1LoginScreen( int value)
        {
            return CheckOption( 163, value);
        }
        
        protected virtual int ChkValDispMon1SecretView( int value)
        {
            // Returns the CheckOption result for key 164 unchanged.
            return CheckOption( 164, value);
        }
        
        // ライブシーケンス
        protected virtual int ChkValDispMon1LiveSeqScreen( int value)
        {
            return CheckOption( 165, value);
        }
        
        protected virtual int ChkValDispMon1LiveSeqPreset( int screen, int value)
        {
            string str;
            // ChkPreset takes a string, so a preset number of 0 becomes an empty string and any
            // other number its decimal text; 12 is checked as "12".
            if ( 0 == value ) {
                str = string.Empty;
            } else {
                str = value.ToString();
            }
            return ChkPreset( 166, screen, str);
        }
        
        protected virtual int ChkValDispMon1LiveSeqPresetDisp( int screen, string value)
        {
            // ChkPreset runs first and its failure code wins. Only after it passes is screen
            // limited to 16 or less, so screen 17 with a valid preset returns 47 and screen 16
            // returns 0. A negative screen is not rejected by this second test.
            int ret = ChkPreset( 167, screen, value);
            if (0 != ret) {
                return ret;
            }
            if (16 >= screen) {
                ret = 0;
            } else {
                ret = 47;
            }
            return ret;
        }
        
        protected virtual int ChkValDispMon1LiveSeqDwellTime( int value)
        {
            // Returns the CheckOption result for key 168 unchanged.
            return CheckOption( 168, value);
        }

        // シーケンス表示開始時間
        protected virtual int ChkValDispMon1SequenceTiming( int value)
        {
            return CheckOption( 169, value);
        }   

        // ライブサブ
        protected virtual int ChkValDispMon2StatusDisplay( int value)
        {
            return CheckOption( 170, value);
        }
        
        protected virtual int ChkValDispMon2CameraTitleDisplay( int value)
        {
            return CheckOption( 171, value);
        }  
        
        protected virtual int ChkValDispMon2LoginScreen( int value)
        {
            return CheckOption( 172, value);
        }
        
        protected virtual int ChkValDispMon2LiveSeqScreen( int value)
        {
            return CheckOption( 173, value);
        }
        
        protected virtual int ChkValDispMon2LiveSeqPreset( int screen, int value)
        {
            string str;
            // Same number-to-string conversion as the first monitor, checked with key 174; value 0
            // is tested as an empty string.
            if ( 0 == value ) {
                str = string.Empty;
            } else {
                str = value.ToString();
            }
            return ChkPreset( 174, screen, str);
        }
        
        protected virtual int ChkValDispMon2LiveSeqPresetDisp( int screen, string value)
        {
            // Same two-stage check as the first monitor, using key 175 and the same limit of 16 on
            // screen.
            int ret = ChkPreset( 175, screen, value);
            if ( 0 != ret) {
                return ret;
            }
            if ( 16 >= screen) {
                ret = 0;
            } else {
                ret = 47;
            }
            return ret;
        }
        
        protected virtual int ChkValDispMon2LiveSeqDwellTime( int value)
        {
            // Returns the CheckOption result for key 176 unchanged.
            return CheckOption( 176,value);
        }

        // シーケンス表示開始時間
        protected virtual int ChkValDispMon2SequenceTiming( int value)
        {
            return CheckOption( 177, value);
        }        
        
        // ネットワーク
        // 切換方法
        protected virtual int ChkValDispNetMethodSequence( int value)
        {
            // Returns the CheckOption result for key 182 unchanged.
            return CheckOption( 182, value);
        }        
    }
}

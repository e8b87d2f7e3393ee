//----------------------------------------------------------------------------
// システム名   ：HDD録画機
// ファイル名   ：RecPropertiesV10.cs
//----------------------------------------------------------------------------


namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    using AcCommon = Lorvolin.Bus.AdminConsole.AcDocument;   // TextProperty は AcDocument にある
    //************************************************************************
    /// <summary>
    ///      HDDクラス.
    /// </summary>
    //************************************************************************
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {
        //--------------------------------------------------------------------
        #region    ---  部品定義
        //--------------------------------------------------------------------
        // 回線速度
        public enum RecLineSpeed
        {
            SetupAuto     = 0,  // 0:設定に合わせる
            Setup1000Full = 1,  // 1:1000Mbps固定フル
            Setup1000Half = 2,  // 2:1000Mbps固定ハーフ
            Setup100Full  = 3,  // 3:100Mbps固定フル
            Setup100Half  = 4,  // 4:100Mbps固定ハーフ
            Setup10Full   = 5,  // 5:10Mbps固定フル
            Setup10Half   = 6,  // 6:10Mbps固定ハーフ
        }
        #endregion
        //--------------------------------------------------------------------
        #region    ---  コンボボックス値定義
        //--------------------------------------------------------------------
        // 回線速度設定
        protected override int GetOptNetLineSpeed(ref int[] propOptions)
        {
            // A new array is built on every call, so callers get their own copy and cannot change
            // this list for other callers. The six values come out as 0, 1, 3, 4, 5, 6 in that
            // order. Setup1000Half (2) is not in the list, so that enum value is never offered
            // here. The list order is the order the values are handed back, not a sort.
            int[] options =
            {
                (int)RecLineSpeed.SetupAuto,
                (int)RecLineSpeed.Setup1000Full,
                (int)RecLineSpeed.Setup100Full,
                (int)RecLineSpeed.Setup100Half,
                (int)RecLineSpeed.Setup10Full,
                (int)RecLineSpeed.Setup10Half,
            };
            // The result goes back only through the ref parameter. Like every method in this file,
            // the return value is a constant 0.
            propOptions = options;
            return 0;
        }

        // 回線速度設定（保守）
        protected override int GetOptNetMntLineSpeed(ref int[] propOptions)
        {
            // Same six values in the same order as GetOptNetLineSpeed, but built from a separate
            // array literal. Changing one list does not change the other, so both must be edited
            // if the two combo boxes are to stay the same.
            int[] options =
            {
                (int)RecLineSpeed.SetupAuto,
                (int)RecLineSpeed.Setup1000Full,
                (int)RecLineSpeed.Setup100Full,
                (int)RecLineSpeed.Setup100Half,
                (int)RecLineSpeed.Setup10Full,
                (int)RecLineSpeed.Setup10Half,
            };
            propOptions = options;
            return 0;
        }

        // ポートフォワーディング機能
        protected override int GetOptNetPortForwarding(ref int[] propOptions)
        {
            // Unlike the line-speed getters, this hands back the shared field m_optOnOff itself.
            // Assigning an array copies only the reference. Every getter in this file that returns
            // m_optOnOff therefore gives the caller the same array instance, and writing into it
            // would change the options seen through all of them.
            propOptions = m_optOnOff;
            return 0;
        }

        // 閲覧開始モニター(管理)
        protected override int GetOptUsrAdminStartMoni(ref int[] propOptions)
        {
            // m_optStartMoni is the one array shared by the admin, user and host start-monitor
            // getters. The three combo lists therefore always match, and any change to that
            // field's contents shows in all three.
            propOptions = m_optStartMoni;
            return 0;
        }

        // 優先使用(ユーザ)
        protected override int GetOptUsrUserPriority(ref int[] propOptions)
        {
            // The user and host priority getters both return the same m_optPriority reference, so
            // their option lists cannot differ unless one of them is changed to build its own
            // array.
            propOptions = m_optPriority;
            return 0;
        }

        // 閲覧開始モニター(ユーザ)
        protected override int GetOptUsrUserStartMoni(ref int[] propOptions)
        {
            // The same m_optStartMoni instance that the admin and host start-monitor getters
            // return.
            propOptions = m_optStartMoni;
            return 0;
        }

        // 優先使用(ホスト)
        protected override int GetOptUsrHostPriority(ref int[] propOptions)
        {
            // The same m_optPriority instance that GetOptUsrUserPriority returns.
            propOptions = m_optPriority;
            return 0;
        }

        // 閲覧開始モニター(ホスト)
        protected override int GetOptUsrHostStartMoni(ref int[] propOptions)
        {
            // The third user of m_optStartMoni, after the admin and user variants.
            propOptions = m_optStartMoni;
            return 0;
        }

        // 設定
        protected override int GetOptUsrLevelSetup(ref int[] propOptions)
        {
            // Every permission-level getter from here through GetOptUsrLevelCopy returns the same
            // m_optOnOff reference. So does GetOptNetPortForwarding. All of these combo boxes
            // share one option list.
            propOptions = m_optOnOff;
            return 0;
        }

        // 設定-操作パネル
        protected override int GetOptUsrLevelSetupSimple(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 設定-カメラ
        protected override int GetOptUsrLevelSetupCam(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 設定-サーバ
        protected override int GetOptUsrLevelSetupServer(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 設定-ネットワーク
        protected override int GetOptUsrLevelSetupNet(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 設定-ユーザ
        protected override int GetOptUsrLevelSetupUser(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 設定-保守
        protected override int GetOptUsrLevelSetupMaint(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        // カメラ操作
        protected override int GetOptUsrLevelCamCtrl(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        // ログ-エラーログ
        protected override int GetOptUsrLevelErrorLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // ログ-アクセスログ
        protected override int GetOptUsrLevelAccessLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // ログ-イベントログ
        protected override int GetOptUsrLevelEventLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // ログ-ネットワークログ
        protected override int GetOptUsrLevelNetworkLog(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // アラーム解除
        protected override int GetOptUsrLevelAlarmReset(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // エラー解除
        protected override int GetOptUsrLevelErrorReset(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // アラームサスペンド
        protected override int GetOptUsrLevelAlarmSpnd(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        
        // 録画
        protected override int GetOptUsrLevelManualRec(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        // 再生
        protected override int GetOptUsrLevelPlay(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        // エクスポート
        protected override int GetOptUsrLevelCopy(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }

        // HDD容量(残り時間)（通常）
        protected override int GetOptMntDiskEndNomal(ref int[] propOptions)
        {
            // The normal, alarm and copy variants of the remaining-time setting all return the
            // same m_optDiskEnd array.
            propOptions = m_optDiskEnd;
            return 0;
        }
        
        // HDD容量(残り時間)（アラーム）
        protected override int GetOptMntDiskEndEvent(ref int[] propOptions)
        {
            propOptions = m_optDiskEnd;
            return 0;
        }
        
        // HDD容量(残り時間)（コピー）
        protected override int GetOptMntDiskEndCopy(ref int[] propOptions)
        {
            propOptions = m_optDiskEnd;
            return 0;
        }
        
        // HDD容量(残り日数)（通常）
        protected override int GetOptMntDiskRestNomal(ref int[] propOptions)
        {
            // The normal, alarm and copy variants of the remaining-days setting all share
            // m_optDiskRest. This is a different field from the remaining-time lists above.
            propOptions = m_optDiskRest;
            return 0;
        }
        
        // HDD容量(残り日数)（アラーム）
        protected override int GetOptMntDiskRestEvent(ref int[] propOptions)
        {
            propOptions = m_optDiskRest;
            return 0;
        }
        
        // HDD容量(残り日数)（コピー）
        protected override int GetOptMntDiskRestCopy(ref int[] propOptions)
        {
            propOptions = m_optDiskRest;
            return 0;
        }
        
        // HDDオートデリート日数
        protected override int GetOptMntDiskDelAuto(ref int[] propOptions)
        {
            // This builds a fresh 20-element array holding 0 followed by 1 through 19, in
            // ascending order. Extending the range means adding literals here; no count or upper
            // bound is computed anywhere.
            int[] options =
            {
                0,
                1,2,3,4,5,6,7,8,9,10,
                11,12,13,14,15,16,17,18,19,
            };
            propOptions = options;
            return 0;
        }
        #endregion
        //--------------------------------------------------------------------
        #region    ---  文字列入力制限定義
        //--------------------------------------------------------------------
        // パスワード
        protected override int GetTxtPropSysBasLockPass(ref AcCommon.TextProperty properties)
        {
            // This uses the six-argument TextProperty constructor. The same overload is used
            // further down by the admin and user name and password fields, with different values.
            properties = new AcCommon.TextProperty(5, 5, true, false, true, 2);
            return 0;
        }

        // プリセット
        protected override int GetTxtPropEveTermTrmPreset(ref AcCommon.TextProperty properties)
        {
            // The preset fields all use the eight-argument overload with arguments (0, 3, 0, 256,
            // false, true, true, 2). These are the terminal, site alarm, command and one-screen
            // sequence presets. Each matching display-name variant differs only in its third
            // argument, which is 1 instead of 0.
            properties = new AcCommon.TextProperty(0, 3, 0, 256, false, true, true, 2);
            return 0;
        }
        // プリセット表示名
        protected override int GetTxtPropEveTermTrmPresetDisp(ref AcCommon.TextProperty properties)
        {
            // Identical to the preset above except that the third argument is 1.
            properties = new AcCommon.TextProperty(0, 3, 1, 256, false, true, true, 2);
            return 0;
        }

        // アラームポート
        protected override int GetTxtPropEveSiteAlmPort(ref AcCommon.TextProperty properties)
        {
            // This argument set (1, 5, 1, 65535, false, true, true, 2) appears unchanged for every
            // port field here. That covers the camera HTTP port, SMTP port, proxy port, network
            // HTTP and FTP ports, camera port number and PANP port. Each call builds its own
            // object, so changing one leaves the rest as they are.
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        // プリセット
        protected override int GetTxtPropEveSiteCamPreset(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 0, 256, false, true, true, 2);
            return 0;
        }
        // プリセット表示名
        protected override int GetTxtPropEveSiteCamPresetDisp(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 1, 256, false, true, true, 2);
            return 0;
        }

        // プリセット
        protected override int GetTxtPropEveCmdCamPreset(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 0, 256, false, true, true, 2);
            return 0;
        }
        // プリセット表示名
        protected override int GetTxtPropEveCmdCamPresetDisp(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 1, 256, false, true, true, 2);
            return 0;
        }

        // IPアドレス
        protected override int GetTxtPropCamNetAddress(ref AcCommon.TextProperty properties)
        {
            // The host or address fields all use the seven-argument overload with (0, 255, false,
            // true, true, 3, "-."). These are the camera, NTP, FTP, SMTP, POP, proxy and PANP
            // addresses. The DNS domain name and the DDNS host names use the same arguments except
            // that the first is 1.
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        // HTTPポートNo.
        protected override int GetTxtPropCamNetPort(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        // タイトル
        protected override int GetTxtPropCamNetTitle(ref AcCommon.TextProperty properties)
        {
            // The camera title and the camera group title (further down) share their numeric and
            // boolean arguments but pass different strings. This one contains a tab, CR and LF.
            // The group title's string has a tab and LF but no CR, and it adds a double quote and
            // an ampersand.
            properties = new AcCommon.TextProperty(1, 16, false, true, false, 0, "\t\r\n!$%'<=>@[\\]^_`{|}~");
            return 0;
        }
        // ユーザ名
        protected override int GetTxtPropCamNetUser(ref AcCommon.TextProperty properties)
        {
            // Camera user name and camera password differ only in the third and fourth arguments:
            // false/true here, true/false for the password. The length numbers and the character
            // string are the same.
            properties = new AcCommon.TextProperty(0, 32, false, true, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // パスワード
        protected override int GetTxtPropCamNetPassword(ref AcCommon.TextProperty properties)
        {
            // Password form of the camera user-name arguments: third argument true, fourth false.
            // The same pattern repeats for the FTP, SMTP AUTH and DDNS password fields.
            properties = new AcCommon.TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }

        // タイトル
        protected override int GetTxtPropCamGroupTitle(ref AcCommon.TextProperty properties)
        {
            // This string differs from the camera title string: it has no CR, and it adds a double
            // quote and an ampersand.
            properties = new AcCommon.TextProperty(1, 16, false, true, false, 0, "\t\n!\"$%&'<=>@[\\]^_`{|}~");
            return 0;
        }
        // プリセット
        protected override int GetTxtPropCamStepPreset1seq(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 0, 256, false, true, true, 2);
            return 0;
        }
        // プリセット表示名
        protected override int GetTxtPropCamStepPresetDis1seq(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 3, 1, 256, false, true, true, 2);
            return 0;
        }

        // アドレス
        protected override int GetTxtPropSrvNtpServerAddress(ref AcCommon.TextProperty properties)
        {
            // Same arguments as the camera IP address field.
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }

        // アドレス
        protected override int GetTxtPropSrvFtpServerAddress(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        // ユーザ名
        protected override int GetTxtPropSrvFtpUserName(ref AcCommon.TextProperty properties)
        {
            // The FTP user name differs from the camera user name only in its fourth argument,
            // which is false here and true there. The SMTP AUTH and DDNS user names use the same
            // arguments as this one.
            properties = new AcCommon.TextProperty(0, 32, false, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // パスワード
        protected override int GetTxtPropSrvFtpPassword(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // 保存フォルダ
        protected override int GetTxtPropSrvFtpIntSrvDir(ref AcCommon.TextProperty properties)
        {
            // The save-folder string is narrower than the user-name string. It leaves out '*',
            // ':', '<', '>', '?', '|' and '~'. The interval and alarm folder fields share this
            // exact string.
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "!#$%'()+,-./;=@[\\]^_`{}");
            return 0;
        }
        // Interval settings
        protected override int GetTxtPropSrvFtpIntervalNum(ref AcCommon.TextProperty properties)
        {
            // This has the same shape as the port fields, but the second and fourth numeric
            // arguments are 4 and 1440 instead of 5 and 65535.
            properties = new AcCommon.TextProperty(1, 4, 1, 1440, false, true, true, 2);
            return 0;
        }
        // 保存フォルダ
        protected override int GetTxtPropSrvFtpAlmSrvDir(ref AcCommon.TextProperty properties)
        {
            // Same arguments as the interval save folder (GetTxtPropSrvFtpIntSrvDir).
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "!#$%'()+,-./;=@[\\]^_`{}");
            return 0;
        }
        // ポート番号
        protected override int GetTxtPropSrvMailSmtpPortNum(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        // アドレス
        protected override int GetTxtPropSrvMailSmtpSrvAdr(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        // アドレス
        protected override int GetTxtPropSrvMailPopSrvAdr(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        // SMTP AUTH ユーザ名
        protected override int GetTxtPropSrvMailAuthUserName(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 32, false, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // SMTP AUTH パスワード
        protected override int GetTxtPropSrvMailAuthPassword(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // アドレス
        protected override int GetTxtPropSrvMailToAddress(ref AcCommon.TextProperty properties)
        {
            // The mail destination and sender address fields both pass "-.@_". The sender field
            // uses 1 and 127 as its first two arguments where this one has 0 and 255.
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.@_");
            return 0;
        }
        // From アドレス
        protected override int GetTxtPropSrvMailFromAddress(ref AcCommon.TextProperty properties)
        {
            // The only address-style field here whose second argument is 127. Its first argument
            // of 1 matches the DNS and DDNS host-name fields rather than the other address fields.
            properties = new AcCommon.TextProperty(1, 127, false, true, true, 3, "-.@_");
            return 0;
        }

        // アドレス
        protected override int GetTxtPropSrvProxySrvAddress(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }
        // ポート番号
        protected override int GetTxtPropSrvProxyPort(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        /// <summary>
        /// The proxy exception list has its own settings: second argument 128 and the string "*.;".
        /// None of the other address fields share either value.
        /// </summary>
        protected override int GetTxtPropSrvProxyExceptAdr(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 128, false, true, true, 3, "*.;");
            return 0;
        }

        // HTTP
        protected override int GetTxtPropNetHttpProt(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        // FTP
        protected override int GetTxtPropNetFtpProt(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }

        // IP ADDRESS
        protected override int GetTxtPropNetIpv4CamIpAdr(ref AcCommon.TextProperty properties)
        {
            // All nine IPv4 octet fields share (1, 3, 0, 255, false, true, true, 2). These are the
            // camera, PC and maintenance IP, mask and gateway fields, and the two DNS server
            // fields below use the same values. Only the host-access IP fields near the end of
            // this region change them.
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // SUBNET MASK
        protected override int GetTxtPropNetIpv4CamMask(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // DEFAULT GATAWAY
        protected override int GetTxtPropNetIpv4CamGateway(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // IP ADDRESS
        protected override int GetTxtPropNetIpv4PcIpAdr(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // SUBNET MASK
        protected override int GetTxtPropNetIpv4PcMask(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // DEFAULT GATAWAY
        protected override int GetTxtPropNetIpv4PcGateway(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // IP ADDRESS
        protected override int GetTxtPropNetIpv4MntIpAdr(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // SUBNET MASK
        protected override int GetTxtPropNetIpv4MntMask(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // DEFAULT GATAWAY
        protected override int GetTxtPropNetIpv4MntGateway(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }

        // プライマリサーバ
        protected override int GetTxtPropNetDnsPrimary(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // セカンダリサーバ
        protected override int GetTxtPropNetDnsSecondary(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // ドメイン名
        protected override int GetTxtPropNetDnsDomainName(ref AcCommon.TextProperty properties)
        {
            // The domain name uses the address-field arguments except that the first is 1 instead
            // of 0.
            properties = new AcCommon.TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }

        // ポート番号
        protected override int GetTxtPropNetPortNumCam(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }

        // ユーザ名
        protected override int GetTxtPropNetDdnsUserName(ref AcCommon.TextProperty properties)
        {
            // Same arguments as the FTP and SMTP AUTH user names.
            properties = new AcCommon.TextProperty(0, 32, false, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // パスワード
        protected override int GetTxtPropNetDdnsPassword(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 32, true, false, true, 3, "!#$%'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // ホスト名
        protected override int GetTxtPropNetDdnsHostName(ref AcCommon.TextProperty properties)
        {
            // Same arguments as the domain name; GetTxtPropNetDdnsUpdateHostName repeats them too.
            properties = new AcCommon.TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }
        
        // コミュニティ名
        protected override int GetTxtPropNetSnmpCommunity(ref AcCommon.TextProperty properties)
        {
            // The four SNMP fields use a string that, unlike the user-name string, includes '&'.
            // The community name differs from contact, system and location only in its second
            // argument, which is 32 instead of 255.
            properties = new AcCommon.TextProperty(0, 32, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // コンタクト名
        protected override int GetTxtPropNetSnmpContact(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // システム名
        protected override int GetTxtPropNetSnmpSystemName(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }
        // ロケーション名
        protected override int GetTxtPropNetSnmpLocation(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "!#$%&'()*+,-./:;<=>?@[\\]^_`{|}~");
            return 0;
        }

        // ポートNo
        protected override int GetTxtPropNetPanpPort(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 5, 1, 65535, false, true, true, 2);
            return 0;
        }
        // IPアドレス／ホストアドレス
        protected override int GetTxtPropNetPanpAddress(ref AcCommon.TextProperty properties)
        {
            // Same arguments as the other address fields.
            properties = new AcCommon.TextProperty(0, 255, false, true, true, 3, "-.");
            return 0;
        }

        // ユーザ名
        protected override int GetTxtPropUsrAdminName(ref AcCommon.TextProperty properties)
        {
            // Admin name and user name are identical six-argument calls. Both passwords use (5, 8)
            // with the third argument true and the fourth false.
            properties = new AcCommon.TextProperty(5, 14, false, false, true, 3);
            return 0;
        }
        // パスワード
        protected override int GetTxtPropUsrAdminPassword(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(5, 8, true, false, true, 3);
            return 0;
        }

        // ユーザ名
        protected override int GetTxtPropUsrUserName(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(5, 14, false, false, true, 3);
            return 0;
        }
        // パスワード
        protected override int GetTxtPropUsrUserPassword(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(5, 8, true, false, true, 3);
            return 0;
        }

        // IP ADDRESS
        protected override int GetTxtPropUsrHostIpAdr(ref AcCommon.TextProperty properties)
        {
            // The whole host IP field adds the ninth argument "*". The first-octet variant leaves
            // it out. The fourth-octet variant adds "*" and also raises the third argument from 0
            // to 1.
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2, "*");
            return 0;
        }
        // IP ADDRESS
        protected override int GetTxtPropUsrHostIpAdr1Oct(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 3, 0, 255, false, true, true, 2);
            return 0;
        }
        // IP ADDRESS
        protected override int GetTxtPropUsrHostIpAdr4Oct(ref AcCommon.TextProperty properties)
        {
            // This differs from the first-octet variant in two places: the third argument is 1,
            // and "*" is passed as an extra argument.
            properties = new AcCommon.TextProperty(1, 3, 1, 255, false, true, true, 2, "*");
            return 0;
        }
        // ホスト名
        protected override int GetTxtPropNetDdnsUpdateHostName(ref AcCommon.TextProperty properties)
        {
            properties = new AcCommon.TextProperty(1, 255, false, true, true, 3, "-.");
            return 0;
        }
        #endregion
        //--------------------------------------------------------------------
        #region    ---  テーブルサイズ参照
        //--------------------------------------------------------------------
        // サマータイムテーブル
        protected override int GetLenSysDateSummerTimeTbl(ref int value)
        {
            // These table sizes come straight from the length of the backing array, so they follow
            // any change to its size. The "Disp" getters return fixed numbers, such as 10 here,
            // that are not derived from any array.
            value = m_sysSummerTimes.Length;
            return 0;
        }
        // サマータイムテーブル（表示）
        protected override int GetLenSysDateSummerTimeTblDisp(ref int value)
        {
            // Fixed at 10 whatever the length of m_sysSummerTimes is.
            value = 10;
            return 0;
        }

        // アラーム録画カメラ
        protected override int GetLenEmeCamRecTbl(ref int value)
        {
            // The size of the alarm recording camera table comes from m_emeRecCam. Its empty test
            // further down checks NetworkCameras instead, using the same index.
            value = m_emeRecCam.Length;
            return 0;
        }

        // 発信端子１
        protected override int GetLenEveTermTrmTbl(ref int value)
        {
            value = m_eveTrmAlm.Length;
            return 0;
        }
        // アラームポート
        protected override int GetLenEveSiteCamTbl(ref int value)
        {
            value = m_eveSiteAlm.Length;
            return 0;
        }
        // コマンド
        protected override int GetLenEveCmdCamTbl(ref int value)
        {
            value = m_eveCmdAlm.Length;
            return 0;
        }

        // スケジュール
        protected override int GetLenSchTimeDateTbl(ref int value)
        {
            // m_schTimeTable is a two-dimensional array. This returns dimension 0, the index used
            // as the first subscript in IsEmptySchTimePeriodTblDisp and EraseSchTimePeriodTblDisp.
            // GetLenSchTimePeriodTbl returns dimension 1, the index2 subscript.
            value = m_schTimeTable.GetLength(0);
            return 0;
        }
        // 時間帯：曜日（表示）
        protected override int GetLenSchTimeDateTblDisp(ref int value)
        {
            // A fixed 9, separate from the real dimension-0 size returned just above.
            value = 9;
            return 0;
        }
        // 時間帯
        protected override int GetLenSchTimePeriodTbl(ref int value)
        {
            // Dimension 1 of m_schTimeTable, which bounds index2 in the period empty-test and
            // erase methods.
            value = m_schTimeTable.GetLength(1);
            return 0;
        }
        // 時間帯（表示）
        protected override int GetLenSchTimePeriodTblDisp(ref int value)
        {
            // A fixed 6, separate from the real dimension-1 size above.
            value = 6;
            return 0;
        }

        // スケジュール：番組
        protected override int GetLenSchProgramTbl(ref int value)
        {
            // Dimension 0 of the two-dimensional m_schRecCam, the first subscript in
            // EraseSchCamTbl. GetLenSchCamTbl gives dimension 1, the second subscript.
            value = m_schRecCam.GetLength(0);
            return 0;
        }
        // 曜日（表示）
        protected override int GetLenSchProgramTblDisp(ref int value)
        {
            // A fixed 8, not read from m_schRecCam.
            value = 8;
            return 0;
        }
        // カメラ
        protected override int GetLenSchCamTbl(ref int value)
        {
            // Dimension 1 of m_schRecCam. IsEmptySchCamTbl passes this column index straight to
            // the camera-list test, so it must also be a valid index into NetworkCameras.
            value = m_schRecCam.GetLength(1);
            return 0;
        }

        // スペシャルデイ
        protected override int GetLenSchSpecialTbl(ref int value)
        {
            value = m_schSpDay.Length;
            return 0;
        }

        // カメラ一覧
        protected override int GetLenCamNetworkTbl(ref int value)
        {
            // This reads NetworkCameras rather than an m_ field. The alarm recording camera test
            // and the schedule camera test both index this array, so their indexes must stay below
            // this length.
            value = NetworkCameras.Length;
            return 0;
        }
        // グループ一覧
        protected override int GetLenCamGroupTbl(ref int value)
        {
            value = m_camGroupTitle.Length;
            return 0;
        }
        // グループ一覧（表示）
        protected override int GetLenCamGroupTblDisp(ref int value)
        {
            // A fixed 8, independent of the length of m_camGroupTitle.
            value = 8;
            return 0;
        }

        // 1画面シーケンス
        protected override int GetLenCamStep1seqTbl(ref int value)
        {
            value = m_cam1Sequence.Length;
            return 0;
        }
        // 4画面シーケンス
        protected override int GetLenCamStep4seqTbl(ref int value)
        {
            value = m_cam4Sequence.Length;
            return 0;
        }

        // FTP自動保存カメラ
        protected override int GetLenSrvFtpIntCamTbl(ref int value)
        {
            value = m_srvFtpIntCam.Length;
            return 0;
        }
        // 送信先アドレス
        protected override int GetLenSrvMailToAdrTbl(ref int value)
        {
            value = m_srvMailToAddress.Length;
            return 0;
        }

        // NAT ポートフォワーディング機能
        protected override int GetLenNetPortFwCamTbl(ref int value)
        {
            value = m_netPortFw.Length;
            return 0;
        }
        // IPアドレス／ホストアドレス
        protected override int GetLenNetPanpAddressTbl(ref int value)
        {
            value = m_netPanpAddress.Length;
            return 0;
        }

        // 回線管理者一覧
        protected override int GetLenUsrAdminTbl(ref int value)
        {
            // Fixed at 1 because the admin data is a single object, m_athAdmin, not an array. The
            // next getter reads its PartitionCam directly, with no element index.
            value = 1;
            return 0;
        }
        protected override int GetLenUsrAdminCamTbl(ref int value)
        {
            value = m_athAdmin.PartitionCam.Length;
            return 0;
        }
        // ユーザ機能設定一覧
        protected override int GetLenUsrUserTbl(ref int value)
        {
            value = m_athUser.Length;
            return 0;
        }
        protected override int GetLenUsrUserCamTbl(ref int value)
        {
            // This reads the camera count from element 0 only, so it treats every user as having
            // the same PartitionCam length. If m_athUser were empty, the [0] access would throw
            // IndexOutOfRangeException.
            value = m_athUser[0].PartitionCam.Length;
            return 0;
        }
        // ホスト機能設定一覧
        protected override int GetLenUsrHostTbl(ref int value)
        {
            value = m_athHost.Length;
            return 0;
        }
        protected override int GetLenUsrHostCamTbl(ref int value)
        {
            // Same pattern as the user table: the count comes from the first host. An empty
            // m_athHost would throw IndexOutOfRangeException here.
            value = m_athHost[0].PartitionCam.Length;
            return 0;
        }
        // 利用権限一覧
        protected override int GetLenUsrLevelTbl(ref int value)
        {
            value = m_athLevel.Length;
            return 0;
        }
        #endregion
        //--------------------------------------------------------------------
        #region    ---  エンプティ判定
        //--------------------------------------------------------------------
        // サマータイムテーブル（表示）
        protected override int IsEmptySysDateSummerTimeTblDisp(int index, ref bool empty)
        {
            // A row counts as empty only when all four of these SummerIn fields are 99. TimeMinute
            // and all of SummerOut are not checked. For example, TimeYear 99 with TimeMonth 3 is
            // not empty. EraseSysDateSummerTimeTblDisp writes 99 to all of these fields, so an
            // erased row always tests empty.
            if ((99 == m_sysSummerTimes[index].SummerIn.TimeYear)
            &&  (99 == m_sysSummerTimes[index].SummerIn.TimeMonth)
            &&  (99 == m_sysSummerTimes[index].SummerIn.TimeDay)
            &&  (99 == m_sysSummerTimes[index].SummerIn.TimeHour)) {
                empty = true;

            } else {
                empty = false;
            }
            return 0;
        }

        // アラーム録画カメラ
        protected override int IsEmptyEmeCamRecTbl(int index, ref bool empty)
        {
            // The result comes from the network camera list at the same index, not from
            // m_emeRecCam. The 0 returned by the delegated call is discarded, and this method
            // returns its own 0.
            IsEmptyCamNetworkTbl(index, ref empty);
            return 0;
        }

        // 発信端子
        protected override int IsEmptyEveTermTrmTbl(int index, ref bool empty)
        {
            // RecChannel 0 is the empty marker. EraseEveTermTrmTbl sets it to 0, so an erased
            // entry tests empty. The site and command tables below follow the same rule.
            empty = (0 == m_eveTrmAlm[index].RecChannel);
            return 0;
        }
        // アラームポート
        protected override int IsEmptyEveSiteCamTbl(int index, ref bool empty)
        {
            empty = (0 == m_eveSiteAlm[index].RecChannel);
            return 0;
        }
        // コマンド
        protected override int IsEmptyEveCmdCamTbl(int index, ref bool empty)
        {
            empty = (0 == m_eveCmdAlm[index].RecChannel);
            return 0;
        }

        // 時間帯
        protected override int IsEmptySchTimePeriodTblDisp(int index, int index2, ref bool empty)
        {
            // Like the summer-time test, a period is empty only when all four start and stop
            // fields are 99. The mode and send flags are not consulted. EraseSchTimePeriodTblDisp
            // sets all four to 99.
            if ((99 == m_schTimeTable[index,index2].StartHour)
            &&  (99 == m_schTimeTable[index,index2].StartMin)
            &&  (99 == m_schTimeTable[index,index2].StopHour)
            &&  (99 == m_schTimeTable[index,index2].StopMin)) {
                empty = true;

            } else {
                empty = false;
            }
            return 0;
        }

        // スケジュール：番組
        protected override int IsEmptySchCamTbl(int index, int index2, ref bool empty)
        {
            // Only index2, the camera column, is used, and index is ignored. A column therefore
            // reads as empty for every program row whenever that network camera entry is empty.
            IsEmptyCamNetworkTbl(index2, ref empty);
            return 0;
        }

        // スペシャルデイ
        protected override int IsEmptySchSpecialTbl(int index, ref bool empty)
        {
            // This runs the opposite way to the summer-time and period tests. A row is non-empty
            // only when both Month and Day differ from 99, so one 99 is enough to count as empty.
            // For example, Month 5 with Day 99 is empty. Date is not checked.
            if ((99 != m_schSpDay[index].Month)
            &&  (99 != m_schSpDay[index].Day)) {
                empty = false;
            } else {
                empty = true;
            }
            return 0;
        }

        // カメラ一覧
        protected override int IsEmptyCamNetworkTbl(int index, ref bool empty)
        {
            bool addressEmpty = true;

            // The camera counts as configured only when CamModel is non-zero and Address is
            // neither null nor "". Because && short-circuits, Address is examined only when
            // CamModel is non-zero. So CamModel 0 with a filled-in address still counts as empty.
            if ((0 != NetworkCameras[index].CamModel)
            &&  (false == (addressEmpty = string.IsNullOrEmpty(NetworkCameras[index].Address)))) {
                empty = false;
            } else {
                empty = true;
            }
            return 0;
        }
        // 1画面シーケンス
        protected override int IsEmptyCamStep1seqTbl(int index, ref bool empty)
        {
            // CamChannel 0 is the empty marker for both sequence tables. Their erase methods write
            // exactly that value.
            empty = (0 == m_cam1Sequence[index].CamChannel);
            return 0;
        }
        // 4画面シーケンス
        protected override int IsEmptyCamStep4seqTbl(int index, ref bool empty)
        {
            empty = (0 == m_cam4Sequence[index].CamChannel);
            return 0;
        }

        // 送信先アドレス
        protected override int IsEmptySrvMailToAdrTbl(int index, ref bool empty)
        {
            // A null address and an empty string both count as empty. Erase writes string.Empty.
            empty = string.IsNullOrEmpty(m_srvMailToAddress[index].MailAddress);
            return 0;
        }

        // NAT ポートフォワーディング機能
        protected override int IsEmptyNetPortFwCamTbl(int index, ref bool empty)
        {
            // A value of 0 marks an empty port-forwarding entry. EraseNetPortFwCamTbl writes 0.
            empty = (0 == m_netPortFw[index]);
            return 0;
        }
        // IPアドレス／ホストアドレス
        protected override int IsEmptyNetPanpAddressTbl(int index, ref bool empty)
        {
            // Null or "" counts as empty, matching the string.Empty written by
            // EraseNetPanpAddressTbl.
            empty = string.IsNullOrEmpty(m_netPanpAddress[index]);
            return 0;
        }

        // ユーザ機能設定一覧
        protected override int IsEmptyUsrUserTbl(int index, ref bool empty)
        {
            // Regist 0 alone decides emptiness. Name and password are not checked, so a cleared
            // name with Regist 1 still counts as registered.
            empty = (0 == m_athUser[index].Regist);
            return 0;
        }
        // ホスト機能設定一覧
        protected override int IsEmptyUsrHostTbl(int index, ref bool empty)
        {
            // Same rule as the user table: only Regist is checked.
            empty = (0 == m_athHost[index].Regist);
            return 0;
        }
        #endregion
        //--------------------------------------------------------------------
        //--------------------------------------------------------------------
        #region    ---  エンプティ消去
        //--------------------------------------------------------------------
        // サマータイムテーブル（表示）
        protected override int EraseSysDateSummerTimeTblDisp(int index)
        {
            // All five SummerIn and five SummerOut fields are set to 99. This covers more than the
            // four SummerIn fields the empty test reads, so the erased row is empty by that test.
            m_sysSummerTimes[index].SummerIn.TimeYear  = 99;
            m_sysSummerTimes[index].SummerIn.TimeMonth = 99;
            m_sysSummerTimes[index].SummerIn.TimeDay   = 99;
            m_sysSummerTimes[index].SummerIn.TimeHour  = 99;
            m_sysSummerTimes[index].SummerIn.TimeMinute   = 99;

            m_sysSummerTimes[index].SummerOut.TimeYear  = 99;
            m_sysSummerTimes[index].SummerOut.TimeMonth = 99;
            m_sysSummerTimes[index].SummerOut.TimeDay   = 99;
            m_sysSummerTimes[index].SummerOut.TimeHour  = 99;
            m_sysSummerTimes[index].SummerOut.TimeMinute   = 99;
            return 0;
        }

        // アラーム録画カメラ
        protected override int EraseEmeCamRecTbl(int index)
        {
            // Only rate and audio values are zeroed here. The empty test for this table reads
            // NetworkCameras, so this erase does not change what IsEmptyEmeCamRecTbl reports.
            m_emeRecCam[index].RecRate    = 0;
            m_emeRecCam[index].Audio      = 0;
            m_emeRecCam[index].SDMemRate  = 0;
            return 0;
        }
 
        // 発信端子
        protected override int EraseEveTermTrmTbl(int index)
        {
            // Clearing RecChannel is what makes IsEmptyEveTermTrmTbl report the entry as empty.
            // OutTrm is reset as well.
            m_eveTrmAlm[index].RecChannel = 0;
            m_eveTrmAlm[index].OutTrm     = 0;
            return 0;
        }
        // アラームポート
        protected override int EraseEveSiteCamTbl(int index)
        {
            m_eveSiteAlm[index].RecChannel = 0;
            m_eveSiteAlm[index].OutTrm     = 0;
            return 0;
        }
        // コマンド
        protected override int EraseEveCmdCamTbl(int index)
        {
            m_eveCmdAlm[index].RecChannel = 0;
            m_eveCmdAlm[index].OutTrm     = 0;
            return 0;
        }

        // 時間帯
        protected override int EraseSchTimePeriodTblDisp(int index, int index2)
        {
            // The four time fields go to 99, the value the period empty test looks for. The seven
            // mode and send flags are reset to 0.
            m_schTimeTable[index,index2].StartHour = 99;
            m_schTimeTable[index,index2].StartMin  = 99;
            m_schTimeTable[index,index2].StopHour  = 99;
            m_schTimeTable[index,index2].StopMin   = 99;
            m_schTimeTable[index,index2].ScheduleMode = 0;
            m_schTimeTable[index,index2].EventMode    = 0;
            m_schTimeTable[index,index2].FtpIntSend   = 0;
            m_schTimeTable[index,index2].FtpAlmSend   = 0;
            m_schTimeTable[index,index2].AlmPopup     = 0;
            m_schTimeTable[index,index2].PANPSend     = 0;
            m_schTimeTable[index,index2].AlmMail     = 0;
            return 0;
        }

        // スケジュール：番組
        protected override int EraseSchCamTbl(int index, int index2)
        {
            // Most values go to 0, but EventPreTime and EventPostTime are reset to 10 and 12. As
            // with the alarm camera table, the empty test here reads NetworkCameras, so this erase
            // does not change that result.
            m_schRecCam[index, index2].LiveRate    = 0;
            m_schRecCam[index, index2].LiveAudio   = 0;
            m_schRecCam[index, index2].ManualRate  = 0;
            m_schRecCam[index, index2].ScheduleRate = 0;
            m_schRecCam[index, index2].EventPreRate = 0;
            // A non-zero reset value, unlike the rates around it.
            m_schRecCam[index, index2].EventPreTime = 10;
            m_schRecCam[index, index2].EventPostRate = 0;
            // Also non-zero on reset, and different from EventPreTime's 10.
            m_schRecCam[index, index2].EventPostTime = 12;
            m_schRecCam[index, index2].SDMemRate   = 0;
            m_schRecCam[index, index2].Audio       = 0;
            m_schRecCam[index, index2].SDRateH264  = 0;
            return 0;
        }

        // スペシャルデイ
        protected override int EraseSchSpecialTbl(int index)
        {
            // Month and Day at 99 make the entry empty. Date is also set to 99 even though the
            // empty test does not read it.
            m_schSpDay[index].Month = 99;
            m_schSpDay[index].Day   = 99;
            m_schSpDay[index].Date  = 99;
            return 0;
        }

        // カメラ一覧
        protected override int EraseCamNetworkTbl(int index)
        {

            // Setting CamModel to 0 is enough by itself to make IsEmptyCamNetworkTbl report empty.
            // The address is cleared as well.
            NetworkCameras[index].CamIFNo    = 0;
            NetworkCameras[index].CamModel   = 0;

            NetworkCameras[index].Address    = string.Empty;

            // Group and HTTP port go back to the values 1 and 80 instead of 0.
            NetworkCameras[index].GroupNo    = 1;

            NetworkCameras[index].HttpPort   = 80;

            // タイトルは一応初期値を代入
            if (string.IsNullOrEmpty(NetworkCameras[index].Title)) {
                // An existing title is kept. Only a null or empty title is replaced with the
                // one-based position as text, so index 0 gives "1" and index 7 gives "8".
                NetworkCameras[index].Title  = (index+1).ToString();
            }

            // User name and password are cleared to string.Empty, not null.
            NetworkCameras[index].UserName   = string.Empty;
            
            NetworkCameras[index].Password   = string.Empty;

            return 0;
        }

        // 1画面シーケンス
        protected override int EraseCamStep1seqTbl(int index)
        {
            m_cam1Sequence[index].CamChannel = 0;
            return 0;
        }
        // 4画面シーケンス
        protected override int EraseCamStep4seqTbl(int index)
        {
            m_cam4Sequence[index].CamChannel = 0;
            return 0;
        }

        // 送信先アドレス
        protected override int EraseSrvMailToAdrTbl(int index)
        {
            // string.Empty counts as empty in IsEmptySrvMailToAdrTbl.
            m_srvMailToAddress[index].MailAddress = string.Empty;
            return 0;
        }

        // NAT ポートフォワーディング機能
        protected override int EraseNetPortFwCamTbl(int index)
        {
            // 0 is the value IsEmptyNetPortFwCamTbl treats as empty.
            m_netPortFw[index] = 0;
            return 0;
        }
        // IPアドレス／ホストアドレス
        protected override int EraseNetPanpAddressTbl(int index)
        {
            // string.Empty satisfies the IsNullOrEmpty test in IsEmptyNetPanpAddressTbl.
            m_netPanpAddress[index] = string.Empty;
            return 0;
        }

        // ユーザ機能設定一覧
        protected override int EraseUsrUserTbl(int index)
        {
            // Regist 0 is what makes IsEmptyUsrUserTbl report empty. Level and Priority go to 0,
            // but StartMonitor goes to 1.
            m_athUser[index].Regist    = 0;
            m_athUser[index].UserName          = string.Empty;
            m_athUser[index].Password          = string.Empty;
            m_athUser[index].Level     = 0;
            m_athUser[index].Priority  = 0;
            m_athUser[index].StartMonitor = 1;
            // The loop walks this user's own PartitionCam array and sets Display and Ctrl to 1 for
            // every camera. An empty array leaves nothing to do.
            for (int cam=0; cam<m_athUser[index].PartitionCam.Length; cam++) {
                m_athUser[index].PartitionCam[cam].Display = 1;
                m_athUser[index].PartitionCam[cam].Ctrl    = 1;
            }
            return 0;
        }
        // ホスト機能設定一覧
        protected override int EraseUsrHostTbl(int index)
        {
            // This matches EraseUsrUserTbl, with HostAddress in place of name and password. Regist
            // 0 makes the row empty, and StartMonitor resets to 1.
            m_athHost[index].Regist    = 0;
            m_athHost[index].HostAddress       = string.Empty;
            m_athHost[index].Level     = 0;
            m_athHost[index].Priority  = 0;
            m_athHost[index].StartMonitor = 1;
            // Every camera entry for this host gets Display and Ctrl set to 1, as for users.
            for (int cam=0; cam<m_athHost[index].PartitionCam.Length; cam++) {
                m_athHost[index].PartitionCam[cam].Display = 1;
                m_athHost[index].PartitionCam[cam].Ctrl    = 1;
            }
            return 0;
        }
        #endregion
        //--------------------------------------------------------------------
    }
}

using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesNv3V10x : RecPropertiesNv2V21x
    {
        #region RECmdAlm プロパティ取得関数
        /// <summary>
        /// 取得関数（RECmdAlm/アラーム出力）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValRECmdAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            // The index is not range checked here; an index outside the array throws
            // IndexOutOfRangeException instead of returning a nonzero code, so callers must keep
            // it in range. Every indexed getter in this class behaves the same way.
            value = this.m_bNv3RECmdAlmAlmNoAlmOut[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（RECmdAlm/アラーム入力）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValRECmdAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = this.m_bNv3RECmdAlmAlmNoAlmIn[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（RECmdAlm/アラーム録画カメラNo/REC_ON_OFF）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValRECmdAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            // Both indexes address a two-dimensional array, so each must be within its own
            // dimension; a value that is valid for one dimension can still throw on the other.
            value = this.m_sNv3RECmdAlmAlmNoCam[index, index2].RecOnOff;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（RECmdAlm/アラーム録画カメラNo/プリセット機能）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValRECmdAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3RECmdAlmAlmNoCam[index, index2].Preset;

            // 取得成功
            return (0);
        }
        #endregion

        #region REFaceAlm プロパティ取得関数
        /// <summary>
        /// 取得関数（REFaceAlm/アラーム動作モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmAlmModeNv3(ref int value)
        {
            // Always returns 0; these getters have no failure path, so a nonzero result never
            // comes from this class.
            value = this.m_bNv3REFaceAlmAlmMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/統計モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmToukeiModeNv3(ref int value)
        {
            value = this.m_bNv3REFaceAlmToukeiMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/アラームログ記録）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmLogWriteNv3(ref int value)
        {
            value = this.m_bNv3REFaceAlmLog;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/アラーム出力）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmAlmNoAlmOutNv3(int index, ref int value)
        {
            value = this.m_bNv3REFaceAlmAlmNoAlmOut[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/アラーム入力）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmAlmNoAlmInNv3(int index, ref int value)
        {
            value = this.m_bNv3REFaceAlmAlmNoAlmIn[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/アラーム録画カメラNo/REC_ON_OFF）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmAlmNoCamRecNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3REFaceAlmAlmNoCam[index, index2].RecOnOff;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REFaceAlm/アラーム録画カメラNo/プリセット機能）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREFaceAlmAlmNoCamPresetNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3REFaceAlmAlmNoCam[index, index2].Preset;

            // 取得成功
            return (0);
        }
        #endregion

        #region REEvnt プロパティ取得関数
        /// <summary>
        /// 取得関数（REEvnt/Comm/通信画像録画モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREEvntCommRecModeNv3(ref int value)
        {
            // The stored value is widened to int unchanged; no mapping is applied.
            value = this.m_bNv3REEvtCommRecMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REEvnt/Comm/アラーム保持時間）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREEvntCommAlmHoldNv3(ref int value)
        {
            value = this.m_bNv3REEvtCommAlmHold;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（REEvnt/Comm/拠点間エラーポート）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValREEvntCommSiteAlmPortNv3(ref int value)
        {
            value = this.m_bNv3REEvtCommSiteAlmPort;

            // 取得成功
            return (0);
        }
        #endregion

        #region DISP プロパティ取得関数
        /// <summary>
        /// 取得関数（DISP/メインモニ/カメラ表示/時刻表示位置設定）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPMainMoniCamTimePosiNv3(ref int value)
        {
            value = this.m_bNv3CamTimePosi;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/メインモニ/カメラ表示/タイトル表示位置設定）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPMainMoniCamTitlePosiNv3(ref int value)
        {
            value = this.m_bNv3CamTitlePosi;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/メインモニ/カメラ表示/タイトル表示カメラ切替え表示）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPMainMoniCamTitleCamDispTitleNv3(int index, ref string value)
        {
            // The string is returned as held, so an unset entry reaches the caller unchanged,
            // possibly null, and callers must handle that.
            value = this.m_strNv3DispTitle[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/ライブ・モニタ表示/切替え設定/表示モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPLiveMoniModeNv3(ref int value)
        {
            value = this.m_bNv3DISPMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/ライブ・モニタ表示/切替え設定/表示時間）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPLiveMoniDurationNv3(ref int value)
        {
            value = this.m_bNv3DISPDuration;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/ライブ・モニタ表示/切替え設定/焦点一時表示）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPLiveMoniSecretViewNv3(ref bool value)
        {
            // Flags are turned into booleans by comparing with 0x01 only; every other stored
            // value, not just zero, yields false. The same rule holds for every bool getter in
            // this class.
            value = (0x01 == this.m_bNv3DISPSecretView);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/ライブ・モニタ表示/ライブシーケンス/モニタABCD設定）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPLiveMoniLiveSeqNv3(int index, ref int value)
        {
            value = this.m_bNv3DISPLiveSeq[index];

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/ディマー）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonDispDimNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPDispDim);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/モニタOFF）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonDispOffNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPDispOff);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/前面操作の解除ディマーOFF）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonEventDimClearNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPEventDimClear);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/エラー発生の解除ディマーOFF）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonErrorDimClearNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPErrorDimClear);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/音声保持）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonAudioHoldNv3(ref int value)
        {
            value = this.m_bNv3DISPAudioHold;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/自動消去）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonAutoHiddenNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPAutoHidden);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/高解像度）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonHighResolutionNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPHighResolution);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/拡大率（モニタ））
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonFitModeMoniNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPFitModeMoni);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/拡大率（ネット））
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonFitModeNetNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPFitModeNet);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/サブモニ01ハードウェア検出）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonSubDetectNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPSubDetect);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/サブモニ01ライブモード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonLiveOffNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPLiveOff);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/サブモニ01タイトル時刻表示）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonSubTitleOffNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3DISPSubTitleOff);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（DISP/共通設定/拡大表示時の画面分割）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValDISPCommonScreenSelNv3(int index, ref bool value)
        {
            // The index selects one split setting; each entry is true only when it holds exactly
            // 0x01.
            value = (0x01 == this.m_bNv3DISPScreenSel[index]);

            // 取得成功
            return (0);
        }
        #endregion

        #region NetWork プロパティ取得関数
        #region NwBase プロパティ取得関数
        /// <summary>
        /// 取得関数（NetWork/NwBase/回線速度）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseLineSpeedNv3(ref int value)
        {
            value = this.m_bNv3NSNBLineSpeed;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/ネットワーク制御）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseNetCtrlNv3(ref int value)
        {
            value = this.m_bNv3NSNBNetCtrl;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/FTP ALTERED flag）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseFTPAlterNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3NSNBFTPAlter);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/FTP PORT NO.）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseFtpPortNv3(ref int value)
        {
            // Port numbers are widened to int unchanged; no range check is made.
            value = this.m_wNv3NSNBFtpPort;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/HTTP2 PORT NO.）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseHttpPortNv3(ref int value)
        {
            value = this.m_wNv3NSNBHttpPort;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[4]）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr4IpAdrNv3(int index, ref byte[] value)
        {
            // Unlike the IPv6 getters, IPv4 values are held in another form and converted on each
            // call, so every call yields the array that ConvertIp.ToByteArray builds rather than
            // the held field.
            value = ConvertIp.ToByteArray(this.m_sNv3NSNBIPv4Add[index].IpAddress);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[4]/NETマスク）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr4NetMaskNv3(int index, ref byte[] value)
        {
            // The mask is converted the same way as the address, so the caller receives the array
            // built by ConvertIp.ToByteArray.
            value = ConvertIp.ToByteArray(this.m_sNv3NSNBIPv4Add[index].NetMask);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[4]/ゲートウェイアドレス）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr4GateWayNv3(int index, ref byte[] value)
        {
            // The gateway is converted the same way as the address and mask of the same index.
            value = ConvertIp.ToByteArray(this.m_sNv3NSNBIPv4Add[index].GateWay);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[4]/DHCPモード）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr4DhcpModeNv3(int index, ref bool value)
        {
            // Only exactly 0x01 counts as DHCP on; 0x00, 0x02 or 0xFF all give false, so a flag
            // stored with any other "on" value reads as off.
            value = (0x01 == this.m_sNv3NSNBIPv4Add[index].Dhcp);

            // 取得成功
            return (0);
        } 

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[6]/自動採取）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr6ModeNv3(ref bool value)
        {
            value = (0x01 == this.m_sNv3NSNBIPv6Add.AutoMode);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[6]/プレフィックス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr6PrefixLenNv3(ref int value)
        {
            value = this.m_sNv3NSNBIPv6Add.PrefixLen;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[6]/IPアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr6IpAdrNv3(ref byte[] value)
        {
            // The stored array itself is handed back, not a copy, so any change the caller makes
            // to these bytes also changes the held IPv6 address; clone it first if the caller
            // needs to edit it.
            value = this.m_sNv3NSNBIPv6Add.IpAddress;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NetWork/NwBase/IPアドレス[6]/ゲートウェイアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwBaseIpAdr6GateWayNv3(ref byte[] value)
        {
            // As with the IPv6 address, the caller gets a reference to the held gateway array, so
            // writes through it change the held setting.
            value = this.m_sNv3NSNBIPv6Add.GateWay;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwDNS プロパティ取得関数
        /// <summary>
        /// 取得関数（NwDNS/モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDNSModeNv3(ref int value)
        {
            value = this.m_bNv3NSNDDnsMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDNS/プライマリアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDNSPrimaryAdrNv3(ref string value)
        {
            // The address is returned as a string exactly as held; no parsing or validation
            // happens here.
            value = this.m_strNv3NSNDDnsPrimary;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDNS/セカンダリアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDNSSecondaryAdrNv3(ref string value)
        {
            value = this.m_strNv3NSNDDnsSecondary;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDNS/ドメイン名）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDNSDomainNameNv3(ref string value)
        {
            value = this.m_strNv3NSNDDomain;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwDDNS プロパティ取得関数
        /// <summary>
        /// 取得関数（NwDDNS/モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsModeNv3(ref int value)
        {
            value = this.m_bNv3NSNDdMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/TR069接続先/Enable/Disable）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsTr069EnableNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3NSNDdTr069Enable);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/ビューネット接続先/Enable/Disable）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsViewNetEnableNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3NSNDdViewNetEnable);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/アップデートサービス/Enable/Disable）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsUpdateEnableNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3NSNDdUpdateEnable);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/TR069接続先/サービスアクセスインターバル）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsTr069AccessIntervalNv3(ref int value)
        {
            value = this.m_wNv3NSNDdTr069AccessInterval;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/TR069接続先/サービス登録状況）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsTr069RegistStatusNv3(ref int value)
        {
            value = this.m_bNv3NSNDdTr069RegistStatus;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/TR069接続先/レコーダーURL）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsTr069RecorderURLNv3(ref string value)
        {
            value = this.m_strNv3NSNDdTr069RecorderURL;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/TR069接続先/サービスURL）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsTr069ServiceURLNv3(ref string value)
        {
            value = this.m_strNv3NSNDdTr069ServiceURL;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/ビューネット接続先/サービスアクセスインターバル）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsViewNetAccessIntervalNv3(ref int value)
        {
            value = this.m_wNv3NSNDdViewNetAccessInterval;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/ビューネット接続先/サービス登録状況）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsViewNetRegistStatusNv3(ref int value)
        {
            value = this.m_bNv3NSNDdViewNetRegistStatus;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/ビューネット接続先/レコーダーURL）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsViewNetRecorderURLNv3(ref string value)
        {
            value = this.m_strNv3NSNDdViewNetRecorderURL;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/ビューネット接続先/サービスURL）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsViewNetServiceURLNv3(ref string value)
        {
            value = this.m_strNv3NSNDdViewNetServiceURL;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/アップデートサービス/サービスアクセスインターバル）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsUpdateAccessIntervalNv3(ref int value)
        {
            value = this.m_wNv3NSNDdDdnsAccessInterval;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/アップデートサービス/サービス登録状況）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsUpdateRegistStatusNv3(ref int value)
        {
            value = this.m_bNv3NSNDdDdnsRegistStatus;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwDDNS/アップデートサービス/ホスト名）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwDdnsUpdateHostNameNv3(ref string value)
        {
            value = this.m_strNv3NSNDdDdnsHostName;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwMail プロパティ取得関数
        /// <summary>
        /// 取得関数（NwMail/SMTP ポート）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailSmtpPortNv3(ref int value)
        {
            value = this.m_wNv3NSNMSmtpPort;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/認証チェック）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailAuthCheckNv3(ref int value)
        {
            value = this.m_bNv3NSNMAuthCheck;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/SSL）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailSslNv3(ref int value)
        {
            value = this.m_bNv3NSNMSsl;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/SMTPサーバアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailSmtpSvrAdrNv3(ref string value)
        {
            value = this.m_strNv3NSNMSmtpSvrAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/POPサーバアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailPopSvrAdrNv3(ref string value)
        {
            value = this.m_strNv3NSNMPopSvrAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/ユーザ名）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailUserNameNv3(ref string value)
        {
            value = this.m_strNv3NSNMUserName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/パスワード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailPasswordNv3(ref string value)
        {
            // The password string is returned as held, without any conversion.
            value = this.m_strNv3NSNMPassword;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/FROM）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailFromMailAdrNv3(ref string value)
        {
            value = this.m_strNv3NSNMFromMailAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/TO/メールアドレス）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailToMailAdrMailAdrNv3(int index, ref string value)
        {
            value = this.m_sNv3NSNMDestMail[index].MailAddress;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/TO/エラー通知）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailToMailAdrErrorNv3(int index, ref int value)
        {
            value = this.m_sNv3NSNMDestMail[index].ErrorMail;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwMail/TO/アラーム通知）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwMailToMailAdrAlarmNv3(int index, ref int value)
        {
            value = this.m_sNv3NSNMDestMail[index].AlarmMail;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwPANP プロパティ取得関数
        /// <summary>
        /// 取得関数（NwPANP/PANP 通信禁止ポート）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwPanpPanpProtNv3(ref int value)
        {
            value = this.m_wNv3NSNPANPPanpProt;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwPANP/リトライ回数）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwPanpRetryCountNv3(ref int value)
        {
            value = this.m_bNv3NSNPANPRetryCount;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwPANP/PANP通信禁止アドレス/IPアドレス）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwPanpToPanpAdrPanpAdrNv3(int index, ref string value)
        {
            value = this.m_strNv3NSNPANPPanpAdr[index];

            // 取得成功
            return (0);
        }
        #endregion
        #region NwNTP プロパティ取得関数
        /// <summary>
        /// 取得関数（NwNTP/モード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwNtpModeNv3(ref bool value)
        {
            // NTP mode is true only for exactly 0x01.
            value = (0x01 == this.m_bNv3NSNTPMode);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/NTPサーバアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwNtpSvrAdrNv3(ref string value)
        {
            value = this.m_strNv3NSNTPSvrAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/NTPサーバアドレス2）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwNtpSvrAdr2Nv3(ref string value)
        {
            value = this.m_strNv3NSNTPSvrAdr2;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/SNMPコミュニティ）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwSnmpCommunityNv3(ref string value)
        {
            value = this.m_strNv3NSSNMPCommunity;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/SNMP CONTACT）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwSnmpContactNv3(ref string value)
        {
            value = this.m_strNv3NSSNMPContact;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/SNMP SYSTEM NAME）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwSnmpSystemNameNv3(ref string value)
        {
            value = this.m_strNv3NSSNMPSystemName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwNTP/SNMP LOCATION）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwSnmpLocationNv3(ref string value)
        {
            value = this.m_strNv3NSSNMPLocation;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwFTP プロパティ取得関数
        /// <summary>
        /// 取得関数（NwFTP/FTPサーバアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpFtpSvrAdrNv3(ref string value)
        {
            value = this.m_strNv3NSFTPFtpSvrAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/ユーザ名）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpUserNameNv3(ref string value)
        {
            value = this.m_strNv3NSFTPUserName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/パスワード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpPasswordNv3(ref string value)
        {
            // The password string is returned as held, the same as the mail password.
            value = this.m_strNv3NSFTPPassword;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/コントロールモード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpCtrlModeNv3(ref int value)
        {
            value = this.m_bNv3NSFTPCtrlMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/FTPアラーム送信/ディレクトリ名）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpFtpAlmSndSvrDirNameNv3(ref string value)
        {
            value = this.m_strNv3NSFTPSvrDirName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/FTPアラーム送信/アラーム）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpFtpAlmSndAlterNv3(ref int value)
        {
            value = this.m_bNv3NSFTPAlter;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/FTPアラーム送信/送信タイミング/アラーム発生前）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpFtpAlmSndSndTimePreSendNv3(ref int value)
        {
            value = this.m_bNv3NSFTPPreSend;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwFTP/FTPアラーム送信/送信タイミング/アラーム復帰後）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwFtpFtpAlmSndSndTimePostSendNv3(ref int value)
        {
            value = this.m_bNv3NSFTPPostSend;

            // 取得成功
            return (0);
        }
        #endregion
        #region NwProxy プロパティ取得関数
        /// <summary>
        /// 取得関数（NwProxy/プロクシ）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwProxyProxyNv3(ref int value)
        {
            value = this.m_bNv3NSPRXYProxy;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwProxy/プロクシポート番号）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwProxyProxyPortNv3(ref int value)
        {
            value = this.m_wNv3NSPRXYProxyPort;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwProxy/プロクシアドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwProxyProxyAdrNv3(ref string value)
        {
            value = this.m_strNv3NSPRXYProxyAdr;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（NwProxy/プロクシ除外アドレス）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValNWNwProxyProxyExceptAdrNv3(ref string value)
        {
            value = this.m_strNv3NSPRXYProxyExceptAdr;

            // 取得成功
            return (0);
        }
        #endregion
        #endregion

        #region USER プロパティ取得関数
        #region Usr/UsrBase プロパティ取得関数
        /// <summary>
        /// 取得関数（User/UsrBase/AutoLogin）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRUsrBaseAutoLoginNv3(ref bool value)
        {
            // Auto login is true only for exactly 0x01.
            value = (0x01 == this.m_bNv3USUBAutoLogin);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（User/UsrBase/EasyLogin）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRUsrBaseEasyLoginNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3USUBEasyLogin);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（User/UsrBase/Auto Logout）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRUsrBaseAutoLogoutNv3(ref int value)
        {
            value = this.m_bNv3USUBAutoLogout;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（User/UsrBase/N/WUser On_Off）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRUsrBaseNWUserNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3USUBNWUser);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（User/UsrBase/N/W Host On_Off）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRUsrBaseNWHostNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3USUBNWHost);

            // 取得成功
            return (0);
        }
        #endregion
        #region slsec プロパティ取得関数
        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/LiveCtrl）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelLiveCtrlNv3(int index, ref bool value)
        {
            // The index selects one setting level; each right of that level is read by its own
            // getter using the same index.
            value = (0x01 == this.m_sNv3USSLLevel[index].LiveCtrl);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/CamCtrl）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelCamCtrlNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].CamCtrl);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/PlaySrch）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelPlaySrchNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].PlaySrch);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/Copy）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelCopyNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].Copy);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/AlarmReset）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelAlarmResetNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].AlarmReset);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/ErrorReset）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelErrorResetNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].ErrorReset);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/SttngLevel/Setup）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRLevelSetupRWNv3(int index, ref bool value)
        {
            value = (0x01 == this.m_sNv3USSLLevel[index].Setup);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/CameraPratition/CamDisp）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRCamPratitionCamDispNv3(int index, int index2, ref bool value)
        {
            // The first index and the second index select one cell of the camera partition table;
            // the cell is true only when it holds exactly 0x01.
            value = (0x01 == this.m_bNv3USSLCamPratitionDisp[index, index2]);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddAdmin/AdminUserName）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddAdminUserNameNv3(int index, ref string value)
        {
            // Each entry of the admin table is read independently; the user name, password,
            // registration flag and level at the same index describe one entry.
            value = this.m_sNv3USSLAddAdmin[index].UserName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddAdmin/AdminPassword）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddAdminPasswordNv3(int index, ref string value)
        {
            value = this.m_sNv3USSLAddAdmin[index].Password;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddAdmin/Reg）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddAdminRegNv3(int index, ref bool value)
        {
            // Registration reads as true only for exactly 0x01, so an entry with any other value
            // counts as unregistered.
            value = (0x01 == this.m_sNv3USSLAddAdmin[index].Regist);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddAdmin/Level）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddAdminLevelNv3(int index, ref int value)
        {
            value = this.m_sNv3USSLAddAdmin[index].Level;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddAdmin/StartMonitor）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddAdminStartMoniNv3(int index, ref int value)
        {
            value = this.m_sNv3USSLAddAdmin[index].StartMonitor;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddUser/UserName）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddUserUserNameNv3(int index, ref string value)
        {
            value = this.m_sNv3USSLAddUser[index].UserName;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddUser/Password）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddUserPasswordNv3(int index, ref string value)
        {
            value = this.m_sNv3USSLAddUser[index].Password;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddUser/Reg）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddUserRegNv3(int index, ref bool value)
        {
            // Only 0x01 marks the user entry as registered; all other values read as false.
            value = (0x01 == this.m_sNv3USSLAddUser[index].Regist);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddUser/Level）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddUserLevelNv3(int index, ref int value)
        {
            value = this.m_sNv3USSLAddUser[index].Level;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddUser/StartMonitor）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddUserStartMoniNv3(int index, ref int value)
        {
            value = this.m_sNv3USSLAddUser[index].StartMonitor;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/PsdUser/UserName）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRPsdUserUserNameNv3(ref string value)
        {
            value = this.m_strNv3USSLPsdUser;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AutoLoginUser/UserName）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAutoLoginUserUserNameNv3(ref string value)
        {
            value = this.m_strNv3USSLAutoLoginUser;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddHost/HostAddress）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddHostHostAdrNv3(int index, ref string value)
        {
            value = this.m_sNvNv3USSLHost[index].HostAddress;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddHost/Reg）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddHostRegNv3(int index, ref bool value)
        {
            // Only 0x01 marks the host entry as registered; all other values read as false.
            value = (0x01 == this.m_sNvNv3USSLHost[index].Regist);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddHost/Level）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddHostLevelNv3(int index, ref int value)
        {
            value = this.m_sNvNv3USSLHost[index].Level;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（Usr/slsec/AddHost/StartMonitor）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValUSRAddHostStartMoniNv3(int index, ref int value)
        {
            value = this.m_sNvNv3USSLHost[index].StartMonitor;

            // 取得成功
            return (0);
        }
        #endregion
        #endregion

        #region MAINT プロパティ取得関数
        /// <summary>
        /// 取得関数（MAINT/エラー発生時ブザー音）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTErrorBuzzerNv3(ref int value)
        {
            value = this.m_bNv3MNTErrorBuzzer;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/エラー発生時出力）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTErrorOutNv3(ref int value)
        {
            value = this.m_bNv3MNTErrorOut;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/ネットワークリンク確認インターバル/Value）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTNwLinkCheckNv3(ref int value)
        {
            value = this.m_bNv3MNTNwLinkCheck;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/HDD 使用時間警告開始）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTHourMeterWarnNv3(ref int value)
        {
            value = this.m_bNv3MNTHourMeterWarn;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/HDD 自動削除）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTHDDAutoDelNv3(ref int value)
        {
            value = this.m_bNv3MNTHDDAutoDel;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/メニューパスワード表示/ネット接続時自動入力）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTPasswordRequiredNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3MNTPasswordRequired);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/端末起動時　拠点間通信で録画器の時刻を合わせる）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTAutoSetTimeNv3(ref bool value)
        {
            value = (0x01 == this.m_bNv3MNTAutoSetTime);

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/通常）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskEndNormalNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskEndNormal;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/イベント）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskEndEventNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskEndEvent;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/DVD-R 長時間記録）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskEndDVDNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskEndDVD;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/SD カード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskEndSDNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskEndSD;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/自動復帰設定/通常）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskRestNormalNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskRestNormal;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/自動復帰設定/イベント）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskRestEventNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskRestEvent;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/自動復帰設定/DVD-R 長時間記録）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskRestDVDNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskRestDVD;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（MAINT/サーバ空き容量/自動復帰設定/SD カード）
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValMAINTDiskRestSDNv3(ref int value)
        {
            value = this.m_bNv3MNTDiskRestSD;

            // 取得成功
            return (0);
        }
        #endregion

        #region SCRC プロパティ取得関数
        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/開始時刻/時hh）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeStHourNv3(int index, int index2, ref int value)
        {
            // The start and stop hour and minute are read as separate fields; nothing here checks
            // that the start comes before the stop or that the values form a valid time.
            value = this.m_sNv3SCHTBLTtime[index, index2].StartHour;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/開始時刻/分mm）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeStMinNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].StartMin;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/終了時刻/時hh）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeEnHourNv3(int index, int index2, ref int value)
        {
            // The stop time is returned independently of the start time, so callers that need a
            // span must combine the two themselves.
            value = this.m_sNv3SCHTBLTtime[index, index2].StopHour;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/終了時刻/分mm）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeEnMinNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].StopMin;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/スケジュール録画モード）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeScheduleRecModeNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].ScheduleMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/イベントモード）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeEventModeNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].EventMode;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/FTPアラーム送信）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeFtpAlmSendNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].FtpAlmSend;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/PANP送信）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimePanpSendNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].PANPSend;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/アラーム時メール送信）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeAlmMailSendNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].AlmMail;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/アラームメッセージ）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeAlmMessageNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].AlmMsg;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/タイムテーブル/タイムシーケンス下位設定/ディスク保存）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCTtblTimeDiskSaveNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHTBLTtime[index, index2].DiskSave;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/RecRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveRateNv3(int index, int index2, ref int value)
        {
            // The live, manual, schedule and event-pre tables share the same field set (Rate,
            // CamRate, Audio, Resolve, Quality, PrePostTime) but are separate arrays, so the same
            // indexes read different tables.
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].Rate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/CamRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveCamRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].CamRate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/Audio）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveAudioNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].Audio;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/Resolve）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveResolveNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].Resolve;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/Quality）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveQualityNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].Quality;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/ライブ・スケジュール録画/設定値/時間）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamLiveTimeNv3(int index, int index2, ref int value)
        {
            // PrePostTime is returned as stored, with no unit conversion.
            value = this.m_sNv3SCHSCHRecCamLive[index, index2].PrePostTime;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/RecRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].Rate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/CamRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecCamRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].CamRate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/Audio）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecAudioNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].Audio;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/Resolve）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecResolveNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].Resolve;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/Quality）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecQualityNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].Quality;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/マニュアル録画/設定値/時間）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamManualRecTimeNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamManual[index, index2].PrePostTime;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/RecRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].Rate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/CamRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecCamRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].CamRate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/Audio）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecAudioNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].Audio;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/Resolve）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecResolveNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].Resolve;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/Quality）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecQualityNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].Quality;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/スケジュール録画/設定値/時間）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamSchRecTimeNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamSchedule[index, index2].PrePostTime;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/イベント/プリ録画/設定値/RecRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamEvntPreRecRateNv3(int index, int index2, ref int value)
        {
            // This reads the event pre-recording table, distinct from the schedule table with the
            // same field names.
            value = this.m_sNv3SCHSCHRecCamEvtPre[index, index2].Rate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/イベント/プリ録画/設定値/CamRate）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamEvntPreRecCamRateNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamEvtPre[index, index2].CamRate;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/イベント/プリ録画/設定値/Audio）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamEvntPreRecAudioNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamEvtPre[index, index2].Audio;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/イベント/プリ録画/設定値/Resolve）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamEvntPreRecResolveNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamEvtPre[index, index2].Resolve;

            // 取得成功
            return (0);
        }

        /// <summary>
        /// 取得関数（SCRC/RecCam/イベント/プリ録画/設定値/Quality）
        /// </summary>
        /// <param name="index">所在index</param>
        /// <param name="index2">所在index2</param>
        /// <param name="value">設定値</param>
        /// <returns>0:成功 0以外:失敗</returns>
        protected virtual int GetValSCRCRCamEvntPreRecQualityNv3(int index, int index2, ref int value)
        {
            value = this.m_sNv3SCHSCHRecCamEvtPre[index, index2].Quality;

            // 取得成功
            return (0);
        }
        #endregion
    }
}

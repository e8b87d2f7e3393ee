/*
 * Builds the communication settings tabs, then removes some of them according to the product
 * lineup and to configuration values read from ConstantManager. The mail tab stays only on a
 * non-290 lineup where ExDevice is nonzero, FaceMatching is among the options and
 * FaceAlarmSendMail equals 1. The alarm tab is removed only on the 290 lineup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts
{
    /// <summary>
    /// CommunicationSettingPart.xaml の相互作用ロジック
    /// </summary>
    public partial class CommunicationSettingPart : Grid
    {
        public CommunicationSettingPart()
        {
            // Tab and its items exist only after InitializeComponent, so every removal below must
            // follow it.
            InitializeComponent();
            // 290Hxの場合
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup == Lorvolin.Bus.Asx.FW.Common.ConstantManager.LineupValue.ASM290)
            {
                // メール、比較アーム通信を非表示にする。
                Tab.Items.Remove( AlarmSettingTabItem );
                Tab.Items.Remove( MailSettingTabItem );
            }
            else
            {
                if (0 == Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("ExDevice"))
                {
                    //PJ設定がメールの排他を持たない場合、メール項目を外す。
                    Tab.Items.Remove( MailSettingTabItem );
                }
                // 画像比較オプションを含んでいない、または対象オプションがふらない場合
                else if ( !ConstantManager.OptionList.Contains( OptionFunction.FaceMatching ) ||
                     1 != Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsInt("FaceAlarmSendMail") )
                {
                    // メール設定の非表示
                    Tab.Items.Remove( MailSettingTabItem );
                }
            }
        }
    }
}

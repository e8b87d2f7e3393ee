/*
 * Fills the per-camera combo boxes of the camera setting form from each camera's stored model and
 * the equipment capabilities, builds the fixed item arrays the combos bind to, validates the
 * entered rows before registration, and trims the camera tabs to the allowed count. Each Set
 * method takes one entry of the int-keyed control-group map and either binds a full selectable
 * list with the stored value preselected or binds a single placeholder item and disables the
 * combo. The load-monitoring setters are linked through the PcMor combo: the enable setter has to
 * run first, because the detail button and both learning-time setters read its Enabled state and
 * selected value. The learning-time setters also store the value list behind each displayed list
 * in per-key dictionaries, and CheckCameraInfo later indexes those lists by the combo's selected
 * index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Runtime.Remoting;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ情報設定フォームクラス
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        #region SetItemでのItemValue設定

        /// <summary>
        /// 御上設定値取得メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        /// <remarks>機種名が御上制御対応機種のもの、御上制御できるものは選択可、String型で設定</remarks>
        private void SetMikamiItem(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // Enables the Mikami combo only when four things hold: the live target is Matrix, the
            // equipment type reports SwivelControl as exactly "True", and either its
            // CapabilityInfo is exactly "False" or the capability check accepts the camera. Every
            // other path binds one item built from 0 and disables the combo.
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetMikamiItem()");

            // GetTarget must already be bound with a selection before this runs, because its
            // SelectedValue is unboxed straight to LiveType.
            if ((LiveType)cameraControlGroup.Value.GetTarget.SelectedValue == LiveType.Matrix)
            {
                Collection<MikamiType> mikamiTypes = new Collection<MikamiType>();
                // The equipment type is looked up by catalog name and version number. The string
                // == comparison is ordinal and case-sensitive, so only the exact text "True" turns
                // the feature on.
                if (EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("SwivelControl") == "True")
                {
                    // When the type reports CapabilityInfo as exactly "False", the swivel flag
                    // alone is enough. For any other value the capability check decides, and it is
                    // given DispCatalogName rather than CatalogName.
                    if (EquipmentManager.Instance.GetEquipmentType(cameraInfo.CatalogName, cameraInfo.VersionNo).GetInfo("CapabilityInfo") == "False" ||
                        CapabilityInfoCommon.CheckMikamiFunction(cameraInfo.DispCatalogName, cameraInfo.VersionNo))
                    {
                        mikamiTypes.Add(MikamiType.Available);
                        mikamiTypes.Add(MikamiType.Unavailable);
                        // Records whether the stored Mikami value matches either list item, so
                        // that a stored value outside the list falls back to Unavailable.
                        Boolean mikamiSettingCheck = false;
                        MikamiItem[] tempMikamiItems = new MikamiItem[mikamiTypes.Count];
                        for (int i = 0; i < mikamiTypes.Count; i++)
                        {
                            tempMikamiItems[i] = new MikamiItem((Int32)mikamiTypes[i]);
                            if (tempMikamiItems[i].ItemValue == cameraInfo.Mikami)
                            {
                                mikamiSettingCheck = true;
                            }
                        }

                        Int32 mikami;
                        // For example, a stored value equal to Available's item value keeps
                        // Available selected. A stored value matching neither item selects
                        // Unavailable.
                        if (mikamiSettingCheck)
                        {
                            mikami = cameraInfo.Mikami;
                        }
                        else
                        {
                            mikami = (Int32)MikamiType.Unavailable;
                        }
                        // DataSource is set before SelectedValue because a value can only be
                        // matched against items that are already bound.
                        cameraControlGroup.Value.Mikami.DataSource = tempMikamiItems;
                        cameraControlGroup.Value.Mikami.SelectedValue = mikami;
                        cameraControlGroup.Value.Mikami.Enabled = true;
                    }
                    else
                    {
                        // The swivel-capable type failed the capability check. A single
                        // placeholder item built from 0 is bound and its own ItemValue is
                        // selected, so the disabled combo still shows a valid selection.
                        MikamiItem[] tempMikamiItems = new MikamiItem[] { new MikamiItem(0) };
                        Int32 mikami = tempMikamiItems[0].ItemValue;
                        cameraControlGroup.Value.Mikami.DataSource = tempMikamiItems;
                        cameraControlGroup.Value.Mikami.SelectedValue = mikami;
                        cameraControlGroup.Value.Mikami.Enabled = false;
                    }
                }
                else
                {
                    // Equipment without swivel control gets the same disabled placeholder.
                    MikamiItem[] tempMikamiItems = new MikamiItem[] { new MikamiItem(0) };
                    Int32 mikami = tempMikamiItems[0].ItemValue;
                    cameraControlGroup.Value.Mikami.DataSource = tempMikamiItems;
                    cameraControlGroup.Value.Mikami.SelectedValue = mikami;
                    cameraControlGroup.Value.Mikami.Enabled = false;
                }
            }
            else
            {
                // Any live target other than Matrix also gets the disabled placeholder, so moving
                // the target away from Matrix resets this combo.
                MikamiItem[] tempMikamiItems = new MikamiItem[] { new MikamiItem(0) };
                Int32 mikami = tempMikamiItems[0].ItemValue;
                cameraControlGroup.Value.Mikami.DataSource = tempMikamiItems;
                cameraControlGroup.Value.Mikami.SelectedValue = mikami;
                cameraControlGroup.Value.Mikami.Enabled = false;
            }
        }

        /// <summary>
        /// リンケージCH設定値取得メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        /// <remarks>++マイクと紐づいているカメラならマイクのチャンネルが設定される</remarks>
        private void SetLinkageCh(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // Looks the camera's channel id up in _dicMicChannelCh. When a non-zero channel is
            // found, it shows the text of lblTab1ColumnCh, a space and the number; for channel 3
            // that is the label text followed by " 3".
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetLinkageCh()");

            Int32 linkageCh;
            // A missing entry or a channel of 0 leaves LinkageCamera's text as it was, so any text
            // set earlier for this row stays.
            if (_dicMicChannelCh.TryGetValue(cameraInfo.ChannelId, out linkageCh) &&
                linkageCh != 0)
            {
                cameraControlGroup.Value.LinkageCamera.Text = lblTab1ColumnCh.Text + " " + linkageCh.ToString();
            }
        }

        // 2.8対応 Start
        /// <summary>
        /// A/V TimingRevision設定値取得メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        private void SetAVTimingRevision(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // The combo becomes selectable only when CompressType is 4 and the camera's channel id
            // maps through _dicMicChannelCh to a key present in _micInfoList. The selection then
            // follows that mic's AVTimingRevision flag; every other case binds one disabled item
            // built from 0.
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetAVTimingRevision()");
            AvTimingRevision[] tempAvTimingRevisiont;
            // memberData is the value to select and Flag becomes the combo's Enabled state. Every
            // branch below assigns both before they are used.
            Int32 memberData = (Int32)AvTimingRevisionType.OFF;
            Boolean Flag = false;
            // This instance is replaced by the out argument of TryGetValue below, which sets it to
            // the default when the key is missing. It is only read after a mic was found.
            NetworkMicModel networkMicModel = new NetworkMicModel();

            Collection<AvTimingRevisionType> avTimingRevisionType = new Collection<AvTimingRevisionType>();
           
            if (cameraInfo.CompressType == 4)
            {
                avTimingRevisionType.Add(AvTimingRevisionType.ON);
                avTimingRevisionType.Add(AvTimingRevisionType.OFF);
                Boolean avTimingRevisionCheck = false;
                tempAvTimingRevisiont = new AvTimingRevision[avTimingRevisionType.Count];

                // マイク連動先のカメラの場合
                Int32 micLink;
                // The value found here is used as the key into _micInfoList, while SetLinkageCh
                // shows the same value as a channel number.
                if (_dicMicChannelCh.TryGetValue(cameraInfo.ChannelId, out micLink))
                {
                    if (_micInfoList.TryGetValue(micLink, out networkMicModel))
                    {
                        // Each list item is compared with the mic's setting mapped to ON or OFF,
                        // and the check records whether any item carries that value.
                        for (int i = 0; i < avTimingRevisionType.Count; i++)
                        {
                            tempAvTimingRevisiont[i] = new AvTimingRevision((Int32)avTimingRevisionType[i]);
                            Int32 avMicValue;
                            if (networkMicModel.AVTimingRevision == true)
                            {
                                avMicValue = (Int32)AvTimingRevisionType.ON;
                            }
                            else
                            {
                                avMicValue = (Int32)AvTimingRevisionType.OFF;
                            }
                            if (tempAvTimingRevisiont[i].ItemValue == avMicValue)
                            {
                                avTimingRevisionCheck = true;
                            }
                        }
                        // Flag marks that a linked mic was found. It enables the combo and, below,
                        // selects ON when no item matched the mic's value.
                        Flag = true;
                    }
                    else
                    {
                        tempAvTimingRevisiont= new AvTimingRevision[] { new AvTimingRevision(0) };
                        memberData = tempAvTimingRevisiont[0].ItemValue;
                        Flag = false;
                    }
                }
                // マイク連動先のカメラでない場合
                else
                {
                    tempAvTimingRevisiont= new AvTimingRevision[] { new AvTimingRevision(0) };
                    memberData = tempAvTimingRevisiont[0].ItemValue;
                    Flag = false;
                }

                // Example: a linked mic with AVTimingRevision true selects ON and enables the
                // combo, while the same camera with no entry in _micInfoList gets the single
                // disabled item built from 0.
                if (avTimingRevisionCheck)
                {
                    if (networkMicModel.AVTimingRevision == true)
                    {
                        memberData = (Int32)AvTimingRevisionType.ON;
                    }
                    else
                    {
                        memberData = (Int32)AvTimingRevisionType.OFF;
                    }
                }
                else if (Flag == true)
                {
                    memberData = (Int32)AvTimingRevisionType.ON;
                }
            }
            else
            {
                // Any CompressType other than 4 leaves the combo disabled with the placeholder,
                // whatever the mic links are.
                tempAvTimingRevisiont = new AvTimingRevision[] { new AvTimingRevision(0) };
                memberData = tempAvTimingRevisiont[0].ItemValue;
                Flag = false;
            }

            cameraControlGroup.Value.AvTimingRevision.DataSource = tempAvTimingRevisiont;
            cameraControlGroup.Value.AvTimingRevision.SelectedValue = memberData;
            cameraControlGroup.Value.AvTimingRevision.Enabled = Flag;
        }

        // 2.8対応 End

        /// <summary>
        /// 負荷監視カメラ値取得メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        private void SetPCMOREnableFlg(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // Offers ON and OFF only when four things hold: the stored CompressType is not 4, the
            // CompressType combo's current selection is not 1, FourStreamMode is not 1 and the
            // catalog name is neither of the two excluded constants. The selection then mirrors
            // PCMOREnableFlag; otherwise one disabled item built from 0 is bound.
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetPCMOREnableFlg()");

            PcMorEnableItem[] tempPCMORItem;
            // This initial ON is never used as it stands, since both branches below assign
            // enableFlag.
            Int32 enableFlag = (Int32)PcMorEnableType.ON;
            Boolean isSelectable = false;

            // Exサイズレイアウトの機種だったら
            // 4ｽﾄﾘｰﾑ使用時ならば
            // mjpeg対応機種
            if (cameraInfo.CompressType != 4 && (Int32)cameraControlGroup.Value.CompressType.SelectedValue != 1 && cameraInfo.FourStreamMode != 1 &&
                cameraInfo.CatalogName != NT304 && cameraInfo.CatalogName != NT314)              // 2.8対応 修正
            {
                
                Collection<PcMorEnableType> pcMorEnableType = new Collection<PcMorEnableType>();
                pcMorEnableType.Add(PcMorEnableType.ON);
                pcMorEnableType.Add(PcMorEnableType.OFF);

                tempPCMORItem = new PcMorEnableItem[pcMorEnableType.Count];
                for (int i = 0; i < pcMorEnableType.Count; i++)
                {
                    tempPCMORItem[i] = new PcMorEnableItem((Int32)pcMorEnableType[i]);
                }

                if (cameraInfo.PCMOREnableFlag)
                {
                    enableFlag = (Int32)PcMorEnableType.ON;
                }
                else
                {
                    enableFlag = (Int32)PcMorEnableType.OFF;
                }
                isSelectable = true;
            }
            else
            {
                // The placeholder's own ItemValue is selected. The detail button and both
                // learning-time setters test PcMor.Enabled first, so a disabled PcMor also
                // disables them when they run afterwards.
                tempPCMORItem = new PcMorEnableItem[] { new PcMorEnableItem(0) };
                enableFlag = tempPCMORItem[0].ItemValue;
                isSelectable = false;
            }

            cameraControlGroup.Value.PcMor.DataSource = tempPCMORItem;
            cameraControlGroup.Value.PcMor.SelectedValue = enableFlag;
            cameraControlGroup.Value.PcMor.Enabled = isSelectable;
        }

        /// <summary>
        /// 負荷監視カメラ有効無効による詳細ボタン状態設定メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        private void SetPCMORSettingEnable(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            // Enables the detail button only when PcMor is enabled and ON is selected. It reflects
            // whatever SetPCMOREnableFlg or the user last left in PcMor, so it has to be called
            // again after either changes.
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetPCMORSetting()");

            // Enabled is tested first, so SelectedValue is unboxed only when the combo holds the
            // full ON/OFF list.
            if (cameraControlGroup.Value.PcMor.Enabled &&
                (Int32)cameraControlGroup.Value.PcMor.SelectedValue == (Int32)PcMorEnableType.ON)
            {
                cameraControlGroup.Value.PcMorSetting.Enabled = true;
            }
            else
            {
                cameraControlGroup.Value.PcMorSetting.Enabled = false;
            }
        }

        /// <summary>
        /// 吐き出し初期値設定メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        /// <param name="setDefaultFlag">常設(True) or EUIの表示(False)</param>
        private void SetPCMORInitialLearn(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo, Boolean setDefaultFlag)
        {
            // Builds two parallel lists, display strings and stored values, whose length depends
            // on the global PcMorFrameRate: rate 1 gives six rows, rate 5 gives four, and any
            // other rate gives two, each list starting with the "--" row. It then picks the row to
            // select, either from the stored PCMORInitialLearn (setDefaultFlag true) or from the
            // text currently selected in the combo (false).
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetPCMORInitialLearn()");

            List<string> displayStringList = new List<string>();
            List<Int32> valueList = new List<Int32>();                   //  実際の値を保持するList

            Int32 selectedIndex = 0;
            Boolean isSelectable = false;

            if (cameraControlGroup.Value.PcMor.Enabled  &&
                (Int32)cameraControlGroup.Value.PcMor.SelectedValue == (Int32)PcMorEnableType.ON)
            {
                // Rate 1 stores the T-named values, while rate 5 and other rates store coef-named
                // values. The same text can therefore stand for different stored values; for
                // example, "30" maps to T30 at rate 1 and to coef30per7 at rate 5.
                if (PCMORComponent.Instance.PcMorFrameRate == 1)
                {
                    displayStringList.Add("--");
                    displayStringList.Add("30" + LEARN_UNIT_TEXT);
                    displayStringList.Add("60" + LEARN_UNIT_TEXT);
                    displayStringList.Add("100" + LEARN_UNIT_TEXT);
                    displayStringList.Add("200" + LEARN_UNIT_TEXT);
                    displayStringList.Add("300" + LEARN_UNIT_TEXT);
                                     
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.T30);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.T60);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.T100);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.T200);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.T300);
                }
                else if (PCMORComponent.Instance.PcMorFrameRate == 5)
                {
                    displayStringList.Add("--");
                    displayStringList.Add("30" + LEARN_UNIT_TEXT);
                    displayStringList.Add("60" + LEARN_UNIT_TEXT);
                    displayStringList.Add("100" + LEARN_UNIT_TEXT);

                    valueList.Add((Int32)PcMorInitialLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.coef30per7);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.coef60per7);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.coef100per7);
                }
                else
                {
                    // For any other frame rate the only real choice displays "33" but stores
                    // coef100per7.
                    displayStringList.Add("--");
                    displayStringList.Add("33" + LEARN_UNIT_TEXT); 

                    valueList.Add((Int32)PcMorInitialLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorInitialLearnMjpeg.coef100per7);
                }

                // The loop has no break, so when several rows match, the last one wins. When none
                // matches, selectedIndex stays 0 and the "--" row is selected.
                for (int i = 0; i < displayStringList.Count; i++)
                {
                    if (setDefaultFlag)
                    {
                        // Values are compared through their string forms, which for two Int32
                        // values gives the same result as comparing the numbers.
                        if (cameraInfo.PCMORInitialLearn.ToString() == valueList[i].ToString())
                        {
                            selectedIndex = i;
                        }
                    }
                    else
                    {
                        // Compares the string form of the combo's current selection with the
                        // rebuilt display texts, so the displayed choice is kept whenever the same
                        // text exists in the new list.
                        if (cameraControlGroup.Value.PcMorInitialLearn.SelectedValue.ToString() == displayStringList[i])
                        {
                            selectedIndex = i;
                        }
                    }
                }

                // 初期化値が「--」つまり0の場合はなにもしない
                if (selectedIndex != 0)
                {
                    // 「--」を削除する
                    displayStringList.RemoveAt(0);
                    // The two lists lose their first row together, which keeps them index-aligned,
                    // and the index shifts down by one. Example at rate 1 with a stored T60: the
                    // match is at index 2, the lists become 30 to 300, and index 1 shows "60".
                    valueList.RemoveAt(0);

                    selectedIndex--;
                }

                isSelectable = true;
            }
            else
            {
                // With PcMor disabled or set to OFF, only "--" with the OFF value is bound and the
                // combo is disabled.
                displayStringList.Add("--");
                valueList.Add((Int32)PcMorInitialLearnMjpeg.OFF);

                isSelectable = false;
            }

            // 現在の設定値リストをDictionaryに保持
            if (!_initialLearnValueDic.ContainsKey(cameraControlGroup.Key))
            {
                // The value list is stored per control-group key so that CheckCameraInfo can read
                // the stored value behind the selected row from the combo's SelectedIndex. The
                // list must stay index-aligned with the bound display list for that lookup to be
                // correct.
                _initialLearnValueDic.Add(cameraControlGroup.Key, valueList);
            }
            else
            {
                _initialLearnValueDic[cameraControlGroup.Key] = valueList;
            }

            // SelectedIndex is set after DataSource because binding a new list resets the
            // selection. Swapping these two lines would lose the chosen row.
            cameraControlGroup.Value.PcMorInitialLearn.DataSource = displayStringList;
            cameraControlGroup.Value.PcMorInitialLearn.SelectedIndex = selectedIndex;
            cameraControlGroup.Value.PcMorInitialLearn.Enabled = isSelectable;
        }

        /// <summary>
        /// 通常値設定メソッド
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報KeyValuePair</param>
        /// <param name="cameraInfo">カメラ情報</param>
        /// <param name="setDefaultFlag">常設(True) or EUIの表示(False)</param>
        private void SetPCMORNormalLearn(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo, Boolean setDefaultFlag)
        {
            // Follows the same procedure as SetPCMORInitialLearn with normal-learning values. Rate
            // 1 gives nine rows, rate 5 gives five, any other rate gives two, and the value list
            // is kept in _normalLearnValueDic.
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentCameraSettingForm.SetPCMORNormalLearn()");

            List<string> displayStringList = new List<string>();
            List<Int32> valueList = new List<Int32>();                   //  実際の値を保持するList

            Int32 selectedIndex = 0;
            Boolean isSelectable = false;
                        
            if (cameraControlGroup.Value.PcMor.Enabled &&
                (Int32)cameraControlGroup.Value.PcMor.SelectedValue == (Int32)PcMorEnableType.ON)
            {
                if (PCMORComponent.Instance.PcMorFrameRate == 1)
                {
                    displayStringList.Add("--");
                    displayStringList.Add("100" + LEARN_UNIT_TEXT);
                    displayStringList.Add("180" + LEARN_UNIT_TEXT);
                    displayStringList.Add("240" + LEARN_UNIT_TEXT);
                    displayStringList.Add("300" + LEARN_UNIT_TEXT);
                    displayStringList.Add("600" + LEARN_UNIT_TEXT);
                    displayStringList.Add("900" + LEARN_UNIT_TEXT);
                    displayStringList.Add("1200" + LEARN_UNIT_TEXT);
                    displayStringList.Add("1500" + LEARN_UNIT_TEXT);

                    valueList.Add((Int32)PcMorNormalLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T100);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T180);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T240);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T300);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T600);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T900);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T1200);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.T1500);
                }
                else if (PCMORComponent.Instance.PcMorFrameRate == 5)
                {
                    // Example at rate 5 with a stored coef240per7: the match is at index 3, "--"
                    // is removed, and index 2 shows "240".
                    displayStringList.Add("--");
                    displayStringList.Add("100" + LEARN_UNIT_TEXT);
                    displayStringList.Add("180" + LEARN_UNIT_TEXT);
                    displayStringList.Add("240" + LEARN_UNIT_TEXT);
                    displayStringList.Add("300" + LEARN_UNIT_TEXT);
                   
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.coef100per7);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.coef180per7);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.coef240per7);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.coef300per7);
                }
                else
                {
                    // For any other rate the only real choice displays "100" but stores
                    // coef300per7.
                    displayStringList.Add("--");
                    displayStringList.Add("100" + LEARN_UNIT_TEXT);

                    valueList.Add((Int32)PcMorNormalLearnMjpeg.OFF);
                    valueList.Add((Int32)PcMorNormalLearnMjpeg.coef300per7);
                }

                // As in the initial-learn loop, the last matching row wins, and no match keeps the
                // "--" row selected.
                for (int i = 0; i < displayStringList.Count; i++)
                {
                    if (setDefaultFlag)
                    {
                        if (cameraInfo.PCMORNormalLearn.ToString() == valueList[i].ToString())
                        {
                            selectedIndex = i;
                        }
                    }
                    else
                    {
                        if (cameraControlGroup.Value.PcMorNormalLearn.SelectedValue.ToString() == displayStringList[i])
                        {
                            selectedIndex = i;
                        }
                    }
                }

                // 初期化値が「--」つまり0の場合はなにもしない
                if (selectedIndex != 0)
                {
                    // 「--」を削除する
                    displayStringList.RemoveAt(0);
                    valueList.RemoveAt(0);

                    selectedIndex--;
                }

                isSelectable = true;
            }
            else
            {
                displayStringList.Add("--");
                valueList.Add((Int32)PcMorNormalLearnMjpeg.OFF);

                isSelectable = false;
            }

            // 現在の設定値リストをDictionaryに保持
            if (!_normalLearnValueDic.ContainsKey(cameraControlGroup.Key))
            {
                // Adds or replaces the list for this key, so repeated calls for the same camera
                // row keep only the latest list.
                _normalLearnValueDic.Add(cameraControlGroup.Key, valueList);
            }
            else
            {
                _normalLearnValueDic[cameraControlGroup.Key] = valueList;
            }

            cameraControlGroup.Value.PcMorNormalLearn.DataSource = displayStringList;
            // The combo stays on the "--" row only when no stored or displayed value matched.
            cameraControlGroup.Value.PcMorNormalLearn.SelectedIndex = selectedIndex;
            cameraControlGroup.Value.PcMorNormalLearn.Enabled = isSelectable;
        }

        #endregion

        #region Componentの設定(FindControl)

        /// <summary>
        /// コントロールオブジェクト取得メソッド
        /// </summary>
        /// <param name="parent">親コントロール</param>
        /// <param name="name">コントロール名称</param>
        /// <returns>指定した親コントロールから指定名称のコントロール取得</returns>
        public static Control FindControl(Control parent, String name)
        {
            // Searches the whole subtree under parent, because Controls.Find is called with
            // searchAllChildren true. It returns the first control with the given name or null
            // when there is none; a null parent throws ArgumentNullException with the method name
            // as its parameter name.
            Control findControl = null;

            if (parent == null)
            {
                throw new ArgumentNullException("MiddleItemEquipmentCameraSettingForm.FindControl");
            }

            // パネルから指定した名称を持つ、最初のコントロールを探す
            Control[] searchControl = parent.Controls.Find(name, true);

            // Several controls can share a name, and only the first in the order Find returns them
            // is used.
            if (searchControl.Length > 0)
            {
                findControl = searchControl[0];
            }

            if (findControl != null)
            {
                return findControl;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region セレクトアイテム作製

        /// <summary>
        /// コンボボックスに設定する値の作成
        /// </summary>
        private void CreateSelectItems()
        {

            // カメラ情報設定フォーム用機種情報取得、設定
            Boolean equipmentCheck = false;

            // The extra pan-tilt type is offered only when the form's equipment catalog name is
            // exactly one of two strings. The comparison is ordinal and case-sensitive.
            if (this._equipment.CatalogName == "ND400" ||
                this._equipment.CatalogName == "NV200")
            {
                equipmentCheck = true;
            }

            // The order of this list is the order the pan-tilt combo shows, starting with OFF.
            List<PanTiltTypeItem> tempPanTiltType = new List<PanTiltTypeItem>();
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.OFF));

            // パン・チルト対応状態のセレクトボックス
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.U));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.UD));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.UDL));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.RU));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.RUD));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.RUDL));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.RU_T));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.ST));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.SRT));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.FTT));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.TZL));

            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.XZ));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.XY));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.XYZ));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.GPIO_RU));

            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.AwControl));
            tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.HITACHI));

            // 13a拡張 START
            // マルチプル速度制御型対応追加
            if (equipmentCheck)
            {
                // The optional type is appended last, so the positions of all fixed entries are
                // the same with or without it.
                tempPanTiltType.Add(new PanTiltTypeItem((Int32)PanTiltType.UDRZ_CTRLMODE));
            }
            // 13a拡張 END

            _panTiltTypeItems = tempPanTiltType.ToArray();

            // The mic, live-target and unknown-item arrays are written by index. They must already
            // exist with at least one or two elements, since this method fills them but does not
            // create them.
            _panTiltTypeItemsMic[0] = new PanTiltTypeItem((Int32)PanTiltType.Mic);

            // ライブ取得対象が「カメラ」
            _liveGetTargetItems[0] = new GetTargetItem((Int32)LiveType.Camera);
            // ライブ取得対象が「Matrix」
            _liveGetTargetItems[1] = new GetTargetItem((Int32)LiveType.Matrix2);
            // The Matrix entry is built from Matrix2 and then given Matrix as its value. The value
            // bound to the combo is therefore Matrix, which is what SetMikamiItem tests for.
            _liveGetTargetItems[1].ItemValue = (Int32)LiveType.Matrix;

            // ライブ取得対象が「カメラ」
            _liveGetTargetItemsMic[0] = new GetTargetItem((Int32)LiveType.Camera);
            // ライブ取得対象が「EXT-SR」
            _liveGetTargetItemsMic[1] = new GetTargetItem((Int32)LiveType.ExtSr);
            // The same pattern applies for mics: the second entry is built from ExtSr but carries
            // Matrix as its value.
            _liveGetTargetItemsMic[1].ItemValue = (Int32)LiveType.Matrix;

            _liveGetTargetItemsMicNoLink[0] = new GetTargetItem((Int32)LiveType.NetworkMic);
            _liveGetTargetItemsMicNoLink[1] = new GetTargetItem((Int32)LiveType.NetworkMic);
            // Both no-link mic entries are built from NetworkMic and then given Camera and Matrix,
            // so they differ only in the value they bind.
            _liveGetTargetItemsMicNoLink[0].ItemValue = (Int32)LiveType.Camera;
            _liveGetTargetItemsMicNoLink[1].ItemValue = (Int32)LiveType.Matrix;

            _unknownItems[0] = new UnknownItem((Int32) Unknown.BLANK);
        }

        #endregion

        #region コントロール初期化

        /// <summary>
        /// カメラ情報入力値確認メソッド
        /// </summary>
        /// <returns>入力値に異常なし(true) or 入力値に異常あり(false)</returns>
        private bool CheckCameraInfo()
        {
            // ret starts true and is only ever cleared. The loop therefore carries on after a
            // failure, and every invalid field in every row is marked red before false is
            // returned.
            bool ret = true;

            bool isMessageBoxCalled = false;

            // The wait cursor is shown during validation, and the saved cursor is put back right
            // after the internet-mode message box.
            Cursor ptrPrevious = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            #region カメラ情報入力値確認
            foreach (KeyValuePair<int, ctlCameraInfo> ctlDataSet in _ctlCameraInfoList)
            {
                #region 機種
                // All checks for a row sit inside this block, including the address, internet-mode
                // and learning-time checks. A row whose camera name box is disabled is skipped
                // entirely, whatever the region markers suggest.
                if (ctlDataSet.Value.CameraName.Enabled)
                {
                    // The name is checked by CheckStringName with bounds 1 and 24, and only for
                    // rows whose key is in _cameraInfoList. Rows without a stored camera never
                    // turn red here.
                    var cameraname = new CheckStringName(ctlDataSet.Value.CameraName.Text, 1, 24);
                    if (_cameraInfoList.ContainsKey(ctlDataSet.Key) &&
                        !cameraname.CheckInputData())
                    {
                        ret = false;
                        ctlDataSet.Value.CameraName.BackColor = Color.Red;
                    }
                    else
                    {
                        // Window is restored only when the colour is exactly red, which keeps any
                        // other background set elsewhere.
                        if (ctlDataSet.Value.CameraName.BackColor.Equals(Color.Red))
                        {
                            ctlDataSet.Value.CameraName.BackColor = SystemColors.Window;
                        }
                    }
                #endregion

                #region アドレス

                    // 入力値から先頭の0をすべて削除する
                    CheckAddress ipText = new CheckAddress(ctlDataSet.Value.IpAddress.Text, 1, 255);
                    String checkedText = null; 
                    // eliminateZero may hand back a rewritten address. When it returns true, the
                    // box text is replaced before validation, so the rewritten text stays even if
                    // the address is then rejected.
                    if (ipText.eliminateZero(ref checkedText))
                    {
                        ctlDataSet.Value.IpAddress.Text = checkedText;
                    }

                    if (!ipText.CheckInputData())
                    {
                        ret = false;
                        ctlDataSet.Value.IpAddress.BackColor = Color.Red;
                    }
                    else
                    {
                        if (ctlDataSet.Value.IpAddress.BackColor.Equals(Color.Red))
                        {
                            ctlDataSet.Value.IpAddress.BackColor = SystemColors.Window;
                        }
                    }

                    // インターネットモードを設定した場合のアラート
                    if ((Int32)ctlDataSet.Value.InternetModeType.SelectedValue == (Int32)InternetModeType.SET)
                    {
                        // A single flag covers all rows, so the confirmation is shown once however
                        // many rows use internet mode.
                        isMessageBoxCalled = true;
                    }

                    // LineupChange(20.4)
                    switch (ConstantManager.Lineup)
                    {
                        // The two phase lineups make no learning-time check.
                        case ConstantManager.LineupValue.PHASE1:
                        case ConstantManager.LineupValue.PHASE1P:
                            break;
                        case ConstantManager.LineupValue.STANDARD:
                            // 負荷監視カメラの学習時間をアプリで設定するかどうか
                            if (PcMorInfoManager.Instance.GetValueToInt("PCMORLearningTimefromSettingSoftware") == 1)
                            {
                                // Only rows with an enabled learning combo are checked. The
                                // dictionary is indexed by this row's key and the combo's
                                // SelectedIndex, so SetPCMORInitialLearn must have run for this
                                // key and the combo must have a selection.
                                if (ctlDataSet.Value.PcMorInitialLearn.Enabled)
                                {
                                    Int32 tempValue = this._initialLearnValueDic[ctlDataSet.Key][ctlDataSet.Value.PcMorInitialLearn.SelectedIndex];
                                    // A stored value of 0 counts as no learning time chosen. In
                                    // that case the red mark goes on the combo's parent container
                                    // rather than on the combo.
                                    if (tempValue == 0)
                                    {
                                        ret = false;

                                        ctlDataSet.Value.PcMorInitialLearn.Parent.BackColor = Color.Red;
                                    }
                                    else
                                    {
                                        if (ctlDataSet.Value.PcMorInitialLearn.Parent.BackColor.Equals(Color.Red))
                                        {
                                            // The colour restored here is the fixed colour (196,
                                            // 212, 235), not SystemColors.Window as used for the
                                            // text boxes.
                                            ctlDataSet.Value.PcMorInitialLearn.Parent.BackColor = Color.FromArgb(196, 212, 235);
                                        }
                                    }
                                }

                                if (ctlDataSet.Value.PcMorNormalLearn.Enabled)
                                {
                                    // The normal-learning lookup works the same way, using
                                    // _normalLearnValueDic and the normal-learning combo's index.
                                    Int32 tempValue = this._normalLearnValueDic[ctlDataSet.Key][ctlDataSet.Value.PcMorNormalLearn.SelectedIndex];
                                    if (tempValue == 0)
                                    {
                                        ret = false;

                                        ctlDataSet.Value.PcMorNormalLearn.Parent.BackColor = Color.Red;
                                    }
                                    else
                                    {
                                        if (ctlDataSet.Value.PcMorNormalLearn.Parent.BackColor.Equals(Color.Red))
                                        {
                                            ctlDataSet.Value.PcMorNormalLearn.Parent.BackColor = Color.FromArgb(196, 212, 235);
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                #endregion
            }
            #endregion

            #region 登録前遠隔アラート出力

            // 問題なし
            if (ret)
            {
                // The internet-mode message appears only when every row passed. With any error,
                // the method returns false without showing it.
                if (isMessageBoxCalled)
                {
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SET_INTERNETMODE"), this._resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    Cursor.Current = ptrPrevious;
                }
            }
            #endregion

            // Returns false when any checked row failed, for example an enabled learning-time
            // combo left on a row whose stored value is 0.
            return ret;
        }

        #endregion

        #region 2.8対応
        /// <summary>
        /// 設置台数により不要なタブの削除
        /// </summary>
        /// <param name="maxCameraCount">設定可能台数</param>
        private void SetTabPage(int maxCameraCount)
        {
            // tabIndex1 and tabIndex2 are removal counts, not indexes. Up to 16 cameras removes
            // three pages from position 1; up to the second count constant removes two pages from
            // position 2; larger counts keep all pages.
            int tabIndex1 = 3;
            int tabIndex2 = 2;

            if (maxCameraCount <= 16)
            {
                for (int i = 0; i < tabIndex1; i++)
                {
                    // Disposing a page removes it from the tab control, so the next page moves
                    // into index 1 and the same index is disposed again. With 16 cameras, the
                    // pages originally at 1, 2 and 3 go and only page 0 remains, which requires at
                    // least four pages.
                    tabCameraList.TabPages[1].Dispose();
                }
            }
            // ND300対応追加 Start
            else if (maxCameraCount <= DISP_ND300_CAMERA_COUNT)
            {
                for (int i = 0; i < tabIndex2; i++)
                {
                    // Here the pages originally at positions 2 and 3 are removed, leaving the
                    // first two.
                    tabCameraList.TabPages[2].Dispose();
                }
            }
            // ND300対応追加 End
        }

        #endregion
    }
}

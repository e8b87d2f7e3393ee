/*
 * Prepares the search window when it loads. It fills the hour, minute and mask-interval combo
 * boxes and applies the configured date format. It builds the event and VMD equipment trees and
 * marks health-check NG and disconnected equipment on them. It then either restores a previous
 * search from _researchInfo or sets both tabs to the current time, and the time setters depend on
 * hour item N standing for hour N in both 12- and 24-hour modes. The name and type lookups query
 * equipment and camera information through PermissionController, keeping found names in
 * dictionaries and returning an empty string or -1 when a lookup fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Gui.MainAP;
using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
	/// <summary>
	/// Searchived image window
	/// </summary>
	public partial class SearchForm_4K : Form
	{
		
        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SearchForm_Load(object sender, EventArgs e)
        {
        	#region must to set maskInterval after at search form load

            // Copies the display text of the cboMaskInterval items at the positions listed in
            // MASK_INTERVAL_INDEX_NV200 and MASK_INTERVAL_INDEX_HD600 into two string lists, so it
            // must read the combo while it still holds its full item set; an index at or beyond
            // Items.Count throws ArgumentOutOfRangeException.
            for (int i = 0; i < MASK_INTERVAL_INDEX_NV200.Length; i++)
            {
                _maskIntervalListForNV200.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_NV200[i]].ToString());
            }
            for (int i = 0; i < MASK_INTERVAL_INDEX_HD600.Length; i++)
            {
                _maskIntervalListForHD600.Add(cboMaskInterval.Items[MASK_INTERVAL_INDEX_HD600[i]].ToString());
            }

            // The mask interval controls start hidden and disabled; their item texts have already
            // been copied into the two lists above.
            cboMaskInterval.Visible = false;
            cboMaskInterval.Enabled = false;
            // SelectedIndex 0 requires the combo to hold at least one item, otherwise
            // ArgumentOutOfRangeException is thrown; the same holds for the four sensitivity
            // combos below.
            cboMaskInterval.SelectedIndex = 0;
            
            lblMaskInterval.Visible = false;

            lblImageInfomation.Text = "";

            // grpiVMD starts disabled and is enabled further down only when a restored event
            // search reports an "HD600" recorder.
            grpiVMD.Enabled = false;

            #endregion

            #region Set Default Sensitive Item

            // The sensitivity label and all four sensitivity combos start hidden, disabled and on
            // their first item.
            lblSensitive.Visible = false;

            cboSensitive1.Enabled = false;
            cboSensitive1.Visible = false;
            cboSensitive1.SelectedIndex = 0;

            cboSensitive2.Enabled = false;
            cboSensitive2.Visible = false;
            cboSensitive2.SelectedIndex = 0;

            cboSensitive3.Enabled = false;
            cboSensitive3.Visible = false;
            cboSensitive3.SelectedIndex = 0;

            cboSensitive4.Enabled = false;
            cboSensitive4.Visible = false;
            cboSensitive4.SelectedIndex = 0;

            // grbArea is given a fixed size of 300 by 316 pixels at load.
            grbArea.Size = new System.Drawing.Size(300, 316);

            #endregion


            // Set dd/MM/yyyy, MM/dd/yyyy, yyyy/MM/dd, AM/PM Mode.
            SetMarkAtDateTime();



            // Set Equipment Unit List.
            tvwEventSearchEquipmentUnit.ImageList = IconManager.Instance.EquipmentImageList;
            
            // The hierarchy tree is used only when SettingData enables it and the "HSMode"
            // constant is anything other than 1; otherwise the flat equipment list is built. The
            // VMD tree below repeats the same test, so both trees always take the same layout.
            if (SettingData.Instance.IsHierarchyTree && 1 != ConstantManager.Instance.GetAsInt("HSMode"))
            {
                List<DBEquipmentType> equipmentTypeList = new List<DBEquipmentType>();
                equipmentTypeList.Add(DBEquipmentType.AsRecorder);

                // Only AsRecorder equipment is listed. Apart from the target tree, this call
                // differs from the VMD tree's DispHierarchyList call only in its last argument,
                // true here and false there.
                DispHierarchyList(tvwEventSearchEquipmentUnit, equipmentTypeList, Visibility.Visible, true);
                
                int index = 0;
                // index starts at 0 and is passed by reference, so SetHierarchyNodeUniqueID can
                // keep one running count across every node it visits. The third argument is
                // _hierarchyCameraUniqueIndex_Search, kept separate from the VMD tree's
                // _hierarchyCameraUniqueIndex_VMD.
                SetHierarchyNodeUniqueID(tvwEventSearchEquipmentUnit.GetAllEventTreeNodes(), ref index, ref _hierarchyCameraUniqueIndex_Search);
            }
            else
            {
                SetEquipmentUnitList();
            }
            // Group and map lists are built in both tree modes.
            SetGroupUnitList();
            SetMapUnitList();

            // Set VmdSearch Tree.
            tvwVmdSearchEquipment.ImageList = IconManager.Instance.EquipmentImageList;
            
            if (SettingData.Instance.IsHierarchyTree && 1 != ConstantManager.Instance.GetAsInt("HSMode"))
            {
                // In hierarchy mode the VMD tree is set to isOnlyCheck and
                // tvwVmdSearchEquipment_AfterCheck is attached here during load, so the handler is
                // subscribed each time this load handler runs.
                tvwVmdSearchEquipment.isOnlyCheck = true;
                tvwVmdSearchEquipment.AfterCheck += new EventHandler(tvwVmdSearchEquipment_AfterCheck);

                List<DBEquipmentType> equipmentTypeList = new List<DBEquipmentType>();
                equipmentTypeList.Add(DBEquipmentType.AsRecorder);

                DispHierarchyList(tvwVmdSearchEquipment, equipmentTypeList, Visibility.Visible, false);

                int index = 0;
                // The VMD tree numbers its nodes with its own counter starting at 0, independent
                // of the event tree's numbering.
                SetHierarchyNodeUniqueID(tvwVmdSearchEquipment.GetAllEventTreeNodes(), ref index, ref _hierarchyCameraUniqueIndex_VMD);
            }
            else
            {
                SetVmdEquipmentTree();
            }





            // Check all of disconnected camera
            if (_healthCheckNgEquipmentIdCollection != null)
            {
                // Icon marking runs only after both trees are built, because it walks their nodes;
                // each pass is skipped when its id collection is null.
                SetHealthCheckNgIcon();
            }

            if (_disconnectedCameraIdCollection != null)
            {
                SetCameraDisconnectIcon();
            }





            // Event and Vmd search types restore a previous search: the saved time, the matching
            // tab and whichever saved conditions are non-null. Any other type falls to the else
            // branch, which shows the current time on both tabs.
            if (_researchInfo.searchType == KindOfSearch.Event
				|| _researchInfo.searchType == KindOfSearch.Vmd)
            {
                // Set DateTime.
                SetDisplaySearchTime();




                // Set SearchTab.
                if (_researchInfo.searchType == KindOfSearch.Event)
                {
                    tabSearch.SelectedTab = tabEventSearch;
                }
                else
                {
                    tabSearch.SelectedTab = tabVmdSearch;
                }




                // A saved event condition refills the units, event kinds and text of the event
                // tab.
                if (_researchInfo.eventSearchCondition != null)  // Set EventSearch.
                {
                    SetDisplayEventSearchUnit();
                    SetDisplayEventSearchEvent();
                    SetDisplayEventSearchText();

                    // grpiVMD is enabled only when CheckFindRecorderEventSearch reports a match
                    // for the single recorder type "HD600".
                    string[] recorderTypeArray = { "HD600" };
                    if (CheckFindRecorderEventSearch(recorderTypeArray))
                    {
                        grpiVMD.Enabled = true;
                    }
                    else
                    {
                        grpiVMD.Enabled = false;
                    }
                }
                else
                {
                    // With no saved event condition the text combo shows its first item, so
                    // cboText must hold at least one item or the indexer throws.
                    cboText.Text = cboText.Items[0].ToString();
                }
                
                // A saved VMD condition is restored independently of the event condition, so both
                // may be restored together.
                if (_researchInfo.vmdSearchCondition != null) // Set VmdSearch.
                {
                    // btnImageDisplay is enabled only when SetDisplayVmdSearchEquipmentTree
                    // returns true; otherwise its enabled state is left as it was.
                    if (SetDisplayVmdSearchEquipmentTree())
                    {
                        btnImageDisplay.Enabled = true;
                    }

                    // The image area is restored only for a Vmd search type, even when a VMD
                    // condition exists alongside an Event search type.
                    if (_researchInfo.searchType == KindOfSearch.Vmd)
                    {
                        SetDisplayImageArea();
                    }
                }
            }
            else
            {
                // Both flags true set both tabs to the current date, hour and minute.
                // SetMarkAtDateTime has already run earlier in this handler and filled the hour
                // and minute combos, which SetDisplayDateTimeNow reads by index.
                SetDisplayDateTimeNow(true, true);
                cboText.Text = cboText.Items[0].ToString();
            }

            // The count labels show the row count of each result list as it stands at this point
            // in loading.
            lblEventSearchResultCount.Text = lvwEventSearchResult.Items.Count.ToString();
            lblVmdSearchResultCount.Text = lvwVmdSearchResult.Items.Count.ToString();

            // SearchButton(btnEventSearchStart, btnVmdSearchOk) is enabled only if search condition is true.
            if (CheckEventSearchCondition())
            {
                // Enabled when CheckEventSearchCondition accepts the values set above, which is
                // why this check follows the restore or default branch.
                btnEventSearchStart.Enabled = true;
            }
            else
            {
                btnEventSearchStart.Enabled = false;
            }

            // The VMD OK button follows CheckVmdSearchCondition in the same way.
            if (CheckVmdSearchCondition())
            {
                btnVmdSearchOk.Enabled = true;
            }
            else
            {
                btnVmdSearchOk.Enabled = false;
            }

            // Hide map search.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MAP))
            {
                // Without the MAP option in ConstantManager.OptionList, the map-unit radio button
                // is hidden and disabled, although SetMapUnitList has already run.
                rboEventSearchMapUnit.Visible = false;
                rboEventSearchMapUnit.Enabled = false;
            }

            // No data to VMD search then hide the tab.
            if (tvwVmdSearchEquipment.GetAllEventTreeNodes().Count <= 0)
            {
                // When the VMD tree has no nodes at all, the whole VMD tab page is removed from
                // tabSearch rather than hidden.
                this.tabSearch.Controls.Remove(this.tabVmdSearch);
            }

            // Only under the "ja" default culture with hasASR500 false: the EVL option is hidden
            // and unchecked, and EHSdMemory moves up 40 pixels.
            if (SettingData.Instance.DefaultCulture.Equals("ja") && !hasASR500)
            {
                this.EHEVL.Visible = false;
                this.chkEVL.Checked = false;
                this.EHSdMemory.Top -= 40;
            }
        }

		/// <summary>
		/// asx SearchForm Shown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SearchForm_Shown(object sender, EventArgs e)
        {
            // Runs once the form is first shown, so the warning appears over the visible window.
            // It fires only for a restored Vmd search whose _imageData flag is false, with message
            // and title read from _mainRM resource keys.
            if (_researchInfo.searchType == KindOfSearch.Vmd)
            {
                if (!_imageData)
                {
                    System.Windows.Forms.MessageBox.Show(_mainRM.GetString("SF_MSG_GETIMAGE_FAILURE"), _mainRM.GetString("SF_MSG_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Applies the configured date format to all four date pickers and fills the four hour and
        /// four minute combos. It appends items and shifts control positions, so it must run once,
        /// and before any code that selects hour or minute items by index.
        /// </summary>
        private void SetMarkAtDateTime()
        {
            // Each AsDateFormat value maps to one custom pattern shared by both tabs' from and to
            // pickers, and a value with no case leaves the pickers' formats unchanged. In the MMM
            // patterns the month appears as an abbreviated name rather than a two-digit number.
            switch (SettingData.Instance.DateFormat)
            {
                case AsDateFormat.YYYYMMDD:
                    this.dtpEventSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpEventSearchToDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchToDate.CustomFormat = "yyyy/MM/dd";
                    break;
                case AsDateFormat.MMDDYYYY:
                    this.dtpEventSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MM/dd/yyyy";
                    break;
                case AsDateFormat.DDMMMYYYY:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    break;
                case AsDateFormat.MMMDDYYYY:
                    this.dtpEventSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
                case AsDateFormat.DDMMYYYY:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MM/yyyy";
                    break;
            }

            // With TimeNotation true, hours are 24-hour integer items 0 to 23, so item N is hour
            // N.
            if (SettingData.Instance.TimeNotation)
            {
                for (int i = 0; i < 24; i++)
                {
                    cboEventSearchFromHour.Items.Add(i);
                    cboEventSearchToHour.Items.Add(i);
                    cboVmdSearchFromHour.Items.Add(i);
                    cboVmdSearchToHour.Items.Add(i);
                }
            }
            else
            {
                // In 12-hour mode the hour items are text such as "PM 10", so the event hour
                // combos are widened by 50 pixels.
                cboEventSearchFromHour.Width = cboEventSearchFromHour.Width + 50;
                cboEventSearchToHour.Width = cboEventSearchToHour.Width + 50;
                cboVmdSearchFromHour.Width = cboEventSearchFromHour.Width + 10;
                cboVmdSearchToHour.Width = cboEventSearchToHour.Width + 10;

                // Every hour combo moves 20 pixels left.
                cboEventSearchFromHour.Location = new System.Drawing.Point(cboEventSearchFromHour.Location.X - 20, cboEventSearchFromHour.Location.Y);
                cboEventSearchToHour.Location = new System.Drawing.Point(cboEventSearchToHour.Location.X - 20, cboEventSearchToHour.Location.Y);
                cboVmdSearchFromHour.Location = new System.Drawing.Point(cboVmdSearchFromHour.Location.X - 20, cboVmdSearchFromHour.Location.Y);
                cboVmdSearchToHour.Location = new System.Drawing.Point(cboVmdSearchToHour.Location.X - 20, cboVmdSearchToHour.Location.Y);

                // Minute combos move right, by 30 pixels on the event tab and by 40 on the VMD
                // tab.
                cboEventSearchFromMinute.Location = new System.Drawing.Point(cboEventSearchFromMinute.Location.X + 30, cboEventSearchFromMinute.Location.Y);
                cboEventSearchToMinute.Location = new System.Drawing.Point(cboEventSearchToMinute.Location.X + 30, cboEventSearchToMinute.Location.Y);
                cboVmdSearchFromMinute.Location = new System.Drawing.Point(cboVmdSearchFromMinute.Location.X + 40, cboVmdSearchFromMinute.Location.Y);
                cboVmdSearchToMinute.Location = new System.Drawing.Point(cboVmdSearchToMinute.Location.X + 40, cboVmdSearchToMinute.Location.Y);

                // The colon labels move by the same amounts as the minute combos next to them: 30
                // pixels for lblColon1 and lblColon2, 40 for lblColon3 and lblColon4.
                lblColon1.Location = new System.Drawing.Point(lblColon1.Location.X + 30, lblColon1.Location.Y);
                lblColon2.Location = new System.Drawing.Point(lblColon2.Location.X + 30, lblColon2.Location.Y);
                lblColon3.Location = new System.Drawing.Point(lblColon3.Location.X + 40, lblColon3.Location.Y);
                lblColon4.Location = new System.Drawing.Point(lblColon4.Location.X + 40, lblColon4.Location.Y);

                // Hour items keep 0–23 order, so item N still means hour N. Hour 0 becomes "AM
                // 12", 1–11 become "AM 1" to "AM 11", 12 becomes "PM 12" and 13–23 become "PM 1"
                // to "PM 11"; for example, item 15 is "PM 3".
                for (int i = 0; i < 24; i++)
                {
                    switch (i)
                    {
                        case 0:
                            cboEventSearchFromHour.Items.Add("AM 12");
                            cboEventSearchToHour.Items.Add("AM 12");
                            cboVmdSearchFromHour.Items.Add("AM 12");
                            cboVmdSearchToHour.Items.Add("AM 12");
                            break;
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                        case 10:
                        case 11:
                            cboEventSearchFromHour.Items.Add("AM " + i);
                            cboEventSearchToHour.Items.Add("AM " + i);
                            cboVmdSearchFromHour.Items.Add("AM " + i);
                            cboVmdSearchToHour.Items.Add("AM " + i);
                            break;
                        case 12:
                            cboEventSearchFromHour.Items.Add("PM 12");
                            cboEventSearchToHour.Items.Add("PM 12");
                            cboVmdSearchFromHour.Items.Add("PM 12");
                            cboVmdSearchToHour.Items.Add("PM 12");
                            break;
                        case 13:
                            cboEventSearchFromHour.Items.Add("PM 1");
                            cboEventSearchToHour.Items.Add("PM 1");
                            cboVmdSearchFromHour.Items.Add("PM 1");
                            cboVmdSearchToHour.Items.Add("PM 1");
                            break;
                        case 14:
                            cboEventSearchFromHour.Items.Add("PM 2");
                            cboEventSearchToHour.Items.Add("PM 2");
                            cboVmdSearchFromHour.Items.Add("PM 2");
                            cboVmdSearchToHour.Items.Add("PM 2");
                            break;
                        case 15:
                            cboEventSearchFromHour.Items.Add("PM 3");
                            cboEventSearchToHour.Items.Add("PM 3");
                            cboVmdSearchFromHour.Items.Add("PM 3");
                            cboVmdSearchToHour.Items.Add("PM 3");
                            break;
                        case 16:
                            cboEventSearchFromHour.Items.Add("PM 4");
                            cboEventSearchToHour.Items.Add("PM 4");
                            cboVmdSearchFromHour.Items.Add("PM 4");
                            cboVmdSearchToHour.Items.Add("PM 4");
                            break;
                        case 17:
                            cboEventSearchFromHour.Items.Add("PM 5");
                            cboEventSearchToHour.Items.Add("PM 5");
                            cboVmdSearchFromHour.Items.Add("PM 5");
                            cboVmdSearchToHour.Items.Add("PM 5");
                            break;
                        case 18:
                            cboEventSearchFromHour.Items.Add("PM 6");
                            cboEventSearchToHour.Items.Add("PM 6");
                            cboVmdSearchFromHour.Items.Add("PM 6");
                            cboVmdSearchToHour.Items.Add("PM 6");
                            break;
                        case 19:
                            cboEventSearchFromHour.Items.Add("PM 7");
                            cboEventSearchToHour.Items.Add("PM 7");
                            cboVmdSearchFromHour.Items.Add("PM 7");
                            cboVmdSearchToHour.Items.Add("PM 7");
                            break;
                        case 20:
                            cboEventSearchFromHour.Items.Add("PM 8");
                            cboEventSearchToHour.Items.Add("PM 8");
                            cboVmdSearchFromHour.Items.Add("PM 8");
                            cboVmdSearchToHour.Items.Add("PM 8");
                            break;
                        case 21:
                            cboEventSearchFromHour.Items.Add("PM 9");
                            cboEventSearchToHour.Items.Add("PM 9");
                            cboVmdSearchFromHour.Items.Add("PM 9");
                            cboVmdSearchToHour.Items.Add("PM 9");
                            break;
                        case 22:
                            cboEventSearchFromHour.Items.Add("PM 10");
                            cboEventSearchToHour.Items.Add("PM 10");
                            cboVmdSearchFromHour.Items.Add("PM 10");
                            cboVmdSearchToHour.Items.Add("PM 10");
                            break;
                        case 23:
                            cboEventSearchFromHour.Items.Add("PM 11");
                            cboEventSearchToHour.Items.Add("PM 11");
                            cboVmdSearchFromHour.Items.Add("PM 11");
                            cboVmdSearchToHour.Items.Add("PM 11");
                            break;
                    }
                }
            }

            // Minutes 0–9 are added as the strings "00" to "09" and 10–59 as integers, giving 60
            // items where item N is minute N. SetDisplayDateTimeNow builds the same zero-padded
            // text so that it matches these items.
            for (int i = 0; i < 60; i++)
            {
                if (i < 10)
                {
                    cboEventSearchFromMinute.Items.Add("0" + i);
                    cboEventSearchToMinute.Items.Add("0" + i);
                    cboVmdSearchFromMinute.Items.Add("0" + i);
                    cboVmdSearchToMinute.Items.Add("0" + i);
                }
                else
                {
                    cboEventSearchFromMinute.Items.Add(i);
                    cboEventSearchToMinute.Items.Add(i);
                    cboVmdSearchFromMinute.Items.Add(i);
                    cboVmdSearchToMinute.Items.Add(i);
                }
            }
        }

        /// <summary>
        /// Sets each requested tab to today's date and the current hour and minute, giving its from
        /// and to controls identical values. If the clock lies outside the window a tab accepts,
        /// that tab instead shows its window's start date with hour and minute item 0.
        /// </summary>
        private void SetDisplayDateTimeNow(bool eventSearch, bool vmdSearch)
        {
            if (eventSearch)
            {
                // The event window runs from startTime to endTime inclusive; the comparison uses
                // the local clock from DateTime.Now.
                DateTime startTime = new DateTime(2005, 1, 1, 0, 0, 0);
                DateTime endTime = new DateTime(2034, 12, 31, 23, 59, 59);

                if (DateTime.Now < startTime || DateTime.Now > endTime)
                {
                    cboEventSearchFromHour.Text = cboEventSearchFromHour.Items[0].ToString();
                    cboEventSearchToHour.Text = cboEventSearchToHour.Items[0].ToString();

                    cboEventSearchFromMinute.Text = cboEventSearchFromMinute.Items[0].ToString();
                    cboEventSearchToMinute.Text = cboEventSearchToMinute.Items[0].ToString();

                    dtpEventSearchFromDate.Value = new DateTime(2005, 1, 1);
                    dtpEventSearchToDate.Value = new DateTime(2005, 1, 1);
                }
                else
                {
                    // SetDisplaySearchHour picks the hour item by index, so it works for both the
                    // 24-hour integer items and the 12-hour "AM"/"PM" strings.
                    SetDisplaySearchHour(cboEventSearchFromHour, DateTime.Now);
                    SetDisplaySearchHour(cboEventSearchToHour, DateTime.Now);

                    // Minutes below 10 get a leading zero to match the "00"–"09" string items:
                    // minute 7 becomes "07", while minute 35 stays "35" and matches the integer
                    // item 35 by its text.
                    if (DateTime.Now.Minute < 10)
                    {
                        cboEventSearchFromMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                        cboEventSearchToMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                    }
                    else
                    {
                        cboEventSearchFromMinute.Text = Convert.ToString(DateTime.Now.Minute);
                        cboEventSearchToMinute.Text = Convert.ToString(DateTime.Now.Minute);
                    }

                    // Only the date part goes into the pickers, because the hour and minute are
                    // held in the combos.
                    dtpEventSearchFromDate.Value = DateTime.Now.Date;
                    dtpEventSearchToDate.Value = DateTime.Now.Date;
                }
            }

            // The VMD tab uses its own window, whose startTime is later than the event tab's.
            if (vmdSearch)
            {
                DateTime startTime = new DateTime(2008, 1, 1, 0, 0, 0);
                DateTime endTime = new DateTime(2034, 12, 31, 23, 59, 59);

                if (DateTime.Now < startTime || DateTime.Now > endTime)
                {
                    cboVmdSearchFromHour.Text = cboEventSearchFromHour.Items[0].ToString();
                    cboVmdSearchToHour.Text = cboEventSearchToHour.Items[0].ToString();

                    cboVmdSearchFromMinute.Text = cboEventSearchFromMinute.Items[0].ToString();
                    cboVmdSearchToMinute.Text = cboEventSearchToMinute.Items[0].ToString();

                    dtpVmdSearchFromDate.Value = new DateTime(2008, 1, 1);
                    dtpVmdSearchToDate.Value = new DateTime(2008, 1, 1);
                }
                else
                {
                    SetDisplaySearchHour(cboVmdSearchFromHour, DateTime.Now);
                    SetDisplaySearchHour(cboVmdSearchToHour, DateTime.Now);

                    if (DateTime.Now.Minute < 10)
                    {
                        cboVmdSearchFromMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                        cboVmdSearchToMinute.Text = Convert.ToString("0" + DateTime.Now.Minute);
                    }
                    else
                    {
                        cboVmdSearchFromMinute.Text = Convert.ToString(DateTime.Now.Minute);
                        cboVmdSearchToMinute.Text = Convert.ToString(DateTime.Now.Minute);
                    }

                    dtpVmdSearchFromDate.Value = DateTime.Now.Date;
                    dtpVmdSearchToDate.Value = DateTime.Now.Date;
                }
            }
        }

        /// <summary>
        /// Selects the item whose index equals dt.Hour by copying that item's text into cb.Text;
        /// every case from 0 to 23 uses its own value as the index. Hour 14 therefore picks item
        /// 14, shown as 14 in 24-hour mode or "PM 2" in 12-hour mode, so the combo needs at least
        /// 24 items.
        /// </summary>
        private static void SetDisplaySearchHour(ComboBox cb, DateTime dt)
        {
            switch (Convert.ToInt32(dt.Hour))
            {
                case 0:
                    cb.Text = cb.Items[0].ToString();
                    break;
                case 1:
                    cb.Text = cb.Items[1].ToString();
                    break;
                case 2:
                    cb.Text = cb.Items[2].ToString();
                    break;
                case 3:
                    cb.Text = cb.Items[3].ToString();
                    break;
                case 4:
                    cb.Text = cb.Items[4].ToString();
                    break;
                case 5:
                    cb.Text = cb.Items[5].ToString();
                    break;
                case 6:
                    cb.Text = cb.Items[6].ToString();
                    break;
                case 7:
                    cb.Text = cb.Items[7].ToString();
                    break;
                case 8:
                    cb.Text = cb.Items[8].ToString();
                    break;
                case 9:
                    cb.Text = cb.Items[9].ToString();
                    break;
                case 10:
                    cb.Text = cb.Items[10].ToString();
                    break;
                case 11:
                    cb.Text = cb.Items[11].ToString();
                    break;
                case 12:
                    cb.Text = cb.Items[12].ToString();
                    break;
                case 13:
                    cb.Text = cb.Items[13].ToString();
                    break;
                case 14:
                    cb.Text = cb.Items[14].ToString();
                    break;
                case 15:
                    cb.Text = cb.Items[15].ToString();
                    break;
                case 16:
                    cb.Text = cb.Items[16].ToString();
                    break;
                case 17:
                    cb.Text = cb.Items[17].ToString();
                    break;
                case 18:
                    cb.Text = cb.Items[18].ToString();
                    break;
                case 19:
                    cb.Text = cb.Items[19].ToString();
                    break;
                case 20:
                    cb.Text = cb.Items[20].ToString();
                    break;
                case 21:
                    cb.Text = cb.Items[21].ToString();
                    break;
                case 22:
                    cb.Text = cb.Items[22].ToString();
                    break;
                case 23:
                    cb.Text = cb.Items[23].ToString();
                    break;
            }
        }

        /// <summary>
        /// Changes the icons of equipment whose health check failed to the NG icon.
        /// </summary>
        private void SetHealthCheckNgIcon()
        {
            // Each node of the event tree is checked against every NG equipment id. An equipment
            // node changes icon when its EquipmentId matches, while any other node is cast to
            // HierarchyEventNode and passed to ChangeCameraIconForEquipmentID once per id, so
            // every non-equipment node must be a HierarchyEventNode or the cast throws.
            foreach (EventTreeNode tnode in tvwEventSearchEquipmentUnit.GetAllEventTreeNodes())
            {
                var eTnode = tnode as EquipmentEventTreeNode;

                foreach (int i in _healthCheckNgEquipmentIdCollection)
                {
                    if (eTnode != null)
                    {
                        if (i == eTnode.EquipmentId)
                        {
                            // ChangeIconNG maps the node's current image index to an NG index, and
                            // that one index feeds ImageIndex, SelectedImageIndex and the Icon
                            // from MainForm_4K.GetIcon so that all three show the same image.
                            int imageIndex = IconManager.ChangeIconNG(eTnode.ImageIndex);
                            eTnode.ImageIndex = imageIndex;
                            eTnode.SelectedImageIndex = imageIndex;
                            eTnode.Icon = MainForm_4K.GetIcon(imageIndex, false);
                        }
                    }
                    else
                    {
                        ChangeCameraIconForEquipmentID((HierarchyEventNode)tnode, i);
                    }
                }
            }

            // The VMD tree gets the same per-node, per-id treatment as the event tree.
            foreach (EventTreeNode tnode in tvwVmdSearchEquipment.GetAllEventTreeNodes())
            {
                var eTnode = tnode as EquipmentEventTreeNode;

                foreach (int i in _healthCheckNgEquipmentIdCollection)
                {
                    if (eTnode != null)
                    {
                        if (i == eTnode.EquipmentId)
                        {
                            int imageIndex = IconManager.ChangeIconNG(eTnode.ImageIndex);
                            eTnode.ImageIndex = imageIndex;
                            eTnode.SelectedImageIndex = imageIndex;
                            eTnode.Icon = MainForm_4K.GetIcon(imageIndex, false);
                        }
                    }
                    else
                    {
                        ChangeCameraIconForEquipmentID((HierarchyEventNode)tnode, i);
                    }
                }
            }

        }

        /// <summary>
        /// Changes the icons of disconnected cameras to the NG icon.
        /// </summary>
        private void SetCameraDisconnectIcon()
        {
            // Visits only the checked nodes of the event tree. An equipment node is treated as a
            // site whose direct ChildrenNodes are cameras, and each child whose CameraId appears
            // in _disconnectedCameraIdCollection gets the NG icon.
            foreach (
            EventTreeNode tnode in tvwEventSearchEquipmentUnit.GetCheckedEventTreeNodes())
            {
                EquipmentEventTreeNode eTnode = tnode as EquipmentEventTreeNode; // Each Site Object

                if (eTnode != null)
                {
                    // The foreach casts each child to EquipmentEventTreeNode, so every child of a
                    // site node must be of that type.
                    foreach (EquipmentEventTreeNode cNode in eTnode.ChildrenNodes) // Single Camera
                    {
                        foreach (int cameraId in _disconnectedCameraIdCollection) // Disconnected list
                        {
                            if (cNode.CameraId == cameraId)
                            {
                                int imageIndex = IconManager.ChangeIconNG(cNode.ImageIndex);
                                
                                cNode.ImageIndex = imageIndex;
                                cNode.SelectedImageIndex = imageIndex;
                                cNode.Icon = MainForm_4K.GetIcon(imageIndex, false);
                                // On the event tree the changed icon is also made visible.
                                cNode.IconVisible = Visibility.Visible;
                            }
                        }
                    }
                }
                else
                {
                    // A hierarchy node receives the whole disconnected-id collection in one call,
                    // whereas the health-check path passes one id per call.
                    ChangeCameraIconForCameraID((HierarchyEventNode)tnode, this._disconnectedCameraIdCollection);
                }

            }

            // On the VMD tree every node is visited, and matching cameras are given the NG icon in
            // the same way.
            var treeNodeEventCollection = tvwVmdSearchEquipment.GetAllEventTreeNodes();
            foreach (EventTreeNode tnode in treeNodeEventCollection)
            {
                EquipmentEventTreeNode eTnode = tnode as EquipmentEventTreeNode;

                if (eTnode != null)
                {
                    foreach (EquipmentEventTreeNode cNode in eTnode.ChildrenNodes)
                    {
                        foreach (int cameraId in this._disconnectedCameraIdCollection)
                        {
                            // disconnect equipment unit icon change to disconnect icon.
                            if (cNode.CameraId == cameraId)
                            {
                                int imageIndex = IconManager.ChangeIconNG(cNode.ImageIndex);
                                cNode.ImageIndex = imageIndex;
                                cNode.SelectedImageIndex = imageIndex;
                                cNode.Icon = MainForm_4K.GetIcon(imageIndex, false);
                            }
                        }
                    }
                }
                else
                {
                    ChangeCameraIconForCameraID((HierarchyEventNode)tnode, this._disconnectedCameraIdCollection);
                }

            }
        }

        /// <summary>
        /// Returns the EquipmentType of the given equipment, or -1 when the equipment-info command
        /// is missing or not Success, when equipmentId is 0, or when GetEquipmentInfo returns a
        /// nonzero status. Nothing is cached, so every call queries again.
        /// </summary>
        private static int GetEquipmentType(int equipmentId)
        {
            CommandInfo commandInstance = null;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInstance);
            // The command must exist and report Success before its Command is cast to
            // IEquipmentInfo.
            if (commandInstance != null && commandInstance.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo asmAccessObject = (IEquipmentInfo)commandInstance.Command;
                EquipmentModel equipmentModel;

                // An equipmentId of 0 stops the && before GetEquipmentInfo is called, so id 0
                // always yields -1.
                if (equipmentId != 0 && asmAccessObject.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                {
                    return equipmentModel.EquipmentType;
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns the equipment name, first from _equipmentNameDictionary and otherwise through
        /// GetEquipmentInfo, storing only successful lookups. A failed lookup returns an empty
        /// string and is not stored, so the next call for that id queries again.
        /// </summary>
        private string GetEquipmentName(int equipmentId)
        {
            if (_equipmentNameDictionary.ContainsKey(equipmentId))
            {
                return _equipmentNameDictionary[equipmentId];
            }
            
            CommandInfo commandInstance = null;

            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out commandInstance);
            if (commandInstance != null && commandInstance.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo asmAccessObject = (IEquipmentInfo) commandInstance.Command;
                EquipmentModel equipmentModel;

                    // A status of 0 means the equipment was found. Add will not meet an existing
                    // key here, since ContainsKey returned false at the top of this method.
                    if (asmAccessObject.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                    {
                        _equipmentNameDictionary.Add(equipmentId , equipmentModel.EquipmentName);
                        return equipmentModel.EquipmentName;
                    }
            }
            return "";


        }

        /// <summary>
        /// Looks up camera names the same way, through the camera-info command. A cameraId of 0
        /// skips GetCameraInfo and returns an empty string, which is not stored.
        /// </summary>
        private string GetCameraName(int cameraId)
        {
            if (_cameraNameDictionary.ContainsKey(cameraId))
            {
                return _cameraNameDictionary[cameraId];
            }


            CommandInfo commandInstance = null;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out commandInstance);
            if (commandInstance != null && commandInstance.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo asmAccessObject = (ICameraInfo)commandInstance.Command;
                CameraModel cameraModel;

                if (cameraId != 0 && asmAccessObject.GetCameraInfo(cameraId, out cameraModel) == 0)
                {
                    _cameraNameDictionary.Add(cameraId, cameraModel.CameraName);
                    return cameraModel.CameraName;
                }
            }

            return "";
        }
    }
}

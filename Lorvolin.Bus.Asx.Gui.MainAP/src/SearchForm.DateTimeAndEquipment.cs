/*
 * Prepares the date pickers and the hour and minute combo boxes on the event and VMD search tabs.
 * It fills them from the clock or from the stored search conditions in _researchInfo. It also
 * marks health-check NG equipment and disconnected cameras in the two equipment trees, and looks
 * up equipment and camera names and types through PermissionController commands, caching the names
 * per form. It starts playback for the selected results, and checks whether the checked search
 * targets include a recorder of a given icon type. SetMarkAtDateTime has to fill the combo items
 * first, because SetDisplaySearchHour, SetDisplayDateTimeNow and SetDisplaySearchTime all read
 * Items by index.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Gui.GuiLib;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    public partial class SearchForm : Form
    {
        /// <summary>
        /// Set display mark at date and time
        /// </summary>
        private void SetMarkAtDateTime()
        {
            // The date format in SettingData picks one CustomFormat for all four date pickers. A
            // format value outside the five cases falls to default and leaves each picker's format
            // unchanged.
            switch (SettingData.Instance.DateFormat)
            {
                case AsDateFormat.YMD:
                    this.dtpEventSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpEventSearchToDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchFromDate.CustomFormat = "yyyy/MM/dd";
                    this.dtpVmdSearchToDate.CustomFormat = "yyyy/MM/dd";
                    break;
                case AsDateFormat.MDY:
                    this.dtpEventSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MM/dd/yyyy";
                    break;
                case AsDateFormat.DMY:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MM/yyyy";
                    break;
                // The text variants use "MMM", so a DateTimePicker shows the abbreviated month
                // name in place of the month number, for example 05/Mar/2024 under DMYText.
                case AsDateFormat.DMYText:
                    this.dtpEventSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "dd/MMM/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "dd/MMM/yyyy";
                    break;
                case AsDateFormat.MDYText:
                    this.dtpEventSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpEventSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchFromDate.CustomFormat = "MMM/dd/yyyy";
                    this.dtpVmdSearchToDate.CustomFormat = "MMM/dd/yyyy";
                    break;
                default:
                    break;
            }
            // 12/24 hours notation
            if (SettingData.Instance.TimeNotation)
            {
                // In 24-hour notation each hour combo gets the ints 0 to 23, so the index of an
                // item equals its hour. SetDisplaySearchHour depends on that. Items are appended,
                // not replaced, so each call adds another 24 entries.
                for (int i = 0; i < 24; i++)
                {
                    this.cboEventSearchFromHour.Items.Add(i);
                    this.cboEventSearchToHour.Items.Add(i);
                    this.cboVmdSearchFromHour.Items.Add(i);
                    this.cboVmdSearchToHour.Items.Add(i);
                }
            }
            else
            {
                // In 12-hour notation the hour combos are widened and moved left by 10, and the
                // minute combos and colon labels are moved right, to make room for labels such as
                // "AM 12". The VMD widths come from the event combos after those have already
                // grown: an event From width of 40 becomes 65, and the VMD From combo then becomes
                // 70 whatever its own width was. So these two lines must stay after the two above
                // them.
                this.cboEventSearchFromHour.Width = this.cboEventSearchFromHour.Width + 25;
                this.cboEventSearchToHour.Width = this.cboEventSearchToHour.Width + 25;
                this.cboVmdSearchFromHour.Width = this.cboEventSearchFromHour.Width + 5;
                this.cboVmdSearchToHour.Width = this.cboEventSearchToHour.Width + 5;
                this.cboEventSearchFromHour.Location = new Point(this.cboEventSearchFromHour.Location.X
                    - 10, this.cboEventSearchFromHour.Location.Y);
                this.cboEventSearchToHour.Location = new Point(this.cboEventSearchToHour.Location.X
                    - 10, this.cboEventSearchToHour.Location.Y);
                this.cboVmdSearchFromHour.Location = new Point(this.cboVmdSearchFromHour.Location.X
                    - 10, this.cboVmdSearchFromHour.Location.Y);
                this.cboVmdSearchToHour.Location = new Point(this.cboVmdSearchToHour.Location.X
                    - 10, this.cboVmdSearchToHour.Location.Y);
                // The event minute combos move right by 15 and the VMD minute combos by 20.
                // lblColon1 and lblColon2 take the same 15, and lblColon3 and lblColon4 the same
                // 20. Each call of this method in 12-hour mode shifts and widens again.
                this.cboEventSearchFromMinute.Location = new Point(this.cboEventSearchFromMinute.Location.X
                    + 15, this.cboEventSearchFromMinute.Location.Y);
                this.cboEventSearchToMinute.Location = new Point(this.cboEventSearchToMinute.Location.X
                    + 15, this.cboEventSearchToMinute.Location.Y);
                this.cboVmdSearchFromMinute.Location = new Point(this.cboVmdSearchFromMinute.Location.X
                    + 20, this.cboVmdSearchFromMinute.Location.Y);
                this.cboVmdSearchToMinute.Location = new Point(this.cboVmdSearchToMinute.Location.X
                    + 20, this.cboVmdSearchToMinute.Location.Y);
                this.lblColon1.Location = new Point(this.lblColon1.Location.X + 15,
                    this.lblColon1.Location.Y);
                this.lblColon2.Location = new Point(this.lblColon2.Location.X + 15,
                    this.lblColon2.Location.Y);
                this.lblColon3.Location = new Point(this.lblColon3.Location.X + 20,
                    this.lblColon3.Location.Y);
                this.lblColon4.Location = new Point(this.lblColon4.Location.X + 20,
                    this.lblColon4.Location.Y);

                // The loop index j is the 24-hour value, so the items run AM 12, AM 1 to AM 11, PM
                // 12, PM 1 to PM 11. Index 15 holds "PM 3", which keeps the index-equals-hour rule
                // of the 24-hour branch. The default case cannot be reached for j in 0 to 23.
                for (int j = 0; j < 24; j++)
                {
                    switch (j)
                    {
                        case 0:
                            this.cboEventSearchFromHour.Items.Add("AM 12");
                            this.cboEventSearchToHour.Items.Add("AM 12");
                            this.cboVmdSearchFromHour.Items.Add("AM 12");
                            this.cboVmdSearchToHour.Items.Add("AM 12");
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
                            this.cboEventSearchFromHour.Items.Add("AM " + j);
                            this.cboEventSearchToHour.Items.Add("AM " + j);
                            this.cboVmdSearchFromHour.Items.Add("AM " + j);
                            this.cboVmdSearchToHour.Items.Add("AM " + j);
                            break;

                        case 12:
                            this.cboEventSearchFromHour.Items.Add("PM 12");
                            this.cboEventSearchToHour.Items.Add("PM 12");
                            this.cboVmdSearchFromHour.Items.Add("PM 12");
                            this.cboVmdSearchToHour.Items.Add("PM 12");
                            break;

                        case 13:
                            this.cboEventSearchFromHour.Items.Add("PM 1");
                            this.cboEventSearchToHour.Items.Add("PM 1");
                            this.cboVmdSearchFromHour.Items.Add("PM 1");
                            this.cboVmdSearchToHour.Items.Add("PM 1");
                            break;

                        case 14:
                            this.cboEventSearchFromHour.Items.Add("PM 2");
                            this.cboEventSearchToHour.Items.Add("PM 2");
                            this.cboVmdSearchFromHour.Items.Add("PM 2");
                            this.cboVmdSearchToHour.Items.Add("PM 2");
                            break;

                        case 15:
                            this.cboEventSearchFromHour.Items.Add("PM 3");
                            this.cboEventSearchToHour.Items.Add("PM 3");
                            this.cboVmdSearchFromHour.Items.Add("PM 3");
                            this.cboVmdSearchToHour.Items.Add("PM 3");
                            break;

                        case 16:
                            this.cboEventSearchFromHour.Items.Add("PM 4");
                            this.cboEventSearchToHour.Items.Add("PM 4");
                            this.cboVmdSearchFromHour.Items.Add("PM 4");
                            this.cboVmdSearchToHour.Items.Add("PM 4");
                            break;

                        case 17:
                            this.cboEventSearchFromHour.Items.Add("PM 5");
                            this.cboEventSearchToHour.Items.Add("PM 5");
                            this.cboVmdSearchFromHour.Items.Add("PM 5");
                            this.cboVmdSearchToHour.Items.Add("PM 5");
                            break;

                        case 18:
                            this.cboEventSearchFromHour.Items.Add("PM 6");
                            this.cboEventSearchToHour.Items.Add("PM 6");
                            this.cboVmdSearchFromHour.Items.Add("PM 6");
                            this.cboVmdSearchToHour.Items.Add("PM 6");
                            break;

                        case 19:
                            this.cboEventSearchFromHour.Items.Add("PM 7");
                            this.cboEventSearchToHour.Items.Add("PM 7");
                            this.cboVmdSearchFromHour.Items.Add("PM 7");
                            this.cboVmdSearchToHour.Items.Add("PM 7");
                            break;

                        case 20:
                            this.cboEventSearchFromHour.Items.Add("PM 8");
                            this.cboEventSearchToHour.Items.Add("PM 8");
                            this.cboVmdSearchFromHour.Items.Add("PM 8");
                            this.cboVmdSearchToHour.Items.Add("PM 8");
                            break;

                        case 21:
                            this.cboEventSearchFromHour.Items.Add("PM 9");
                            this.cboEventSearchToHour.Items.Add("PM 9");
                            this.cboVmdSearchFromHour.Items.Add("PM 9");
                            this.cboVmdSearchToHour.Items.Add("PM 9");
                            break;

                        case 22:
                            this.cboEventSearchFromHour.Items.Add("PM 10");
                            this.cboEventSearchToHour.Items.Add("PM 10");
                            this.cboVmdSearchFromHour.Items.Add("PM 10");
                            this.cboVmdSearchToHour.Items.Add("PM 10");
                            break;

                        case 23:
                            this.cboEventSearchFromHour.Items.Add("PM 11");
                            this.cboEventSearchToHour.Items.Add("PM 11");
                            this.cboVmdSearchFromHour.Items.Add("PM 11");
                            this.cboVmdSearchToHour.Items.Add("PM 11");
                            break;

                        default:
                            break;
                    }
                }
            }


            // Minutes 0 to 9 are added as the strings "00" to "09" and minutes 10 to 59 as ints,
            // so index k holds minute k. Callers that set Text for a minute under 10 prepend "0"
            // so the text matches these padded items.
            for (int k = 0; k < 60; k++)
            {
                if (k < 10)
                {
                    this.cboEventSearchFromMinute.Items.Add("0" + k);
                    this.cboEventSearchToMinute.Items.Add("0" + k);
                    this.cboVmdSearchFromMinute.Items.Add("0" + k);
                    this.cboVmdSearchToMinute.Items.Add("0" + k);
                }
                else
                {
                    this.cboEventSearchFromMinute.Items.Add(k);
                    this.cboEventSearchToMinute.Items.Add(k);
                    this.cboVmdSearchFromMinute.Items.Add(k);
                    this.cboVmdSearchToMinute.Items.Add(k);
                }
            }
        }
        /// <summary>
        /// Set Default display follow system date
        /// </summary>
        /// <param name="eventSearch">event search or not</param>
        /// <param name="vmdSearch">vmd search or not</param>
        private void SetDisplayDateTimeNow(bool eventSearch, bool vmdSearch)
        {
            // The event tab accepts 2005-01-01 00:00:00 to 2034-12-31 23:59:59. If the clock is
            // outside that range, all four combos show their first item and both pickers show
            // 2005-01-01. Otherwise they show the current hour, minute and date. The flag named
            // greater is true when now is before the start, and less is true when now is after the
            // end.
            if (eventSearch)
            {
                DateTime eventSearchFromDate = new DateTime(2005, 1, 1,
                    0, 0, 0);
                DateTime eventSearchToDate = new DateTime(2034, 12,
                    31, 23, 59,
                    59);

                DateTime nowDate = DateTime.Now;
                bool greater = (nowDate < eventSearchFromDate);
                bool less = (nowDate > eventSearchToDate);

                if ((greater) || (less))
                {
                    // Items[0] is 0 or "AM 12" for hours and "00" for minutes, so the out-of-range
                    // fallback reads as midnight. This throws if SetMarkAtDateTime has not filled
                    // the items yet.
                    this.cboEventSearchFromHour.Text = this.cboEventSearchFromHour.Items[0].ToString();
                    this.cboEventSearchToHour.Text = this.cboEventSearchToHour.Items[0].ToString();
                    this.cboEventSearchFromMinute.Text = this.cboEventSearchFromMinute.Items[0].ToString();
                    this.cboEventSearchToMinute.Text = this.cboEventSearchToMinute.Items[0].ToString();
                    this.dtpEventSearchFromDate.Value = new DateTime(2005, 1, 1);
                    this.dtpEventSearchToDate.Value = new DateTime(2005, 1, 1);
                }
                else
                {
                    // Both the From and To combos get the same current hour, so a fresh event
                    // search starts and ends at the same minute of today.
                    SetDisplaySearchHour(this.cboEventSearchFromHour, DateTime.Now);
                    SetDisplaySearchHour(this.cboEventSearchToHour, DateTime.Now);
                    // A minute under 10 is given a leading "0" to match the "00" to "09" items.
                    // For example, minute 7 becomes "07". Convert.ToString on the already built
                    // string returns it as is.
                    if (DateTime.Now.Minute < 10)
                    {
                        this.cboEventSearchFromMinute.Text =
                            Convert.ToString("0" + DateTime.Now.Minute, CultureInfo.InvariantCulture);
                        this.cboEventSearchToMinute.Text =
                            Convert.ToString("0" + DateTime.Now.Minute, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.cboEventSearchFromMinute.Text =
                            Convert.ToString(DateTime.Now.Minute, CultureInfo.InvariantCulture);
                        this.cboEventSearchToMinute.Text =
                            Convert.ToString(DateTime.Now.Minute, CultureInfo.InvariantCulture);
                    }

                    // Only the date part goes to the pickers, because the hour and minute are held
                    // by the combos.
                    this.dtpEventSearchFromDate.Value = DateTime.Now.Date;
                    this.dtpEventSearchToDate.Value = DateTime.Now.Date;
                }
            }

            // The VMD tab uses the same logic with a range that starts at 2008-01-01. The
            // out-of-range fallback date is 2008-01-01.
            if (vmdSearch)
            {
                DateTime vmdSearchFromDate = new DateTime(2008, 1, 1,
                    0, 0, 0);
                DateTime vmdSearchToDate = new DateTime(2034, 12, 31,
                    23, 59, 59);

                DateTime nowDate = DateTime.Now;
                bool greater = (nowDate < vmdSearchFromDate);
                bool less = (nowDate > vmdSearchToDate);

                if ((greater) || (less))
                {
                    // The fallback texts are read from the event combos' first items.
                    // SetMarkAtDateTime adds identical items to the event and VMD combos, so these
                    // equal the VMD combos' own first items.
                    this.cboVmdSearchFromHour.Text = this.cboEventSearchFromHour.Items[0].ToString();
                    this.cboVmdSearchToHour.Text = this.cboEventSearchToHour.Items[0].ToString();
                    this.cboVmdSearchFromMinute.Text = this.cboEventSearchFromMinute.Items[0].ToString();
                    this.cboVmdSearchToMinute.Text = this.cboEventSearchToMinute.Items[0].ToString();
                    this.dtpVmdSearchFromDate.Value = new DateTime(2008, 1, 1);
                    this.dtpVmdSearchToDate.Value = new DateTime(2008, 1, 1);
                }
                else
                {
                    SetDisplaySearchHour(this.cboVmdSearchFromHour, DateTime.Now);
                    SetDisplaySearchHour(this.cboVmdSearchToHour, DateTime.Now);
                    if (DateTime.Now.Minute < 10)
                    {
                        this.cboVmdSearchFromMinute.Text =
                            Convert.ToString("0" + DateTime.Now.Minute, CultureInfo.InvariantCulture);
                        this.cboVmdSearchToMinute.Text =
                            Convert.ToString("0" + DateTime.Now.Minute, CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this.cboVmdSearchFromMinute.Text =
                            Convert.ToString(DateTime.Now.Minute, CultureInfo.InvariantCulture);
                        this.cboVmdSearchToMinute.Text =
                            Convert.ToString(DateTime.Now.Minute, CultureInfo.InvariantCulture);
                    }
                    this.dtpVmdSearchFromDate.Value = DateTime.Now.Date;
                    this.dtpVmdSearchToDate.Value = DateTime.Now.Date;
                }
            }
        }
        /// <summary>
        /// Set combo-box day date time
        /// </summary>
        private static void SetDisplaySearchHour(ComboBox cb, DateTime dt)
        {
            // Each case sets Text to Items[hour], so an hour h picks item h. Hour 13 shows 13 in
            // 24-hour notation and "PM 1" in 12-hour notation. DateTime.Hour is always 0 to 23, so
            // default is never taken. The combo must already hold at least 24 items or the indexer
            // throws.
            switch (Convert.ToInt32(dt.Hour, CultureInfo.InvariantCulture))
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
                default:
                    break;
            }
        }
        /// <summary>
        /// Display camera icon mark for health check NG equipment
        /// </summary>
        private void SetHealthCheckNgIcon()
        {
            // Only the top-level nodes of the two trees are visited. An equipment node whose
            // EquipmentId is in the NG collection gets the image index returned by
            // IconManager.ChangeIconNG, for both its normal and selected image. Every other node
            // is cast to HierarchyNode, which throws if the node is neither type. That node is
            // handed to ChangeCameraIconForEquipmentID once for each NG id. An empty collection
            // changes nothing.
            foreach (TreeNode node in this.tvwEventSearchEquipmentUnit.Nodes)
            {
                EquipmentTreeNode eqNode = node as EquipmentTreeNode;

                foreach (int equipmentId in this._healthCheckNgEquipmentIdCollection)
                {
                    if (eqNode != null)
                    {
                        if (equipmentId == eqNode.EquipmentId)
                        {
                            int imageIndex = IconManager.ChangeIconNG(eqNode.ImageIndex);
                            eqNode.ImageIndex = imageIndex;
                            eqNode.SelectedImageIndex = imageIndex;
                        }
                    }
                    else
                    {
                        ChangeCameraIconForEquipmentID((HierarchyNode)node, equipmentId);
                    }
                }
            }

            // The VMD equipment tree gets the same per-node treatment as the event tree above.
            foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
            {
                EquipmentTreeNode eqNode = node as EquipmentTreeNode;

                foreach (int equipmentId in this._healthCheckNgEquipmentIdCollection)
                {
                    if (eqNode != null)
                    {
                        if (equipmentId == eqNode.EquipmentId)
                        {
                            int imageIndex = IconManager.ChangeIconNG(eqNode.ImageIndex);
                            eqNode.ImageIndex = imageIndex;
                            eqNode.SelectedImageIndex = imageIndex;
                        }
                    }
                    else
                    {
                        ChangeCameraIconForEquipmentID((HierarchyNode)node, equipmentId);
                    }
                }
            }
        }
        /// <summary>
        /// Set icon disconnect camera
        /// </summary>
        private void SetCameraDisconnectIcon()
        {
            // For a top-level equipment node, each child is compared by CameraId with every id in
            // the disconnected-camera collection. The foreach cast requires every child to be an
            // EquipmentTreeNode. A hierarchy node gets the whole collection in one call to
            // ChangeCameraIconForCameraID, not one call per id as in SetHealthCheckNgIcon.
            foreach (TreeNode node in this.tvwEventSearchEquipmentUnit.Nodes)
            {
                EquipmentTreeNode eqNode = node as EquipmentTreeNode;

                if (eqNode != null)
                {
                    foreach (EquipmentTreeNode camNode in eqNode.Nodes)
                    {
                        foreach (int cameraId in this._disconnectedCameraIdCollection)
                        {
                            if (camNode.CameraId == cameraId)
                            {
                                int imageIndex = IconManager.ChangeIconNG(camNode.ImageIndex);
                                camNode.ImageIndex = imageIndex;
                                camNode.SelectedImageIndex = imageIndex;
                            }
                        }
                    }
                }
                else
                {
                    ChangeCameraIconForCameraID((HierarchyNode)node, this._disconnectedCameraIdCollection);
                }
            }

            // The VMD equipment tree is handled the same way as the event tree above.
            foreach (TreeNode node in this.tvwVmdSearchEquipment.Nodes)
            {
                EquipmentTreeNode eqNode = node as EquipmentTreeNode;

                if (eqNode != null)
                {
                    foreach (EquipmentTreeNode camNode in eqNode.Nodes)
                    {
                        foreach (int cameraId in this._disconnectedCameraIdCollection)
                        {
                            if (camNode.CameraId == cameraId)
                            {
                                int imageIndex = IconManager.ChangeIconNG(camNode.ImageIndex);
                                camNode.ImageIndex = imageIndex;
                                camNode.SelectedImageIndex = imageIndex;
                            }
                        }
                    }
                }
                else
                {
                    ChangeCameraIconForCameraID((HierarchyNode)node, this._disconnectedCameraIdCollection);
                }
            }
        }

        /// <summary>
        /// Returns the EquipmentType from the equipment-info command when GetEquipmentInfo returns
        /// 0. It returns -1 when the command query fails, when the lookup returns anything else, or
        /// when equipmentId is 0, in which case no lookup is made. Unlike the name lookups, the
        /// type is not cached, so each call queries the command again.
        /// </summary>
        private static int GetEquipmentType(int equipmentId)
        {
            CommandInfo result;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out result);
            if (result != null   && result.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo command = (IEquipmentInfo)result.Command;
                if (equipmentId != 0)
                {
                    EquipmentModel equipmentModel = null;
                    if (command.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                    {
                        return equipmentModel.EquipmentType;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// Names are served from _equipmentNameDictionary when present. Only a successful lookup,
        /// where GetEquipmentInfo returns 0, is added to the cache. A failed lookup returns an
        /// empty string and is tried again on the next call. Unlike GetCameraName, an id of 0 is
        /// still passed to GetEquipmentInfo.
        /// </summary>
        private string GetEquipmentName(int equipmentId)
        {
            if (this._equipmentNameDictionary.ContainsKey(equipmentId))
            {
                return this._equipmentNameDictionary[equipmentId];
            }

            CommandInfo result;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_EQUIPMENTINFO, null, out result);
            if (result != null
                && result.CommandStatus == CommandStatus.Success)
            {
                IEquipmentInfo command = (IEquipmentInfo)result.Command;
                EquipmentModel equipmentModel = null;
                if (command.GetEquipmentInfo(equipmentId, out equipmentModel) == 0)
                {
                    this._equipmentNameDictionary.Add(equipmentId, equipmentModel.EquipmentName);
                    return equipmentModel.EquipmentName;
                }
            }
            return "";
        }
        /// <summary>
        /// Works like GetEquipmentName through the camera-info command and _cameraNameDictionary. A
        /// cameraId of 0 returns an empty string without any lookup and is never cached.
        /// </summary>
        private string GetCameraName(int cameraId)
        {
            if (this._cameraNameDictionary.ContainsKey(cameraId))
            {
                return this._cameraNameDictionary[cameraId];
            }

            CommandInfo result;
            PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out result);
            if (result != null
                && result.CommandStatus == CommandStatus.Success)
            {
                ICameraInfo command = (ICameraInfo)result.Command;
                if (cameraId != 0)
                {
                    CameraModel cameraModel = null;
                    if (command.GetCameraInfo(cameraId, out cameraModel) == 0)
                    {
                        this._cameraNameDictionary.Add(cameraId, cameraModel.CameraName);
                        return cameraModel.CameraName;
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Starts playback for every selected row of the last search result list. Each row's Tag
        /// must be a SearchResultItem or the cast throws. One ImageInfo object is created before
        /// the loop, and its fields are written again for each row before StartPlay is called. The
        /// wait cursor set here is not restored in this method.
        /// </summary>
        private void SetOneStrokePlayImageInfo()
        {
            this.Cursor = Cursors.WaitCursor;
            ImageAreaUC.ImageInfo imageInfo = new ImageAreaUC.ImageInfo();
            foreach (ListViewItem item in this._lvwLastSearchResult.SelectedItems)
            {
                SearchResultItem searchRetItem = (SearchResultItem)item.Tag;

                // Equipment and camera names come from the cached lookups. The type and icon type
                // are queried for every row, and the icon type is read through EquipmentManager
                // with the ICON_TYPE key.
                imageInfo.equipmentID = searchRetItem.EquipmentId;
                imageInfo.equipmentName = this.GetEquipmentName(searchRetItem.EquipmentId);
                imageInfo.equipmentType = GetEquipmentType(searchRetItem.EquipmentId);
                imageInfo.cameraCH = searchRetItem.ChannelId;
                imageInfo.cameraID = searchRetItem.CameraId;
                imageInfo.cameraName = GetCameraName(searchRetItem.CameraId);
                imageInfo.type = COMMAND_TYPE_LIVE;
                imageInfo.iconType = EquipmentManager.Instance.GetInfo(
                    searchRetItem.EquipmentId, ICON_TYPE, null);
                imageInfo.additionImageInfo.alarmMessage = "";
                imageInfo.getTarget = 0;
                imageInfo.isLive = false;

                // write event log
                OperationLogWriter.Write("OPE_LOG_EVENT_SERCH_PLAY", imageInfo.equipmentID, imageInfo.cameraID, "OPE_LOG_FORMNAME_MAIN");

                // Only an event search whose SdBackupSearch is NoPriority asks StartPlay to look
                // in both the recorder and the SD card. Every other event setting, and every VMD
                // search, plays from the recorder only. The operation log is written before
                // playback for each row.
                if(this._researchInfo.searchType == KindOfSearch.Event)
                {
                    if (this._researchInfo.eventSearchCondition.SdBackupSearch == SearchEventExistence.NoPriority)
                    {
                        this.StartPlay(imageInfo, searchRetItem.RecordDateTime, SdSearchStatus.Recorder | SdSearchStatus.Sd);
                    }
                    else
                    {
                        this.StartPlay(imageInfo, searchRetItem.RecordDateTime, SdSearchStatus.Recorder);
                    }
                }
                else
                {
                    this.StartPlay(imageInfo, searchRetItem.RecordDateTime, SdSearchStatus.Recorder);
                }
            }
            // Setting DialogResult on a form shown with ShowDialog closes it, so this runs after
            // all selected rows have been started.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Set display search time
        /// </summary>
        private void SetDisplaySearchTime()
        {
            // Restores the event tab from the stored event condition, using the local-time form of
            // its start and end times. When there is no stored condition, the tab falls back to
            // the current time through SetDisplayDateTimeNow(true, false), which leaves the VMD
            // controls alone.
            if (this._researchInfo.eventSearchCondition != null)
            {
                SetDisplaySearchHour(this.cboEventSearchFromHour, this._researchInfo.eventSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(this.cboEventSearchToHour, this._researchInfo.eventSearchCondition.EndTime.LocalTime);
                if (this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    // The padding rule is the same as in SetDisplayDateTimeNow: minute 5 becomes
                    // "05" so it matches the item strings.
                    this.cboEventSearchFromMinute.Text = "0" + this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    this.cboEventSearchFromMinute.Text = this._researchInfo.eventSearchCondition.StartTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                if (this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    this.cboEventSearchToMinute.Text = "0" + this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    this.cboEventSearchToMinute.Text = this._researchInfo.eventSearchCondition.EndTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }

                // The pickers get the full local start and end values. Their custom formats show
                // only the date, and the time of day is shown by the combos set above.
                this.dtpEventSearchFromDate.Value = this._researchInfo.eventSearchCondition.StartTime.LocalTime;
                this.dtpEventSearchToDate.Value = this._researchInfo.eventSearchCondition.EndTime.LocalTime;
            }
            else
            {
                SetDisplayDateTimeNow(true, false);
            }

            // The VMD tab is restored from the stored VMD condition in the same way. When that
            // condition is null, it falls back to SetDisplayDateTimeNow(false, true).
            if (this._researchInfo.vmdSearchCondition != null)
            {
                SetDisplaySearchHour(this.cboVmdSearchFromHour, this._researchInfo.vmdSearchCondition.StartTime.LocalTime);
                SetDisplaySearchHour(this.cboVmdSearchToHour, this._researchInfo.vmdSearchCondition.EndTime.LocalTime);
                if (this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute < 10)
                {
                    this.cboVmdSearchFromMinute.Text = "0" + this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    this.cboVmdSearchFromMinute.Text = this._researchInfo.vmdSearchCondition.StartTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                if (this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute < 10)
                {
                    this.cboVmdSearchToMinute.Text = "0" + this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    this.cboVmdSearchToMinute.Text = this._researchInfo.vmdSearchCondition.EndTime.LocalTime.Minute.ToString(CultureInfo.InvariantCulture);
                }

                this.dtpVmdSearchFromDate.Value = this._researchInfo.vmdSearchCondition.StartTime.LocalTime;
                this.dtpVmdSearchToDate.Value = this._researchInfo.vmdSearchCondition.EndTime.LocalTime;
            }
            else
            {
                SetDisplayDateTimeNow(false, true);
            }
        }
        /// <summary>
        /// Check store HD600
        /// </summary>
        /// <returns>result</returns>
        private bool CheckFindHD600()
        {
            // Tab index 0 checks the event search targets and tab index 1 the VMD search targets
            // for a recorder whose icon type is "HD600". Any other selected tab returns false.
            if (this.tabSearch.SelectedIndex.Equals(0))
            {
                string[] result ={ "HD600" };
                return this.CheckFindRecorderEventSearch(result);
            }
            if (this.tabSearch.SelectedIndex.Equals(1))
            {
                string[] result = { "HD600" };
                return this.CheckFindRecorderVMDSearch(result);
            }
            return false;
        }
        /// <summary>
        /// Search the type of record with event in event search page
        /// </summary>
        /// <param name="recorderTypes">input</param>
        /// <returns>result</returns>
        private bool CheckFindRecorderEventSearch(string[] recorderTypes)
        {
            // The checked radio button picks the target source: the recorder tree, the group list,
            // or the map list when neither of the first two is checked. The search returns true at
            // the first target whose ICON_TYPE value equals one of recorderTypes, and false when
            // none matches or nothing is checked.
            if (this.rboEventSearchRecorderUnit.Checked)
            {
                foreach (TreeNode node in this.tvwEventSearchEquipmentUnit.Nodes)
                {
                    if (node.Checked)
                    {
                        EquipmentTreeNode parentNode = node as EquipmentTreeNode;
                        foreach (string searchType in recorderTypes)
                        {
                            // A recorder node is compared directly. A hierarchy node is searched
                            // through CheckRecorderTypeForHierarchyNode for each type.
                            if (parentNode != null)
                            {
                                // string.Equals(object) is false when GetInfo returns null or a
                                // non-string, so such equipment never matches.
                                if (searchType.Equals(EquipmentManager.Instance.GetInfo(parentNode.EquipmentId, ICON_TYPE, null)))
                                {
                                    return true;
                                }
                                continue;
                            }
                            // A top-level node that is not an equipment node is taken as a
                            // hierarchy node. The as cast yields null for any other node type, and
                            // that null is passed on to CheckRecorderTypeForHierarchyNode.
                            HierarchyNode hierParentNode = node as HierarchyNode;

                            if (this.CheckRecorderTypeForHierarchyNode(hierParentNode, searchType))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            else if (this.rboEventSearchGroupUnit.Checked)
            {
                // Each checked group item is scanned over its first ScreenCount slots, so its
                // EquipmentId array must be at least that long. A slot with EquipmentId 0 is empty
                // and is skipped.
                foreach (ListViewItem node in this.lvwEventSearchGroupUnit.CheckedItems)
                {
                    GroupListItem item = (GroupListItem)node;
                    for (int i = 0; i < item.ScreenCount; i++)
                    {
                        if (item.EquipmentId[i] != 0)
                        {
                            foreach (string searchType in recorderTypes)
                            {
                                if (searchType.Equals(EquipmentManager.Instance.GetInfo(item.EquipmentId[i], ICON_TYPE, null)))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Each checked map item is scanned over the length of its CameraId array but
                // indexes EquipmentId, so EquipmentId must be at least as long as CameraId. Items
                // with no cameras are skipped, and so is equipment id 0.
                foreach (ListViewItem node in this.lvwEventSearchMapUnit.CheckedItems)
                {
                    MapListItem item = (MapListItem)node;
                    if (item.CameraId.Length != 0)
                    {
                        for (int i = 0; i < item.CameraId.Length; i++)
                        {
                            if (item.EquipmentId[i] != 0)
                            {
                                foreach (string searchType in recorderTypes)
                                {
                                    if (searchType.Equals(EquipmentManager.Instance.GetInfo(item.EquipmentId[i], ICON_TYPE, null)))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}

/*
 * Builds a list of registered faces and handles its column sorting and the events it passes on to
 * the page that hosts it. On construction it posts a JSON request for the registered face list to
 * the broker server. It turns each returned record into a RefferPersonData, sorts the records by
 * name and puts the array in the list view's DataContext. Header clicks re-sort the ItemsSource.
 * SetDayFormat rewrites the displayed registration times from the DataContext array. Selection
 * changes, double clicks on rows and the filter menu item are raised as events for the host.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
	/// <summary>
	/// UCFaceSelectList.xaml の相互作用ロジック
	/// </summary>
    public partial class UCFaceSelectList : ucDateTimeContain
	{
		public event MySelectionChange SelectionChangeEvent;
		public event MyMouseDoubleClickOnList MouseDoubleClickOnListEvent;
		public event MySelAsFilterMenuOnList SelAsFilterMenuOnList;

		/// <summary>
		/// Set by the host. The constructor reads it for the error dialog, so a value assigned only
		/// after construction does not reach that dialog.
		/// </summary>
		public Window Owner { get; set; }

		/// <summary>
		/// リストに表示する色々
		/// </summary>
		public IEnumerable<RefferPersonData> ListItems
		{
            get
            {
                // Returns null rather than an empty sequence when the list has no rows, so callers
                // must check for null.
                if (registerListview.Items == null || registerListview.Items != null && registerListview.Items.Count == 0)//表示はされていないので
                {
                    return null;
                }

                // The cast assumes ItemsSource holds RefferPersonData items; another element type
                // makes the cast throw.
                return (IEnumerable<RefferPersonData>)registerListview.ItemsSource;
            }
			set
			{
				registerListview.ItemsSource = value;
			}
		}

		/// <summary>
		/// One flag serves every column. True means the next header click sorts descending. It
		/// starts true because the list first appears in ascending name order, so the first click
		/// on the name column reverses it.
		/// </summary>
		private bool IsSortAsc = true;

        public UCFaceSelectList()
		{
			try
			{
				InitializeComponent();

                // In the designer the server request is skipped, leaving an empty list.
                if(DesignerProperties.GetIsInDesignMode(this))
                {
                    return;
                }

                ArrayList detail = new ArrayList();

                JsonUtil JsonUtil = new JsonUtil();
                String jsonStr = JsonUtil.CreateJsonForRegistFaceList("1");

                InterfaceHeader iHeader = new InterfaceHeader();
                XmlConfig.ServerInfo serverInfo = XmlConfig.GetBrokerNode();
                // PostJson fills iHeader from the response. Its XStatus is read next to tell
                // whether the server reported a failure.
                String resStr = JsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2,serverInfo.IpAddr,serverInfo.Port), jsonStr,iHeader);

                bool bRes = false;
                // bRes is true on failure. In that case the list is still set up, but empty, and
                // the error dialog is shown further down.
                if (FaceMatchingConst.RES_NG == iHeader.XStatus[0])
                {
                    bRes = true;
                }

                if (!bRes)
                {
                    dynamic res = JsonUtil.JsonToDynamicData(resStr);
                    // data_count may arrive as a string such as "3" or as a number; both become a
                    // count that is compared with 0.
                    dynamic dataCount = (res.data_count is string) ? int.Parse(res.data_count) : res.data_count;
                    if (res != null && dataCount != 0)
                    {
                        foreach (dynamic registerData in res.sect_result)
                        {
                            String category;

                            // The sex code is turned into a localized label for display. Any code
                            // other than the three known values gets an empty label, while the raw
                            // code is still stored as well.
                            if (FaceMatchingConst.MAN == registerData.sex)
                            {
                                category = Properties.Resources.STR_03_013;
                            }
                            else if (FaceMatchingConst.WOMAN == registerData.sex)
                            {
                                category = Properties.Resources.STR_03_014;
                            }
                            else if (FaceMatchingConst.UNKNOWN == registerData.sex)
                            {
                                category = Properties.Resources.STR_03_015;
                            }
                            else
                            {
                                category = "";
                            }

                           string  webFacePath = CommonUtil.MakeFaceUrl(serverInfo.IpAddr, serverInfo.Port, "2", registerData.img_matching_id, JsonUtil.GetCheckKey(), null);

                            // The display name joins first and last name with one space. The age
                            // text uses "-" when age is null or empty. The registration date is
                            // converted from UTC to local time twice: once as formatted text, once
                            // as the raw DateTime that SetListDateTimeFormat later reformats from.
                            RefferPersonData tp = new RefferPersonData(registerData.user_id,
                                JsonUtil.ConvUriToImage(registerData.registered_img_binary),
                                JsonUtil.GetSmallImageUri(webFacePath),
                                GetFormatedDate(DateTimeUtil.ConvUTCToLocalDateTime(registerData.registration_date), 0),
                                DateTimeUtil.ConvUTCToLocalDateTime(registerData.registration_date),
                                registerData.first_name + " " + registerData.last_name,
                                String.Format(Properties.Resources.STR_05_012, (String.IsNullOrEmpty(registerData.age))? "-" : registerData.age),
                                registerData.age,
                                category,
                                registerData.sex,
                                registerData.remarks,
                                registerData.category,
                                registerData.threshold);

                            tp.Matching = registerData.matching_status;

                            detail.Add(tp);
                        }
                    }
                    res = null;
                }

                RefferPersonData[] DataArray = (RefferPersonData[])detail.ToArray(typeof(RefferPersonData));
                
                // The array is copied and then ordered by name. The DataContext therefore holds a
                // name-sorted array that header sorting never changes, because Sort only replaces
                // ItemsSource.
                var cloned = ((RefferPersonData[])DataArray.Clone()).OrderBy(p => p.name);
                registerListview.DataContext = cloned.ToArray();

                if (bRes)
                {
                    // The dialog is modal, so the constructor does not return until the user
                    // closes it.
                    UCDialog UCDialog = new UCDialog();
                    UCDialog.Owner = Owner;
                    UCDialog.AddMessage(Properties.Resources.STR_01_056, false);
                    UCDialog.AddMessage(Properties.Resources.STR_01_057, false);
                    UCDialog.SetBtnName(Properties.Resources.STR_01_045);
                    UCDialog.ShowDialog();
                }

                DataArray = null;
                cloned = null;
            }
            catch (Exception ex)
            {
                // Any failure during loading is passed to the shared handler and the control stays
                // in place with whatever was set before the error.
                ExceptionAfterProc.AfterProc(ex);
            }
        }

		private void nameHeader_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (registerListview.Items == null || registerListview.Items != null && registerListview.Items.Count == 0)//表示はされていないので
				{
					return;
				}

				// The header's Tag picks the sort key. Headers whose Tag is not one of the five
				// names below are ignored.
				String headName = (String)((GridViewColumnHeader)sender).Tag;

				if(headName != "TimeName"
					&& headName != "Age"
					&& headName != "Sex"
					&& headName != "Remarks"
                    && headName != "Category")
				{
					return;
				}

				Sort(headName);
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Sorts whatever ItemsSource currently holds and flips the shared direction flag. Example:
        /// clicking Age sorts age descending. Clicking Sex next sorts sex ascending, because the
        /// flag is no longer tied to the column.
        /// </summary>
        private void Sort(string headName)
        {
            try
            {
                // A null ItemsSource would make OrderBy throw; nameHeader_Click returns early when
                // the list has no rows.
                var cloned = (IEnumerable<RefferPersonData>)registerListview.ItemsSource;
                IEnumerable<RefferPersonData> SortedList;

                if (IsSortAsc)
                {
                    switch (headName)
                    {
                        case "TimeName":
                            SortedList = cloned.OrderByDescending(p => p.name);
                            break;

                        case "Age":
                            SortedList = cloned.OrderByDescending(p => p.age);
                            break;

                        case "Sex":
                            SortedList = cloned.OrderByDescending(p => p.gender);
                            break;

                        case "Remarks":
                            SortedList = cloned.OrderByDescending(p => p.remarks);
                            break;

                        case "Category":
                            SortedList = cloned.OrderByDescending(p => p.category);
                            break;

                        default:
                            SortedList = cloned.OrderByDescending(p => p.name);
                            break;
                    }
                    IsSortAsc = false;
                }
                else
                {
                    switch (headName)
                    {
                        case "TimeName":
                            SortedList = cloned.OrderBy(p => p.name);
                            break;

                        case "Age":
                            SortedList = cloned.OrderBy(p => p.age);
                            break;

                        case "Sex":
                            SortedList = cloned.OrderBy(p => p.gender);
                            break;

                        case "Remarks":
                            SortedList = cloned.OrderBy(p => p.remarks);
                            break;

                        case "Category":
                            SortedList = cloned.OrderBy(p => p.category);
                            break;

                        default:
                            SortedList = cloned.OrderBy(p => p.name);
                            break;
                    }
                    IsSortAsc = true;
                }


                // SortedList is a deferred LINQ query. It is evaluated when the list view
                // enumerates it, reading the source captured in cloned.
                registerListview.ItemsSource = SortedList;
            }
            catch (Exception ex)
            {
                // The error is wrapped and rethrown, so it reaches nameHeader_Click's catch.
                throw new FaceMatchingException(ex);
            }

        }


        public void SetDayFormat(int dayType, int timeType)
        {
            // The base format is set first so that the GetFormatedDate calls below already use the
            // new day and time types.
            base.SetDayFormat(dayType, timeType);
            SetListDateTimeFormat();
        }

        /// <summary>
        /// リスト内の時間のフォーマットを任意タイプから現在のフォーマットに変える
        /// </summary>
        private void SetListDateTimeFormat()
        {
            try
            {
                // Reads the name-sorted array stored by the constructor, not the current
                // ItemsSource. A DataContext of another type makes this cast throw.
                RefferPersonData[] ItemsArray = (RefferPersonData[])registerListview.DataContext;
                if (ItemsArray == null)
                {
                    return;
                }

                for (int i = 0; i < ItemsArray.Length; i++)
                {
                    // The text is rebuilt from the stored local DateTime, so changing the format
                    // repeatedly never works on text that was already formatted.
                    ItemsArray[i].registTime = GetFormatedDate(ItemsArray[i].registDateTime, 0);
                }

                // A new array is assigned so the list view rebinds and shows the new text. It also
                // resets any header sort back to name order.
                registerListview.ItemsSource = ((RefferPersonData[])ItemsArray).ToArray();
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

		private void registerListview_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
            try
            {
                //どっかの領域をクリックすると呼ばれる。
                if (SelectionChangeEvent != null)
                {
                    // Passes the list's own sender and arguments through unchanged, so the host's
                    // handler sees the ListView as the sender.
                    SelectionChangeEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }

		private void registerListview_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
            try
            {
                // Uses the text form of the element under the mouse to tell header double clicks
                // from row double clicks. Any target whose text contains "Header" is ignored.
                String deviceName = e.MouseDevice.Target.ToString();

                if (deviceName.Contains("Header"))
                {
                    return;
                }
                else
                {
                    // A double click on empty space, with nothing selected, raises no event.
                    if (registerListview.SelectedItem == null)
                    {
                        return;
                    }
                }

                if (registerListview.Items == null || registerListview.Items != null && registerListview.Items.Count == 0)//表示はされていないので
                {
                    return;
                }

                if (MouseDoubleClickOnListEvent != null)
                {
                    MouseDoubleClickOnListEvent(sender, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
		}

        /// <summary>
        /// Raises SelAsFilterMenuOnList only when the list has rows. Choosing the item requires no
        /// selection, so the host must handle a null SelectedItem.
        /// </summary>
        private void ThisFaceToSearchTarget_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (registerListview.Items == null || registerListview.Items != null && registerListview.Items.Count == 0)//表示はされていないので
                {
                    return;
                }

                if (SelAsFilterMenuOnList != null)
                {
                    SelAsFilterMenuOnList(sender, e);
                }
            }
            catch (Exception ex)
            {
                ExceptionAfterProc.AfterProc(ex);
                e.Handled = true;
            }
        }
    }
}

/*
 * Shows the product name, the version and the licences registered in the LicenceKeyManage
 * singleton. The constructor fills everything before the window is shown: SetAssemblyInformation
 * writes the header text, and SetLicenceInformation binds one list row for each licence that
 * GetLicenceList accepts. GetLicenceList sends the main registered key and then each option key
 * through ChangeLicenceList, which maps product and category codes to display strings from the
 * resource file. Once loaded, the window switches its own rendering to software only.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;
using System.Resources;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    using MahApps.Metro.Controls;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Interop;
    using System.Windows.Media;

    /// <summary>
    /// VersionWindow
    /// </summary>
    [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Reviewed.")]
    public partial class VersionWindow : MetroWindow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VersionWindow"/> class.
        /// </summary>
        public VersionWindow()
        {
            // LicenceKeyManage.Instance must already hold the registered key data, because both
            // setup methods read it right away.
            this.InitializeComponent();
            this.SetAssemblyInformation();
            this.SetLicenceInformation();
        }

        /// <summary>
        /// Window loaded event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window window = sender as Window;
            if (window != null)
            {
                // The window's HwndSource exists only once it has been loaded, which is why this
                // runs in Loaded and not in the constructor.
                HwndTarget hwndTarget = (PresentationSource.FromVisual(window) as HwndSource).CompositionTarget;
                if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
                {
                    // Only this window's HwndTarget is changed; other windows keep their own
                    // render mode.
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                }
            }
        }

        /// <summary>
        /// 閉じるボタンクリックイベント
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event parameter</param>
        private void CloseButton_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Closes on the mouse-down itself, without waiting for a click to finish.
            this.Close();
        }

        /// <summary>
        /// Version nunber and copyright
        /// </summary>
        private void SetAssemblyInformation()
        {
            // The product name comes from the main key's SoftCategory, and for retail keys also
            // from its destination; any other category leaves Product with its XAML text.
            if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.SoftCategory == (int)RetailSoftCategoryCode.RetailLiveCategory
                || LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.SoftCategory == (int)RetailSoftCategoryCode.RetailConvertedCategory)
            {
                if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.Destinations == (int)RetailDestinationCategoryCode.Asia)
                {
                    this.Product.Text = "WV-ASM300/CH";
                }
                else
                {
                    this.Product.Text = "WV-ASM300";
                }
            }
            else if (LicenceKeyManage.Instance.RegistKeyInfoMainRegisted.SoftCategory == (int)RetailSoftCategoryCode.HeatMapCategory)
            {
                this.Product.Text = "WV-ASM30";
            }

            var fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // The build number follows the minor number with no dot between them, e.g. major 2,
            // minor 1 and build 3 give "Ver.2.13".
            this.Version.Text = "Ver." + fileVersionInfo.FileMajorPart + "." + fileVersionInfo.FileMinorPart + fileVersionInfo.FileBuildPart;
            this.Copyright.Text = fileVersionInfo.LegalTrademarks;
        }

        /// <summary>
        /// License information
        /// </summary>
        private void SetLicenceInformation()
        {
            List<RegistKeyListInfo> registList = this.GetLicenceList();
            ObservableCollection<LicenceListViewItemViewModel> itemSource = new ObservableCollection<LicenceListViewItemViewModel>();

            foreach (var regist in registList)
            {
                // Each row carries only the product, the category and the state; the key, the date
                // and the existence value are not shown.
                LicenceListViewItemViewModel addItem = new LicenceListViewItemViewModel(regist.ProductNo, regist.Category, regist.State);

                itemSource.Add(addItem);
            }

            // The whole collection is replaced, so calling this method again rebuilds the list
            // instead of adding to it.
            this.LicenceListView.ItemsSource = itemSource;
        }

        /// <summary>
        /// ライセンスリスト情報取得
        /// </summary>
        /// <returns>
        ///  ライセンスリスト情報
        /// </returns>
        #region GetLicenceList
        private List<RegistKeyListInfo> GetLicenceList()
        {
            List<RegistKeyListInfo> listRegistKeyInfoAll = new List<RegistKeyListInfo>();
            RegistKeyInfoMain registKeyInfoMainRegisted = LicenceKeyManage.Instance.RegistKeyInfoMainRegisted;
            RegistKeyListInfo listRegistKey;

            // The main key is always offered first, so when it is accepted it is the top row.
            if (this.ChangeLicenceList(registKeyInfoMainRegisted.RegistrationNo,
                                       registKeyInfoMainRegisted.ProductNo,
                                       registKeyInfoMainRegisted.Category,
                                       registKeyInfoMainRegisted.RegistrationDate,
                                       registKeyInfoMainRegisted.RegistrationExistence,
                                       out listRegistKey))
            {
                listRegistKeyInfoAll.Add(listRegistKey);
            }

            List<RegistKeyInfoOption> registKeyInfoOptionList = LicenceKeyManage.Instance.RegistKeyInfoOption;
            // Option keys follow in the order LicenceKeyManage stores them, and any that
            // ChangeLicenceList rejects are left out.
            for (int i = 0; i < registKeyInfoOptionList.Count; i++)
            {
                // Each option row takes RegistrationExistence from the main key, not a value of
                // its own.
                if (this.ChangeLicenceList(registKeyInfoOptionList[i].RegistrationNo,
                                           registKeyInfoOptionList[i].ProductNo,
                                           registKeyInfoOptionList[i].Category,
                                           registKeyInfoOptionList[i].RegistrationDate,
                                           registKeyInfoMainRegisted.RegistrationExistence,
                                           out listRegistKey))
                {
                    listRegistKeyInfoAll.Add(listRegistKey);
                }
            }

            return listRegistKeyInfoAll;
        }
        #endregion

        /// <summary>
        /// Change Licence List
        /// </summary>
        /// <param name="registrationNo">registrationNo</param>
        /// <param name="productNo">productNo</param>
        /// <param name="category">category</param>
        /// <param name="registrationDate">registrationDate</param>
        /// <param name="registrationExistence">registrationExistence</param>
        /// <param name="listRegistKey">listRegistKey</param>
        /// <returns>true/false</returns>
        private bool ChangeLicenceList(string registrationNo, string productNo, int category, DateTime registrationDate, int registrationExistence, out RegistKeyListInfo listRegistKey)
        {
            RegistKeyListInfo addListRegistKey = new RegistKeyListInfo();

            // Retail codes from the global and China sets share one display name, as do the
            // health-care and demo codes; any other product number is shown unchanged.
            if (productNo == LicenceKeyManage.RetailModelCodeGlobal.Retail.ToString()
                || productNo == LicenceKeyManage.RetailModelCodeChina.Retail.ToString())
            {
                addListRegistKey.ProductNo = MainAPResource.REG_KEY_PRODUCTNO_ASM201;
            }
            else if (productNo == LicenceKeyManage.RetailModelCodeGlobal.HealthCare.ToString()
                 || productNo == LicenceKeyManage.RetailModelCodeChina.HealthCare.ToString()
                 || productNo == LicenceKeyManage.DemoModelCodeCommon.Demo.ToString())
            {
                addListRegistKey.ProductNo = MainAPResource.REG_KEY_PRODUCTNO_HEATMAP;
            }
            else
            {
                addListRegistKey.ProductNo = productNo;
            }

            // Live, converted and convert-to-retail categories all display as retail and
            // registered; only the demo category gets a state based on time.
            if (category == (int)RetailCategoryCode.RetailLiveCategory)
            {
                addListRegistKey.Category = MainAPResource.REG_KEY_CATEGORY_RETAIL;
                addListRegistKey.State = MainAPResource.REG_KEY_STATE_REGISTERED;
                addListRegistKey.RegistKey = registrationNo;
            }
            else if (category == (int)RetailCategoryCode.RetailConvertedCategory)
            {
                addListRegistKey.Category = MainAPResource.REG_KEY_CATEGORY_RETAIL;
                addListRegistKey.State = MainAPResource.REG_KEY_STATE_REGISTERED;
                addListRegistKey.RegistKey = registrationNo;
            }
            else if (category == (int)RetailCategoryCode.DemoCategory)
            {
                addListRegistKey.Category = MainAPResource.REG_KEY_CATEGORY_DEMO;
                int effectiveDate = 0;
                // CheckRegistKeyPeriod fills effectiveDate, which is then put in place of "XX" in
                // the days template; e.g. 12 gives that template with "12" in it. When the period
                // check fails, the state shows expiry.
                if (LicenceKeyManage.Instance.CheckRegistKeyPeriod(registrationDate, ref effectiveDate))
                {
                    string days = effectiveDate.ToString();
                    string remainingDays = MainAPResource.REG_KEY_STATE_DAYS;
                    remainingDays = remainingDays.Replace("XX", days);
                    addListRegistKey.State = remainingDays;
                }
                else
                {
                    addListRegistKey.State = MainAPResource.REG_KEY_STATE_EXPIRATION;
                }

                addListRegistKey.RegistKey = registrationNo;
            }
            else if (category == (int)RetailCategoryCode.ConvertRetailCategory)
            {
                addListRegistKey.Category = MainAPResource.REG_KEY_CATEGORY_RETAIL;
                addListRegistKey.State = MainAPResource.REG_KEY_STATE_REGISTERED;
                addListRegistKey.RegistKey = registrationNo;
            }

            // These two fields are set for every category, including ones that matched none of the
            // branches above.
            addListRegistKey.RegistrationExistence = registrationExistence;
            addListRegistKey.RegistrationDate = registrationDate;

            // An entry is accepted only when a known category set RegistKey and registrationNo was
            // not empty; an unknown category leaves RegistKey unset and so is always rejected.
            if (!string.IsNullOrEmpty(addListRegistKey.RegistKey))
            {
                listRegistKey = addListRegistKey;
                return true;
            }

            // The out value is assigned even on rejection, but GetLicenceList discards it.
            listRegistKey = addListRegistKey;
            return false;
        }
    }
}

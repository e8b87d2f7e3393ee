/*
 * Turns a DownloadInformationModel.DownloadResults value from a WPF binding into status text from
 * the project resources. Before that, it switches the current thread to the culture stored by
 * RegistryAssistant.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Data;
using Lorvolin.Bus.Asx.Gui.ASM300AP;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;

namespace Lorvolin.Bus.Asx.Gui.ASMDownloadQueue
{
    #region Classes

    class DownloadResultConverter : IValueConverter
    {
        #region Methods

        /// <summary>
        /// Maps a download result to its localized status text for display.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // カルチャを変更する
            Thread.CurrentThread.CurrentCulture = new CultureInfo(RegistryAssistant.Instance.Culture);
            // Both cultures are set before the switch so that resource lookups that depend on the
            // thread culture use the registry's culture. The culture argument is ignored, and the
            // change stays on the calling thread after Convert returns.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(RegistryAssistant.Instance.Culture);

            // The value is unboxed here, so a null or non-enum value throws instead of reaching
            // the default case.
            switch ((DownloadInformationModel.DownloadResults)value)
            {
                case DownloadInformationModel.DownloadResults.OK:
                    return Properties.Resources.DL_STATUS_OK;
                case DownloadInformationModel.DownloadResults.NG:
                    return Properties.Resources.DL_STATUS_NG;
                case DownloadInformationModel.DownloadResults.Loading:
                    // Resource keys do not always match the member names: Loading shows
                    // DL_STATUS_DOWNLOADING.
                    return Properties.Resources.DL_STATUS_DOWNLOADING;
                case DownloadInformationModel.DownloadResults.NotYet:
                    return Properties.Resources.DL_STATUS_NOTYET;
                case DownloadInformationModel.DownloadResults.NoData:
                    return Properties.Resources.DL_STATUS_NODATA;
                case DownloadInformationModel.DownloadResults.Canceled:
                    return Properties.Resources.DL_STATUS_CANCELED;
                case DownloadInformationModel.DownloadResults.FailedToBurn:
                    return Properties.Resources.DL_STATUS_FAILED_TO_BURN;
                // Any result value without a case here shows as an empty cell rather than failing.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Binding is one-way only; nothing is converted back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }

        #endregion
    }

    #endregion
}

/*
 * Interface for a controller that shows, updates and closes a progress form for callers. The
 * ShowProgressForm overloads differ only in whether an owner Form and a Thread with its parameter
 * are passed along with the style and the title and text IDs. The other members read and set the
 * bar, texts and control states, and report cancellation and closing. Callback and notice switches
 * let a caller learn when the form closes.
 */
using System.Threading;
using System.Windows.Forms;
using System.Media;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>
	/// I2ProgressForm の概要の説明です。
	/// </summary>
	internal interface I2ProgressForm
	{
		void ShowProgressForm ( CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID);
		/// <summary>
		/// Passes both an owner form and a worker thread with its argument.
		/// </summary>
		void ShowProgressForm ( CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID, Thread thread, object threadParam);
		void ShowProgressForm ( CmnDefine.ProgressFormStyle formTyp, int nProgressFormTitle, int nProgressTextWordID, Thread thread, object threadParam);
		void ShowProgressForm ( CmnDefine.ProgressFormStyle formTyp, Form owner, int nProgressFormTitle, int nProgressTextWordID);
		void HideProgressForm();
		bool IsCancledProgressForm { get; }
		void SetProgressBarRange(  int nMin, int nMax);
		int  GetProgressBarPos(  );
		void SetProgressBarPos(  int nNewPos );
		void SetProgressTitle(  string strTitle);
		void SetProgressMsgText(  string strMsgText);
		void EnableControl( CmnDefine.eControls con, bool bEnable);
		void DisposeProgressForm();
		void EnableProgressFromClose ( bool bEnable);
		void EnableNoticeClosingForm(bool bEnable);
		void SetProgressMaxDeviceCount( int nDeviceCount);
		string GetProgressControlText ( CmnDefine.eControls typ);
		void SetProgressControlText ( CmnDefine.eControls typ, string strText);
		void SetProgressControlText ( CmnDefine.eControls typ, int nColNo, string strText);
		void PlayProgressAnimation ( bool bPlay);
		void SetProgressNoticeClosedFormCallback ( CmnMainForm.DelegateNoticeClosedForm callback);
		void ProgressIncrementPercent ( int nIncrementValue);
        /// <summary>
        /// Takes the DialogResult the form closes with; the returned flag's meaning is set by the
        /// implementer.
        /// </summary>
        bool ClosingProgressForm( DialogResult res );
        void ClearFinishedCountOnProgressForm();

	}
}

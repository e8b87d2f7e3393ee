/*
 * Interface for the progress dialog itself: its title and message, bar range and position, percent
 * reading and increment, close permission, and animation.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	/// <summary>プログレスフォームインタフェース</summary>
	internal interface IProgressForm
	{
		void SetTitle (  string strTitle );
		void SetMsgText (  string strMsgText );
		void SetProgressBarPos (  int nNewPos );
		void SetProgressBarRange (  int nMin, int nMax );
		int  GetCurProressPercent (  );
		void EnableCloseForm ( bool bEnable);
		void PlayProgressAnimation ( bool bPlay);
		void IncrimentProgressPercent(int nPrgVal);
	}
}

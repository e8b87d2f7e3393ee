/*
 * Shared static helpers for the property editor forms. They show message boxes whose text comes
 * from MainApp.WordCtrl string IDs, and find the lowest free slot in a per-kind array held by
 * MainApp.PropRec. They also copy input rules from PropRec onto a TextBoxExt. Error turns a
 * validation error code into a message, then selects and focuses the control holding the bad value
 * so the user can retype it.
 */
using System;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
	//---------------------------------------------------------------------
	/// <summary>
	/// 共通コントロールのメソッドの定義
	/// </summary>
	//---------------------------------------------------------------------
	public class CommonControl {

		// 文字関連
		private enum WordIds {
			/// <summary>
			/// Each value is a string ID for MainApp.WordCtrl.GetWord; Error chooses among the Err
			/// entries by error code, and ErrTitle is always the caption.
			/// </summary>
			Dummy			= 0,		// ダミーコード( 未使用 )
			DellTitle		= 3011003,	// 削除メッセージ、タイトル文字列ID
			DellText		= 3011004,	// 削除メッセージ、本文文字列ID
			ErrTitle		= 3011002,	// 入力エラーメッセージ、タイトル文字列ID
			ErrInputText	= 3011013,	// 入力エラーメッセージ、本文文字列ID
			ErrIpAddress	= 3011018,	// 入力エラーメッセージ、IPアドレス
			ErrNoHost		= 3011019,	// 入力エラーメッセージ、ホスト無し
			ErrHostName		= 3011020,	// 入力エラーメッセージ、ホスト名文字列
		}

		/// <summary>
		/// The private constructor stops instances from being created, so every member is reached
		/// through the class name.
		/// </summary>
		private CommonControl()
		{
		}

		//-----------------------------------------------------------------------------------
		//【機　能】メッセージボックス表示を表示
		//【引　数】ownerControl	:MessageBoxダイアログの親
		//			wordTitle		:文字列ID　件名
		//			wordText		:文字列ID　本文
		//【戻り値】DialogResult	:クリックしたボタン
		//-----------------------------------------------------------------------------------
		public static DialogResult ShowErrMsgBox( ContainerControl ownerControl, int wordTitle, int wordText )
		{
			// wordText becomes the body and wordTitle the caption, both looked up before the box
			// opens; only an OK button is offered, and 0 means no extra MessageBoxOptions.
			return MessageBox.Show( ownerControl, MainApp.WordCtrl.GetWord( wordText ),
										  MainApp.WordCtrl.GetWord( wordTitle ),
										  MessageBoxButtons.OK,
										  MessageBoxIcon.Exclamation,
										  MessageBoxDefaultButton.Button1,
										  0 );
		}

		//-----------------------------------------------------------------------------------
		//【機　能】削除確認のメッセージボックス表示を表示
		//【引　数】ownerControl	:MessageBoxダイアログの親
		//【戻り値】DialogResult	:クリックしたボタン
		//-----------------------------------------------------------------------------------
		public static DialogResult ShowConfirmDeleteMsgBox( ContainerControl ownerControl )
		{
			// Yes is the default button (Button1), so pressing Enter confirms the delete; callers
			// should go ahead only on DialogResult.Yes.
			return MessageBox.Show( ownerControl, MainApp.WordCtrl.GetWord( (int) WordIds.DellText ),
										  MainApp.WordCtrl.GetWord( (int) WordIds.DellTitle ),
										  MessageBoxButtons.YesNo,
										  MessageBoxIcon.Question,
										  MessageBoxDefaultButton.Button1,
										  0 );
		}

		//-----------------------------------------------------------------------------------
		//【機　能】種類毎の配列格納項目の 空いてる一番小さい配列位置を返却する
		//【引　数】numKindId		:種類番号
		//【戻り値】int				:空いている配列位置  配列満杯の場合 -1を返却
		//-----------------------------------------------------------------------------------
		public static int GetSmallestNum( int numKindId )
		{
			// The result stays -1 when no slot is empty, and also when GetArrayLength reports a
			// length of 0.
			int		nSelectNo = -1;
			int		nMaxNo    = 0;

			// 種類毎の配列の最大数取得
			MainApp.PropRec.GetArrayLength( numKindId, ref nMaxNo );

			// Scanning upward from 0 and stopping at the first empty slot gives the lowest free
			// index; with slots 0 and 1 used and slot 2 empty, the result is 2.
			for( int numi = 0; numi < nMaxNo; numi++ )
			{
				bool	bIsEmpty  = false;

				// 順に空いているかチェック
				MainApp.PropRec.IsEmpty( numKindId, numi, ref bIsEmpty );
				
				// 空いているとき
				if( true == bIsEmpty )
				{
					nSelectNo = numi;
					break;
				}
			}

			return( nSelectNo );
		}

		/// <summary>
		/// TextBoxExtのプロパティを設定する
		/// </summary>
		/// <param name="propertyKind">プロパティの種類番号</param>
		/// <param name="textBoxProperty">テキストボックスのプロパティを設定先</param>
		public static void SetTextProperty( int propertyKind, TextBoxExt textBoxProperty )
		{
			// The null check runs before the property lookup, so no PropRec call is made for a
			// missing target.
			if( null == textBoxProperty )
			{
				throw new ArgumentNullException( "textBoxProperty" );
			}

			TextProperty prop;

			// テキストボックスのプロパティを取得する
			prop = new TextProperty();
			// A nonzero code throws PropEditorException(4) before any assignment below, so the
			// text box keeps its earlier settings.
			int nErrCode = MainApp.PropRec.GetTextProperty( propertyKind, ref prop );

			// エラー発生時は処理を中止
			if ( 0 != nErrCode )
			{
				throw new PropEditorException( 4 );
			}

			// ユーザが直接入力できるかをセット
			textBoxProperty.LimitedMode = prop.LimitedMode;
			// ユーザが入力できる文字数をセット
			textBoxProperty.MaxLength = prop.MaxLen;
			// ユーザが入力できる文字の種類をセット
			if ( String.IsNullOrEmpty( prop.PattenChar ) ) {
				// A null or empty pattern string uses the mode-only overload; otherwise the
				// pattern characters are passed along with the mode.
				textBoxProperty.SetInputMode( prop.PattenMode );
			} else {
				textBoxProperty.SetInputMode( prop.PattenMode, prop.PattenChar );
			}
			// ユーザが入力する文字を'*'にする
			textBoxProperty.UseSystemPasswordChar = prop.UseSystemPassChar;
			//  貼付け編集可能フラグセット
			textBoxProperty.EnableCopyPaste = prop.PermitCopyPaste;
		}

		//-----------------------------------------------------------------------------------
		//【機　能】エラー処理   入力エラーメッセージ出力、エラー値フォーカスの移動
		//【引　数】ownerControl	:MessageBoxダイアログの親
		//			ctrlItem		:フォーカスを移動させるコントローラ
		//			errCode			:エラーコード
		//【戻り値】なし
		//-----------------------------------------------------------------------------------
		public static void Error( ContainerControl ownerControl, Control ctrlItem, int errCode )
		{
			// エラーコード 18[IPアドレスが不正]が返ってきた時
			if ( 18 == errCode )
			{
				// Codes 18, 43 and 44 each have their own message, and every other code shares the
				// general input-error text.
				ShowErrMsgBox( ownerControl, (int)WordIds.ErrTitle, (int)WordIds.ErrIpAddress );
			}
			// エラーコード 43[ホスト名またはIPアドレスの入力が不正]が返ってきた時
			else if ( 43 == errCode )
			{
				ShowErrMsgBox( ownerControl, (int)WordIds.ErrTitle, (int)WordIds.ErrHostName );
			}
			// エラーコード 44[ホスト名またはIPアドレスが入力されていない]が返ってきた時
			else if ( 44 == errCode )
			{
				ShowErrMsgBox( ownerControl, (int)WordIds.ErrTitle, (int)WordIds.ErrNoHost );
			}
			// 上記以外のエラー
			else
			{
				ShowErrMsgBox( ownerControl, (int)WordIds.ErrTitle, (int)WordIds.ErrInputText );
			}

			// A null control still gets the message, but selection and focus are skipped.
			if( null == ctrlItem )
			{
				return;
			}

			// The comparison is on the exact runtime type, so only TextBoxExt and TextBox have
			// their text selected; any other subclass is just focused.
			if( typeof ( TextBoxExt ) == ctrlItem.GetType() )
			{
				( (TextBoxExt)ctrlItem ).SelectAll();
			}
			else if( typeof ( TextBox ) == ctrlItem.GetType() )
			{
				( (TextBox)ctrlItem ).SelectAll();
			}

			// Focus is set after the text is selected, so typing replaces the bad value.
			ctrlItem.Focus();
		}
	}
}

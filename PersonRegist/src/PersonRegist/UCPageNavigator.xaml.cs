/*
 * Page navigator control that shows "current/total" with previous and next buttons and a text box
 * for typing a page number. Every page change follows one clamping rule: with zero pages the
 * current page is 0, and otherwise it is held within 1 to TotalPage. User actions (typing and then
 * pressing Enter or leaving the box, or pressing a button) go through the private CurrentPage
 * setter, which refreshes the display and raises CurrentPageChanged. The public SetTotalPage and
 * SetCurrentPage apply the same clamping and refresh but raise no event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PersonRegist
{
    /// <summary>
    /// 代表するユーザコントロールクラスです。
    /// </summary>
    public partial class UCPageNavigator : UserControl
    {
        private int _TotalPage = 0;
        private int _CurrentPage = 0;

        public UCPageNavigator()
        {
            InitializeComponent();
        }


        // 指定ページをジャンプした事を通知するイベント
        public event EventHandler<PageNavigatorChangePageEventArgs> CurrentPageChanged;

        /// <summary>
        /// Redraws the label and button states from the current values. For total 5 and current 5,
        /// the label reads "5/5" plus the page resource text, next is disabled and previous is
        /// enabled; with total 0, both buttons are disabled.
        /// </summary>
        private void Refresh()
        {
            // 現在ページが最終ページを超えていたら
            if (CurrentPage > TotalPage)
            {
                // 現在ページは最終ページとする
                CurrentPage = TotalPage;
            }

            // 表示文字列を更新
            this.labelCurrentTotalPage.Content =
                this.CurrentPage.ToString() + "/" + this.TotalPage.ToString() + " " +
                Properties.Resources.STR_PAGENAVI_PAGE;

            // 最終ページならば、「次ページボタン」のIsEnabledをfalseにする
            if (CurrentPage < TotalPage)
            {
                this.buttonJumpNextPage.IsEnabled = true;
            }
            else
            {
                this.buttonJumpNextPage.IsEnabled = false;
            }
            // 先頭ページならば、「前ページボタン」のIsEnabledをfalseにする
            if (CurrentPage > 1)
            {
                this.buttonJumpPrevPage.IsEnabled = true;
            }
            else
            {
                this.buttonJumpPrevPage.IsEnabled = false;
            }

        }

        // 現在ページをテキストボックス入力から取得
        private void SetCurrentPageFromTextBox(TextBox tb)
        {
            // A failed parse, such as an empty box, falls back to page 1. Either value is then
            // clamped by the setter, so "9" with 5 pages becomes 5.
            int n = 1;
            if (int.TryParse(tb.Text, out n))
            {
                this.CurrentPage = n;
            }
            else
            {
                this.CurrentPage = 1;
            }
            // The box is rewritten with the page actually applied, for example "5" rather than the
            // typed "9".
            tb.Text = this.CurrentPage.ToString();
        }

        // 指定ページをジャンプした事を通知
        private void RaiseEventCurrentPageChagned()
        {
            if (CurrentPageChanged != null)
            {
                CurrentPageChanged(this, new PageNavigatorChangePageEventArgs(CurrentPage));
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void textboxCurrentPage_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Rejects any input text that int.TryParse cannot read by marking the event handled,
            // so that text never reaches the box.
            bool IsOk = false;
            if (e != null)
            {
                int n = 0;
                if (int.TryParse(e.Text, out n))
                {
                    IsOk = true;
                }
                if (IsOk == false)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Leaving the box commits the typed number, just as pressing Enter does in the KeyDown
        /// handler below.
        /// </summary>
        private void textboxCurrentPage_LostFocus(object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                this.SetCurrentPageFromTextBox(tb);
            }
        }

        private void textboxCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                if (e != null && e.Key == Key.Return)
                {
                    this.SetCurrentPageFromTextBox(tb);
                }
            }
        }

        /// <summary>
        /// Each button steps one page through the setter. Pressing next on the last page, or
        /// previous on page 1, leaves the page unchanged and raises no event.
        /// </summary>
        private void buttonPageJump_Click(object sender, RoutedEventArgs e)
        {
            Button btn = sender as Button;
            if (btn != null)
            {
                // 次ページ押下
                if (btn == this.buttonJumpNextPage)
                {
                    this.CurrentPage++;
                }
                // 前ページ押下
                else if (btn == this.buttonJumpPrevPage)
                {
                    this.CurrentPage--;
                }
            }
        }

        //
        // 公開メソッド＆プロパティ
        //
        public int TotalPage
        {
            get { return _TotalPage; }
        }
        public int CurrentPage
        {
            get { return _CurrentPage; }
            // Clamps before storing: with total 3, 0 becomes 1 and 7 becomes 3; with total 0,
            // every value becomes 0. Refresh and the event happen only when the stored page
            // actually changes.
            private set
            {
                int p = value;
                if (this.TotalPage == 0)// TotalPage is 0, CurrentPage is also 0
                {
                    p = 0;
                }
                else if (p > this.TotalPage)
                {
                    p = this.TotalPage;
                }
                else if (p < 1)
                {
                    p =1;
                }

                if (_CurrentPage != p)
                {
                    _CurrentPage = p;
                    Refresh();
                    RaiseEventCurrentPageChagned();
                }
            }
        }
        // 総ページ数と現在ページを設定する
        //   引数 ：(total ) 総ページ数
        //        ：(current) 現在ページ
        public void SetTotalPage(int total ,int current)
        {
            // Sets the page count and the page together without raising CurrentPageChanged.
            // current is clamped against the new total, so total 10 with current 12 stores 10.
            // Refresh runs only if either value changed.
            bool IsChanged = false;
            if (_TotalPage != total)
            {
                _TotalPage = total;

                IsChanged = true;
            }
            // TotalPageが 0 なら CurrentPageも 0 (ページなし）に
            if (this._TotalPage == 0)
            {
                current = 0;
            }
            else // TotalPageが１以上なら 1 <= Current <=TotalPageの範囲にする
            {
                if (current < 1)
                {
                    current = 1;
                }
                else if (current > total)
                {
                    current = total;
                }
            }
            if (_CurrentPage != current)
            {
                _CurrentPage = current;
                IsChanged = true;
            }
            if (IsChanged)
            {
                Refresh();
            }
        }
        /// <summary>
        /// Changes the page from code with the same clamping as the setter, but raises no
        /// CurrentPageChanged event, so subscribers are not notified.
        /// </summary>
        public void SetCurrentPage(int current)
        {
            bool IsChanged = false;
            // TotalPageが 0 なら CurrentPageも 0 (ページなし）に
            if (this.TotalPage == 0)
            {
                current = 0;
            }
            else if (current > this.TotalPage)
            {
                current = this.TotalPage;
            }
            else if (current < 1)
            {
                current = 1;
            }
            if (_CurrentPage != current)
            {
                _CurrentPage = current;
                IsChanged = true;
            }
            if (IsChanged)
            {
                Refresh();
            }


        }
    }

    // 指定ページをジャンプした事を通知するイベントで送るイベント引数
    public class PageNavigatorChangePageEventArgs : EventArgs
    {
        /// <summary>
        /// NewCurrentPage carries the page after clamping, as stored in CurrentPage.
        /// </summary>
        public PageNavigatorChangePageEventArgs(int page)
        {
            NewCurrentPage = page;
        }
        public int NewCurrentPage
        {
            get;
            set;
        }
    }
}

/*
 * A row of six navigation buttons, one, seven days and one hour in each direction, that reports
 * clicks through one event. Each click handler builds a new JumpButtonClickEventArgs, sets the
 * SystemEnum.JumpButtonType for its button and raises OnJumpButtonClick. The listener decides what
 * the jump does with the displayed time. changeButtonMode enables or disables all six buttons
 * together.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Heatmap.Common;

namespace Heatmap.UI.Common
{
    /// <summary>
    /// ジャンプ用ボタンクリック時の引数クラス
    /// </summary>
    public class JumpButtonClickEventArgs : EventArgs
    {
        /// <summary>
        /// ジャンプ用ボタンクリックプロパティ
        /// </summary>
        public SystemEnum.JumpButtonType JumpButtonType { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JumpButtonClickEventArgs()
        {
            // New arguments therefore start as JumpLater until a handler overwrites the type.
            this.Clear();
        }

        /// <summary>
        /// クリア
        /// </summary>
        public void Clear()
        {
            // JumpLater is the value both a fresh instance and a cleared one hold.
            this.JumpButtonType = SystemEnum.JumpButtonType.JumpLater;
        }
    }

    /// <summary>
    /// 前へ、後へ の 7日前、1日前、1時間前 7日後、1日後、1時間のボタンユーザコントロールクラス
    /// </summary>
    public partial class JumpDisplayImageControl : UserControl
    {
        /// <summary>
        /// ジャンプ用ボタンクリック時のイベントのデリゲート
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void JumpButtonClickEventHandler(object sender, JumpButtonClickEventArgs e);

        /// <summary>
        /// ジャンプ用ボタンクリック時のイベント
        /// </summary>
        public event JumpButtonClickEventHandler OnJumpButtonClick;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JumpDisplayImageControl()
        {
            // Builds the six buttons whose Click handlers are defined below.
            InitializeComponent();
        }

        /// <summary>
        /// 全ジャンプ用ボタンの有効/無効を切り替え
        /// </summary>
        /// <param name="flag">有効にする場合 true</param>
        public void changeButtonMode( bool flag)
        {
            // All six buttons share the one flag, so this method cannot enable one button on its
            // own.
            this.JumpWeekBeforeButton.IsEnabled = flag;
            this.JumpDayBeforeButton.IsEnabled = flag;
            this.JumpBeforeButton.IsEnabled = flag;
            this.JumpLaterButton.IsEnabled = flag;
            this.JumpDayLaterButton.IsEnabled = flag;
            this.JumpWeekLaterButton.IsEnabled = flag;
        }

        /// <summary>
        /// 7日前へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpWeekBeforeButton_Click(object sender, RoutedEventArgs e)
        {
            // With no subscriber the click is ignored and no argument object is built; the same
            // pattern repeats in every handler below.
            if (this.OnJumpButtonClick != null)
            {
                // A fresh instance per click, so a listener that keeps the arguments is not
                // affected by later clicks.
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpWeekBefore;
                this.OnJumpButtonClick(this, eve);
            }
        }

        /// <summary>
        /// 1日前へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpDayBeforeButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnJumpButtonClick != null)
            {
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                // The one-day-back button maps to JumpDayBefore.
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpDayBefore;
                this.OnJumpButtonClick(this, eve);
            }
        }
        /// <summary>
        /// 1時間前へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpBeforeButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnJumpButtonClick != null)
            {
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                // JumpBefore is the type sent by the one-hour-back button.
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpBefore;
                this.OnJumpButtonClick(this, eve);
            }
        }

        /// <summary>
        /// 1時間後へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpLaterButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnJumpButtonClick != null)
            {
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                // JumpLater is also the default from Clear, so this assignment restates it.
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpLater;
                this.OnJumpButtonClick(this, eve);
            }
        }

        /// <summary>
        /// 1日後へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpDayLaterButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnJumpButtonClick != null)
            {
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                // The one-day-forward button maps to JumpDayLater.
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpDayLater;
                this.OnJumpButtonClick(this, eve);
            }
        }
        /// <summary>
        /// 7日後へ ボタンのクリック時イベント
        /// </summary>
        /// <param name="sender">クリックしたオブジェクト</param>
        /// <param name="e"></param>
        private void JumpWeekLaterButton_Click(object sender, RoutedEventArgs e)
        {
            if (this.OnJumpButtonClick != null)
            {
                JumpButtonClickEventArgs eve = new JumpButtonClickEventArgs();
                // The seven-days-forward button maps to JumpWeekLater.
                eve.JumpButtonType = SystemEnum.JumpButtonType.JumpWeekLater;
                this.OnJumpButtonClick(this, eve);
            }
        }
    }
}

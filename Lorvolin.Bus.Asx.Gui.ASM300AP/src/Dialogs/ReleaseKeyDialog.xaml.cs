/*
 * Collects a 16-character release key in four 4-character text boxes, limits keystrokes to
 * letters, digits and a few editing and navigation keys, and moves focus to the next box once a
 * box is full. The set button is enabled only while all four boxes hold exactly four characters.
 * On set, the key is looked up and integrity-checked through LicenceKeyManage. A valid key that
 * differs from the one passed to the constructor replaces that stored key, while a failure shows
 * an error and clears the boxes. Window_Loaded must attach the handlers before dispRegistKey fills
 * the boxes, so that prefilling a 16-character key also enables the set button.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// 解除キー設定ダイアログ画面
    /// </summary>
    public partial class ReleaseKeyDialog
    {
        /// <summary>
        /// 選択した解除キー
        /// </summary>
        private string _selectRegistKey = null;
        /// <summary>
        /// 選択した解除キーの更新日時
        /// </summary>
        private string _selectRegistDate = null;

        /// <summary>
        /// 解除キー設定クラスの新しいインスタンスを初期化する
        /// </summary>
        /// <param name="selectRegistKey">選択した解除キー</param>
        /// <param name="selectRegistDate">選択した解除キーの更新日時</param>
        public ReleaseKeyDialog(string selectRegistKey, string selectRegistDate)
        {
            InitializeComponent();
            // The preselected key and its update date are kept so that saveResgistKey can delete
            // that record when a different key is saved.
            this._selectRegistKey = selectRegistKey;
            this._selectRegistDate = selectRegistDate;
            // The set button starts disabled; only txtRegistrationKey_TextChanged enables it.
            this.btnSet.IsEnabled = false;
        }
        /// <summary>
        /// 解除キー設定初期表示
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            //解除キーのテキストボックスに文字が入力された場合のイベント追加
            this.txtRegistrationKey1.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtRegistrationKey_TextChanged);
            this.txtRegistrationKey2.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtRegistrationKey_TextChanged);
            this.txtRegistrationKey3.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtRegistrationKey_TextChanged);
            this.txtRegistrationKey4.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.txtRegistrationKey_TextChanged);
            //解除キーのテキストボックスの数値、英字以外のキーが押された場合のイベント追加
            this.txtRegistrationKey1.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(txtRegistrationKey_PreviewKeyDown);
            // The same two handlers serve all four boxes: the key filter works on the sender, and
            // the text handler checks focus and every box's text.
            this.txtRegistrationKey2.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(txtRegistrationKey_PreviewKeyDown);
            this.txtRegistrationKey3.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(txtRegistrationKey_PreviewKeyDown);
            this.txtRegistrationKey4.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(txtRegistrationKey_PreviewKeyDown);
            //選択した解除キーを画面に表示する
            dispRegistKey();
        }
        /// <summary>
        /// 解除キーのテキストボックスの数値、英字以外のキーが押された場合の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void txtRegistrationKey_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            // Return calls the set handler directly with null arguments, which that handler does
            // not read. The method then continues, and since Return is not in the allowed list
            // below, the key is marked handled at the end.
            if (e.Key == Key.Return)
            {
                // 設定ボタンクリック処理呼び出し
                btnSet_Click(null, null);
            }
            //文字変換中は処理しない
            if (e.Key == Key.ImeProcessed)
            {
                // Marking ImeProcessed keys handled keeps IME composition from entering text.
                e.Handled = true;
                return;
            }
            //ALTキー＋各キーの場合は処理しない
            if (e.SystemKey != Key.None)
            {
                // SystemKey is set for Alt combinations, so all of them are suppressed.
                e.Handled = true;
                return;
            }
            // TABキーは処理しない
            // テキストボックスを抜けられるように、処理しない値をtrueにして入力文字を制限する
            if (e.Key == Key.Tab)
            {
                // Tab returns without setting Handled, so the default move of focus to the next
                // control still happens.
                return;
            }
            // Modifiers is compared for equality, so Shift combined with another modifier, or Ctrl
            // alone, goes to the else branch rather than the Shift branch.
            Key inKey = e.Key;
            // 整数数値テキストのキー入力値である場合は処理しない
            if (e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                // With Shift alone, only A to Z pass, which types capitals; Shift with a digit or
                // any other key is suppressed at the end.
                if ((Key.A <= inKey) && (inKey <= Key.Z))
                {
                    // 英字の入力値の場合はtrueにしない
                    return;
                }

            }
            else
            {
                // These range tests rely on the WPF Key values for A to Z, D0 to D9 and NumPad0 to
                // NumPad9 each being contiguous.
                if ((Key.A <= inKey) && (inKey <= Key.Z))
                {
                    // 英字の入力値の場合はtrueにしない
                    return;
                }

                if ((Key.D0 <= inKey) && (inKey <= Key.D9))
                {
                    // 数値の入力値の場合はtrueにしない
                    return;
                }
                if ((Key.NumPad0 <= inKey) && (inKey <= Key.NumPad9))
                {
                    // 数値の入力値の場合はtrueにしない
                    return;
                }
                // 各キーの場合は処理しない
                // テキストボックスを抜けられるように、処理しない値をtrueにして入力文字を制限する
                if (inKey == Key.Back)
                {
                    // Back, Delete, Left, Right, Home and End pass through unhandled, so ordinary
                    // editing and caret movement keep working.
                    return;
                }
                if (inKey == Key.Delete)
                {
                    return;
                }
                if (inKey == Key.Up)
                {
                    TextBox textBox = sender as TextBox;
                    try
                    {
                        // Up moves the caret one position left. At the start, SelectionStart - 1
                        // is -1, Select throws ArgumentOutOfRangeException and the caret is put at
                        // 0; the key is not marked handled.
                        textBox.Select(textBox.SelectionStart - 1, 0);
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        textBox.Select(0, 0);
                    }
                    return;
                }
                if (inKey == Key.Down)
                {
                    TextBox textBox = sender as TextBox;
                    try
                    {
                        // Down moves the caret one position right; if Select rejects that
                        // position, the caret goes to 0 instead. The key is not marked handled.
                        textBox.Select(textBox.SelectionStart + 1, 0);
                    }
                    catch (System.ArgumentOutOfRangeException)
                    {
                        textBox.Select(0, 0);
                    }
                    return;
                }
                if (inKey == Key.Left)
                {
                    return;
                }
                if (inKey == Key.Right)
                {
                    return;
                }
                if (inKey == Key.Home)
                {
                    return;
                }
                if (inKey == Key.End)
                {
                    return;
                }
            }
            // 数値以外の入力値の場合はtrue
            e.Handled = true;
        }
        /// <summary>
        /// 解除キーのテキストボックスに文字が入力された場合の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void txtRegistrationKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs for every text change in any of the four boxes, including the programmatic ones
            // from dispRegistKey and from the clearing in btnSet_Click. Only a focused, full box
            // advances focus, and at most one advance happens per call; for example, typing the
            // fourth character in box 2 moves focus to box 3, and box 4 never moves focus. The
            // button check afterwards looks at all four boxes regardless of focus, so shortening
            // any box disables the set button again.
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            //フォーカスがテキストボックス1にある場合（テキストボックス1から手動でテキストボックス2に移動した場合も含める）
            if (this.txtRegistrationKey1.IsFocused && this.txtRegistrationKey1.Text.Length == 4)
            {
                //テキストボックス2にフォーカスを移動させる（次のテキストボックスへの移動を自動で行う）
                this.txtRegistrationKey2.Focus();
            }
            //フォーカスがテキストボックス2にある場合（テキストボックス2から手動でテキストボックス3に移動した場合も含める）
            else if (this.txtRegistrationKey2.IsFocused && this.txtRegistrationKey2.Text.Length == 4)
            {
                //テキストボックス3にフォーカスを移動させる（次のテキストボックスへの移動を自動で行う）
                this.txtRegistrationKey3.Focus();
            }
            //フォーカスがテキストボックス3にある場合（テキストボックス3から手動でテキストボックス4に移動した場合も含める）
            else if (this.txtRegistrationKey3.IsFocused && this.txtRegistrationKey3.Text.Length == 4)
            {
                //テキストボックス4にフォーカスを移動させる（次のテキストボックスへの移動を自動で行う）
                this.txtRegistrationKey4.Focus();
            }
            //全てのテキストボックスに入力がある場合
            if (!string.IsNullOrEmpty(this.txtRegistrationKey1.Text) && this.txtRegistrationKey1.Text.Length == 4
                && !string.IsNullOrEmpty(this.txtRegistrationKey2.Text) && this.txtRegistrationKey2.Text.Length == 4
                && !string.IsNullOrEmpty(this.txtRegistrationKey3.Text) && this.txtRegistrationKey3.Text.Length == 4
                && !string.IsNullOrEmpty(this.txtRegistrationKey4.Text) && this.txtRegistrationKey4.Text.Length == 4)
            {
                //設定ボタンを活性にする
                this.btnSet.IsEnabled = true;
            }
            else
            {
                //設定ボタンを非活性にする
                this.btnSet.IsEnabled = false;
            }
        }
        /// <summary>
        /// 設定ボタン押下時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントパラメータ</param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            //入力された解除キーを検索する処理
            bool retErr = saveResgistKey();
            // saveResgistKey returns true only if the key was found and passed the integrity
            // check, and then the dialog closes with a true result.
            if (retErr)
            {
                //DialogResultの値をTrueにして解除キー設定ダイアログを閉じる
                this.DialogResult = true;
                this.Close();
            }
            else
            {
                //結果の表示
                MessageBox.Show
               (
                    Properties.SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR1 + "\r\n"
                        + Properties.SettingMessageResource.COM_MSG_TEXT_REGISTKEY_INPUT_ERROR2,
                    Properties.SettingMessageResource.COM_MSG_CAPTION_INPUTERR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation,
                    MessageBoxResult.OK,
                    MessageBoxOptions.None
                );
                //解除キーのテキストボックスを空欄にして、テキストボックス1にフォーカスをあてる
                this.txtRegistrationKey1.Text = string.Empty;
                // Clearing each box raises TextChanged, which disables the set button until four
                // full groups are typed again.
                this.txtRegistrationKey2.Text = string.Empty;
                this.txtRegistrationKey3.Text = string.Empty;
                this.txtRegistrationKey4.Text = string.Empty;
                // Focus returns to the first box so the key can be retyped from the start.
                this.txtRegistrationKey1.Focus();
                return;
            }
        }
        /// <summary>
        /// 解除キー設定
        /// </summary>
        private bool saveResgistKey()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            // Stays false unless both the lookup and the integrity check succeed; the delete and
            // add calls below do not change it.
            bool returnCode = false;
            string id = string.Empty;
            string ticketNumber = string.Empty;
            string seriesNo = string.Empty;
            string key = string.Empty;
            // A DateTime of zero ticks, equal to DateTime.MinValue, is passed as the limit to
            // every add call.
            DateTime limit = new DateTime(0);
            //解除キーテキスト
            string registKeyText = this.txtRegistrationKey1.Text + this.txtRegistrationKey2.Text
                                  + this.txtRegistrationKey3.Text + this.txtRegistrationKey4.Text;
            // Filled by CheckRegistKeyIntegrity; invalid and invalidKind together choose which
            // status constant is stored.
            bool invalid = false;
            // Mapping used below when storing a new key: invalid with invalidKind 1 stores
            // NOT_INVALID, invalid with any other kind stores INVALID, not invalid with kind 1
            // stores NOT_INVALID_SERIES, and not invalid with any other kind stores
            // INVALID_SERIES, with NORMAL passed as the first status every time. If the entered
            // key equals the preselected one, nothing is written but true is still returned.
            // Otherwise any preselected key is first deleted with its stored date and 0, and the
            // new record is added after that.
            int invalidKind = 0;
            //解除キーの検索処理を実行して結果が帰ってきた場合
            if (LicenceKeyManage.Instance.GetCheckRegistKeyInfo(registKeyText, ref ticketNumber, ref seriesNo, ref key, ref id))
            {
                //解除キーの整合性チェックを実行して結果が帰ってきた場合
                if (LicenceKeyManage.Instance.CheckRegistKeyIntegrity(seriesNo, id, ref invalid, ref invalidKind))
                {
                    //解除キーリストにキーが有る場合
                    returnCode = true;
                }
            }
            //解除キーリストにキーが有る場合
            if (returnCode)
            {
                //すでに選択されている解除キーがあり、ダイアログで入力された解除キーが選択されている解除キーと異なる場合
                if (registKeyText != this._selectRegistKey)
                {
                    //選択された解除キーレコードが登録されていた場合
                    if (!string.IsNullOrEmpty(this._selectRegistKey))
                    {
                        //解除キー情報テーブルから解除キーを削除（最終エントリを選択しているため、引数には最終エントリを渡しておく）
                        LicenceKeyManage.Instance.DeleteRegistKeyInfo(this._selectRegistKey, this._selectRegistDate, 0);
                    }
                    else
                    {
                        //何もしない
                    }
                    //解除キーがシリーズキーの場合
                    if (invalid)
                    {
                        //無効数でシリーズキーの場合
                        if (invalidKind == 1)
                        {
                            //シリーズキーを解除キー情報テーブルに登録
                            LicenceKeyManage.Instance.AddRegistKeyInfo(ticketNumber, seriesNo, registKeyText,
                                                                        Convert.ToInt32(LicenceKeyManage.NORMAL), Convert.ToInt32(LicenceKeyManage.NOT_INVALID), limit);
                        }
                        //期限切れでシリーズキーの場合
                        else
                        {
                            //シリーズキーを解除キー情報テーブルに登録
                            LicenceKeyManage.Instance.AddRegistKeyInfo(ticketNumber, seriesNo, registKeyText,
                                                                        Convert.ToInt32(LicenceKeyManage.NORMAL), Convert.ToInt32(LicenceKeyManage.INVALID), limit);
                        }
                    }
                    //解除キーがシリーズキーではない場合
                    else
                    {
                        //解除キーが無効数の場合
                        if (invalidKind == 1)
                        {
                            //解除キーを解除キー情報テーブルに登録
                            LicenceKeyManage.Instance.AddRegistKeyInfo(ticketNumber, seriesNo, registKeyText,
                                                                        Convert.ToInt32(LicenceKeyManage.NORMAL), Convert.ToInt32(LicenceKeyManage.NOT_INVALID_SERIES), limit);
                        }
                        //解除キーが期限切れの場合
                        else
                        {
                            //解除キーを解除キー情報テーブルに登録
                            LicenceKeyManage.Instance.AddRegistKeyInfo(ticketNumber, seriesNo, registKeyText,
                                                                        Convert.ToInt32(LicenceKeyManage.NORMAL), Convert.ToInt32(LicenceKeyManage.INVALID_SERIES), limit);
                        }
                    }
                }
                else
                {
                    //何もしない
                }
            }
            //上記以外
            else
            {
                //何もしない
                return returnCode;
            }
            // Reached only on the success path, so this returns true.
            return returnCode;
        }
        /// <summary>
        /// 選択した解除キーを画面に表示する
        /// </summary>
        private void dispRegistKey()
        {
            APLog.Print("ASM300Ap", APLog.LogLevel.Debug, string.Format(@"{0}.{1}()",
                 MethodBase.GetCurrentMethod().ReflectedType.Name, MethodBase.GetCurrentMethod().Name));
            //選択された解除キーがある場合
            if (!string.IsNullOrEmpty(this._selectRegistKey))
            {
                //選択された解除キーの字数が16文字の場合
                if (this._selectRegistKey.Length == 16)
                {
                    // A 16-character key is split into groups at positions 0-3, 4-7, 8-11 and
                    // 12-15. Each assignment raises TextChanged, so the set button becomes enabled
                    // once all four are filled. A key of any other length leaves the boxes as they
                    // are.
                    this.txtRegistrationKey1.Text = this._selectRegistKey.Substring(0, 4);
                    this.txtRegistrationKey2.Text = this._selectRegistKey.Substring(4, 4);
                    this.txtRegistrationKey3.Text = this._selectRegistKey.Substring(8, 4);
                    this.txtRegistrationKey4.Text = this._selectRegistKey.Substring(12, 4);
                }
                else
                {
                    //何もしない。
                }
            }
            //上記以外の場合
            else
            {
                // A null or empty preselected key gives four empty boxes and keeps the set button
                // disabled.
                this.txtRegistrationKey1.Text = string.Empty;
                this.txtRegistrationKey2.Text = string.Empty;
                this.txtRegistrationKey3.Text = string.Empty;
                this.txtRegistrationKey4.Text = string.Empty;
            }
            // Focus is set only after the boxes are filled; TextChanged advances focus only from a
            // box that already has it.
            this.txtRegistrationKey1.Focus();
        }
    }
}

/*
 * A modal message box that stands in for the standard one. The constructor stores the message,
 * caption, button set and a preset result, then builds only the buttons that set needs into the
 * BtnArea grid. All buttons share one click handler, which turns the clicked button's Name into a
 * MessageBoxResult and sets DialogResult to close the window. If the window closes without a
 * click, OnClosed picks a result from the button set, but only while Result is still None. Callers
 * read Result after ShowDialog returns, because DialogResult is true after any button click.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// ASMMessageBox.xaml 的交互逻辑
    /// </summary>
    public partial class ASMMessageBox
    {
        #region 字段
        /// <summary>
        /// Message, ButtonType and Result are registered as dependency properties on ASMMessageBox,
        /// so they can be bound like other WPF properties; their defaults are an empty string, a
        /// single OK button and None.
        /// </summary>
        public static readonly DependencyProperty MessageProperty = DependencyProperty.Register("Message", typeof(string), typeof(ASMMessageBox), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ButtonTypeProperty = DependencyProperty.Register("ButtonType", typeof(MessageBoxButton), typeof(ASMMessageBox), new PropertyMetadata(MessageBoxButton.OK));

        public static readonly DependencyProperty ResultProperty = DependencyProperty.Register("Result", typeof(MessageBoxResult), typeof(ASMMessageBox), new PropertyMetadata(MessageBoxResult.None));

        #endregion

        #region 属性
        /// <summary>
        /// 消息内容
        /// </summary>
        public string Message
        {
            get { return (string)GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        /// <summary>
        /// 按钮类型
        /// </summary>
        public MessageBoxButton ButtonType
        {
            get { return (MessageBoxButton)GetValue(ButtonTypeProperty); }
            set { SetValue(ButtonTypeProperty, value); }
        }

        /// <summary>
        /// 弹窗结果枚举
        /// </summary>
        public MessageBoxResult Result
        {
            get { return (MessageBoxResult)GetValue(ResultProperty); }
            // Only this class and its subclasses can change the result; other code can only read
            // it.
            protected set { SetValue(ResultProperty, value); }
        }
        #endregion

        #region 构造
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="message">内容</param>
        /// <param name="caption">标题</param>
        /// <param name="btn">按钮类型</param>
        /// <param name="icon">图标</param>
        /// <param name="result">默认返回结果</param>
        public ASMMessageBox(string message, string caption, MessageBoxButton btn, MessageBoxImage icon, MessageBoxResult result)
        {
            // ButtonType must be assigned before CreateBtn runs, because CreateBtn chooses the
            // layout from it. Result starts as the caller's default, so closing without a click
            // keeps that default unless it is None.
            InitializeComponent();
            Title = caption;
            Message = message;
            ButtonType = btn;
            Result = result;
            CreateBtn();
        }
        #endregion

        /// <summary>
        /// 按钮事件处理
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // OriginalSource tells which generated button raised Click. A click from anything that
            // is not a Button is ignored and leaves Result unchanged.
            Button btn = (e.OriginalSource as Button);
            if (btn == null)
                return;
            // These names must match the Name values given in CreateBtn; a button whose name is
            // not listed here falls to the default case and yields None.
            switch (btn.Name)
            {
                case "OkButtonPart":
                    Result = MessageBoxResult.OK;
                    break;
                case "YesButtonPart":
                    Result = MessageBoxResult.Yes;
                    break;
                case "NoButtonPart":
                    Result = MessageBoxResult.No;
                    break;
                case "CancelButtonPart":
                    Result = MessageBoxResult.Cancel;
                    break;
                default:
                    Result = MessageBoxResult.None;
                    break;
            }
            //获取窗口操作结果
            this.DialogResult = true;
        }
        /// <summary>
        /// 关闭事件处理
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            // A Result other than None here means a button was clicked or the caller passed a
            // non-None default, and either one is kept. Example: an OKCancel box created with
            // default None and closed from the title bar ends with Cancel, while the same box
            // created with default Yes ends with Yes.
            base.OnClosed(e);
            //如果是直接关闭窗口 判断按钮类型 OK默认返回OK 其余默认返回Cancel
            if (Result == MessageBoxResult.None)
            {
                switch (ButtonType)
                {
                    case MessageBoxButton.OK:
                        Result = MessageBoxResult.OK;
                        break;
                    case MessageBoxButton.OKCancel:
                    case MessageBoxButton.YesNoCancel:
                        Result = MessageBoxResult.Cancel;
                        break;
                    // For YesNo, closing without choosing has no defined answer, so the result
                    // stays None.
                    case MessageBoxButton.YesNo:
                        Result = MessageBoxResult.None;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// 根据类型创建按钮并设置相应的事件和属性
        /// </summary>
        private void CreateBtn()
        {
            //创建OkButtonPart按钮并设置属性
            Button okBtn = new Button()
            {
                Height = 25,
                Width = 70,
                Margin = new Thickness(5, 0, 5, 0),
                Content = Properties.Resources.COMMON_0001,
                Name = "OkButtonPart",
                HorizontalAlignment = HorizontalAlignment.Right
            };
            //创建CancelButtonPart按钮并设置属性
            Button cancelBtn = new Button()
            {
                Height = 25,
                Width = 70,
                Margin = new Thickness(5, 0, 5, 0),
                Content = Properties.Resources.COMMON_0002,
                Name = "CancelButtonPart",
                HorizontalAlignment = HorizontalAlignment.Left
            };
            //创建YesButtonPart按钮并设置属性
            Button yesBtn = new Button()
            {
                Height = 25,
                Width = 70,
                Margin = new Thickness(5, 0, 5, 0),
                Content = "Yes",
                Name = "YesButtonPart",
                HorizontalAlignment = HorizontalAlignment.Right
            };
            //创建NoButtonPart按钮并设置属性
            Button noBtn = new Button()
            {
                Height = 25,
                Width = 70,
                Margin = new Thickness(5, 0, 5, 0),
                Content = "No",
                Name = "NoButtonPart",
                HorizontalAlignment = HorizontalAlignment.Left
            };
            // All four buttons are created and wired to Button_Click on every call, but only those
            // matching ButtonType are added to BtnArea. OK and Yes are right-aligned and Cancel
            // and No left-aligned, so in two equal star columns each pair meets at the middle, 10
            // pixels apart from their 5-pixel side margins.
            okBtn.Click += Button_Click;
            cancelBtn.Click += Button_Click;
            yesBtn.Click += Button_Click;
            noBtn.Click += Button_Click;
            //判断按钮类型创建不同的按钮组
            switch (ButtonType)
            {
                // With one button no columns are added, and OK is centered in the grid's single
                // default column.
                case MessageBoxButton.OK:
                    okBtn.HorizontalAlignment = HorizontalAlignment.Center;
                    BtnArea.Children.Add(okBtn);
                    break;
                case MessageBoxButton.OKCancel:
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    Grid.SetColumn(okBtn, 0);
                    Grid.SetColumn(cancelBtn, 1);
                    BtnArea.Children.Add(okBtn);
                    BtnArea.Children.Add(cancelBtn);
                    break;
                case MessageBoxButton.YesNo:
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    Grid.SetColumn(yesBtn, 0);
                    Grid.SetColumn(noBtn, 1);
                    BtnArea.Children.Add(yesBtn);
                    BtnArea.Children.Add(noBtn);
                    break;
                // The middle Auto column takes the No button's width plus margins (70 + 10 = 80),
                // with equal star columns on either side. No is centered there and Yes and Cancel
                // lean toward it, so the three buttons sit together in the center.
                case MessageBoxButton.YesNoCancel:
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Auto)
                    });
                    BtnArea.ColumnDefinitions.Add(new ColumnDefinition()
                    {
                        Width = new GridLength(1, GridUnitType.Star)
                    });
                    Grid.SetColumn(yesBtn, 0);
                    Grid.SetColumn(noBtn, 1);
                    Grid.SetColumn(cancelBtn, 2);
                    noBtn.HorizontalAlignment = HorizontalAlignment.Center;
                    BtnArea.Children.Add(yesBtn);
                    BtnArea.Children.Add(noBtn);
                    BtnArea.Children.Add(cancelBtn);
                    break;
                // Any other ButtonType adds no buttons, so the box can only be closed through the
                // window itself. Result then keeps its preset value, because OnClosed has no case
                // for such a type either.
                default:

                    break;
            }
        }
    }
}

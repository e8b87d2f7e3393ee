/*
 * Wraps the scalable WPF radio button in a Windows Forms user control through an ElementHost, so
 * the button can sit on a Forms form. Text, scale factors, group name and checked state are passed
 * through to the inner button. Font, size and text colour are set on the inner button and on the
 * control itself, so the control's own properties also report them. The inner Checked and
 * Unchecked events both become a single CheckedChanged event. When a button becomes checked, it
 * clears the other buttons under the same parent that share its group name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    /// <summary>
    /// ラジオボタンにイメージをのせて，拡大，縮小させる
    /// </summary>
    /// <remarks>
    /// UserControl をベースにしているので，いくつかのプロパティは隠している。逆に新顔のプロパティをいくつか用意している。
    /// しかし，Fontプロパティはここで仕込んで,インナーコンポーネントに渡している。
    /// </remarks>
    public partial class sRadioButton : UserControl
    {
        private System.Windows.Forms.Integration.ElementHost eHost;
        private ScalableRadioButton SRB;
        private string _text;

        ///<summary>
        /// コンストラクタ
        ///</summary>
        public sRadioButton()
        {
            // InitializeComponent creates SRB, so it must run before the Checked and Unchecked
            // handlers are attached.
            InitializeComponent();
            this.SRB.Checked += new System.Windows.RoutedEventHandler(this.SRB_Checked);
            this.SRB.Unchecked += new System.Windows.RoutedEventHandler(this.SRB_Unchecked);
        }

        /// <summary>
        /// チェック解除
        /// </summary>
        private void SRB_Unchecked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Any unchecking raises CheckedChanged with no group handling, including the
            // unchecking done by a sibling's SRB_Checked.
            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// チェックが入った時の処理
        /// </summary>
        /// <remarks>
        /// いわゆる排他制御をやっている。
        /// </remarks>
        private void SRB_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // A control with no parent has no siblings to clear, so only the event is raised.
            if (this.Parent != null)
            {
                // string.Equals also matches two null group names. Only other sRadioButton
                // controls in the same parent are checked, not this one.
                foreach (Control cl in this.Parent.Controls)
                {
                    // Siblings are found by parent container and matching GroupName. Only a sibling
                    // that was checked raises Unchecked, and its CheckedChanged fires before this
                    // one's.
                    if (cl is sRadioButton && cl !=this && string.Equals(((sRadioButton)cl).GroupName, this.GroupName))
                    {
                        ((sRadioButton)cl).Checked = false;
                    }
                }
            }
            // This button's CheckedChanged is raised only after every matching sibling has been
            // set to unchecked.
            OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>
        /// テキストプロパティを持たないけれど，Textをこっち独自に持って，インナーコンポーネントに渡してやる
        /// </summary>
        [Browsable(true)]
         [Description("チェックボックスのテキストを設定します")]
         [Localizable(true)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Visible)]    
        public override string Text
        {
            get
            {
                // The getter returns the stored string, not the inner Content or the base Text;
                // the setter never changes the base Text.
                return this._text;
            }
            set
            {
                // The inner button's Content shows the text, and the same string is kept in _text
                // for the getter.
                this.SRB.Content = value;
                this._text = value;
            }
        }

        /// <summary>
        /// 横拡縮の倍率のプロパティ
        /// </summary>
        [Description("拡縮の倍率（高）を設定します")]
        [Browsable(true)]
        public double ScaleX
        {
            get
            {
                // The scale factor lives only in the inner button, so a ScaleX of 1.5 makes its
                // drawing half again as wide without resizing this control.
                return this.SRB.ScalingX;
            }
            set
            {
                this.SRB.ScalingX = value;
            }
        }

        /// <summary>
        /// 縦拡縮の倍率のプロパティ
        /// </summary>
        [Description("拡縮の倍率（幅）を設定します")]
        [Browsable(true)]
        public double ScaleY
        {
            get
            {
                return this.SRB.ScalingY;
            }
            set
            {
                this.SRB.ScalingY = value;
            }
        }
        
        /// <summary>
        /// ラジオボタンの排他制御（というかグルーピング）用の設定キー
        /// </summary>
        [Browsable(true)]
        [Description("排他処理するグループの名称を設定します")]
        public string GroupName
        {
            get
            {
                // The inner button holds the group name, and SRB_Checked compares this value among
                // siblings.
                return this.SRB.GroupName;
            }
            set
            {
                this.SRB.GroupName = value;
            }
        }

        /// <summary>
        /// チェックボックス変更時のイベント
        /// </summary>
        [Description("チェック状態が変更されるときに発生するイベントです")]
        [Browsable(true)]
        public event EventHandler CheckedChanged;
        
        /// <summary>
        /// チェックボックスが変更されたとき．。
        /// </summary>
        [Browsable(true)]
        [Description("チェック状態が変更されるときに発生するイベントです")]
        protected virtual void OnCheckedChanged(EventArgs e)
        {
            // Because of the null check, raising the event with no subscribers does nothing.
            if (CheckedChanged != null)
            {
                CheckedChanged(this, e);
            }
        }

        /// <summary>
        /// 状態
        /// </summary>
        [Browsable(true)]
        [Description("チェック状態を設定します")]
        public bool Checked
        {
            get
            {
                // IsChecked is nullable, so a null value reads as unchecked, the same as false.
                return ((SRB.IsChecked == true) ? true : false);
            }
            set
            {
                // A change of state raises the inner Checked or Unchecked event. That event
                // reaches CheckedChanged through SRB_Checked or SRB_Unchecked.
                SRB.IsChecked = value;
            }
        }

        /// <summary>
        /// 背景色
        /// </summary>
        [Browsable(true)]
        [Description("背景色")]
        public bool UseVisualStyleBackColor { get;set;}
        
        /// <summary>
        /// フォント
        /// </summary>
        /// <remarks>
        /// フォントはUserControlのプロパティだが，これを渡してやる。
        /// </remarks>
        [Localizable(true)]
        [Browsable(true)]
        [Description("フォント")]
        public new Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                // The Size number is copied unchanged as the WPF FontSize, so a 9-point font gives
                // FontSize 9. Only the family name is carried over, not the style or weight.
                SRB.FontSize  = value.Size;
                SRB.FontFamily = new System.Windows.Media.FontFamily(value.FontFamily.Name);
                //インナーコンポーネント（SRB）のメンバをいじくりまわすだけではだめ！ 本体(UserControl/This/Me) のメンバも書き換えないと，本体のプロパティにフォントが設定されない。しくしく・・
                base.Font = value;
            }
        }


        /// <summary>
        /// Size
        /// </summary>
        [Browsable(true)]
        [Description("Size")]
        [Localizable(true)]
        public new Size Size
        {
            get
            {
                // The inner Width and Height doubles become integers by parsing their text, so a
                // width of 150.0 gives 150.
                return new Size(int.Parse(SRB.Width.ToString()), int.Parse(SRB.Height.ToString()));
            }
            set
            {
                // The WPF button gets the same numbers for Height and Width before the control's
                // own size is set.
                SRB.Height = value.Height;
                SRB.Width= value.Width;
                //インナーコンポーネント（SRB）のメンバをいじくりまわすだけではだめ！ 本体(UserControl/This/Me) のメンバも書き換えないと，本体のプロパティにサイズが設定されない。
                base.Size = value;
            }
        }
        

        /// <summary>
        /// 文字色
        /// </summary>
        [Localizable(true)]
        [Description("文字色")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public new Color ForeColor
        {
            get { return base.ForeColor; }
            set 
            {
                //インナーコンポーネント（SRB）のメンバをいじくりまわすだけではだめ！ 本体(UserControl/This/Me) のメンバも書き換えないと，本体のプロパティに文字色が設定されない。
                base.ForeColor = value; 
                // The alpha, red, green and blue bytes are copied one to one into a new solid
                // brush. An opaque red (255, 255, 0, 0) becomes the same WPF colour.
                SRB.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
            }
        }
    }
}

/*
 * Information strip shown with a video area: two text labels and one square icon, placed side by
 * side whenever the bar is resized. The constructor fixes the resolution mode and scale.
 * ImageInformationBar_Resize then rebuilds both label fonts from base fonts captured at
 * construction and places the three children in the order chosen by DisplayMode. DisplayMode and
 * SetScale only store values, so a change shows at the next Resize, not at once. Every click,
 * double-click, mouse-up and mouse-down on a child is raised again as the bar's own event, so a
 * parent only needs to subscribe to the bar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
	/// <summary>
	/// ImageInformationBar の概要の説明です。
	/// </summary>
	public class ImageInformationBar : System.Windows.Forms.UserControl
	{
        #region 定数

        /// <summary>標準解像度判定時、情報バーを調整する値</summary>
        private const int ADJUSTMENT_RECSIZE = -2;
        
        #endregion


        #region 列挙型
        /// <summary>
        /// 情報バーMode区分
        /// </summary>
        public enum DisplayModeType
        {
            /// <summary>
            /// Left-to-right order of the children: ModeType1 is icon, A, B; ModeType2 is A, icon,
            /// B; ModeType3 is A, B, icon.
            /// </summary>
            ModeType1,
            ModeType2,
            ModeType3
        }
        
        /// <summary>
        /// アイコンイメージの種類。
        /// </summary>
		public enum IconImageType
		{
			/// <summary>REC-ON</summary>
			RecOn,
			/// <summary>REC-OFF</summary>
			RecOff,
			/// <summary>ALARM</summary>
			Alarm,
			/// <summary>なし</summary>
			Nothing,
			/// <summary>BUFF-ON</summary>
			BuffOn,
			/// <summary>BUFF-OFF</summary>
			BuffOff,
			/// <summary>スリープ</summary>
			Sleep,
		}
		#endregion

        #region プロパティ
        #region TextAreaA
        /// <summary>
        /// 左部テキスト。
        /// </summary>
		[Browsable(true)]
		public string TextAreaA
		{
			get { return _textAreaA; }
			set
			{
				_textAreaA = value;
				lblTextAreaA.Text = _textAreaA;
				// Refresh repaints the label at once, so the new text is visible before the
				// message loop next runs. The TextAreaB setter only sets Text and waits for a
				// normal repaint.
				lblTextAreaA.Refresh();
			}
		}
        #endregion

        #region TextAreaB
        /// <summary>
        /// 右部テキスト。
        /// </summary>
		[Browsable(true)]
		public string TextAreaB
		{
			get { return _textAreaB; }
			set
			{
				_textAreaB = value;
				lblTextAreaB.Text = _textAreaB;
			}
		}
        #endregion

        #region TextAreaToolTip
        /// <summary>
        /// 左部テキストにツールチップを表示する。
        /// </summary>
		[Browsable(true)]
		public string TextAreaAToolTip
		{
			// A null value turns ellipsis back on and leaves any tooltip already set in place; any
			// other value turns ellipsis off and becomes the tooltip. Tooltips are actually
			// removed only by InitializeToolTip.
			set
			{
				// テキストエリアAに表示しているテキストを省略表示しない
				if (value == null)
				{
					lblTextAreaA.AutoEllipsis=true;
					return;
				}
				lblTextAreaA.AutoEllipsis = false;
				
				ttpTextAreaA.SetToolTip(lblTextAreaA, value);
			}
		}
        #endregion

        #region TextAreaBToolTip
        /// <summary>
        /// 右部テキストにツールチップを表示する。
        /// </summary>
		[Browsable(true)]
		public string TextAreaBToolTip
		{
			// Same rule as TextAreaAToolTip, applied to the right label and its own tooltip
			// component.
			set
			{
				if (value == null)
				{
					lblTextAreaB.AutoEllipsis=true;
					return;
				}
				lblTextAreaB.AutoEllipsis = false;

				ttpTextAreaB.SetToolTip(lblTextAreaB, value);
			}
		}
        #endregion

        #region IconImage
        /// <summary>
        /// アイコン
        /// </summary>
		public IconImageType IconImage
		{
			get { return _recording; }
			set
			{
				_recording = value;
                // 0 selects the standard icon table; any other value, not only 1, takes the 4K
                // table.
                if (_useDisplaySize == 0)
                {
				    SetImage(_recording);
                }
                else
                {
				    SetImage_4K(_recording);
               }
			}
		}
        #endregion

        #region DisplayMode
        /// <summary>
        /// 情報バーModeタイプ
        /// </summary>
		public DisplayModeType DisplayMode
		{
			get { return _displayMode; }
			// Only stores the mode. The layout is rebuilt from it in ImageInformationBar_Resize,
			// so the arrangement changes at the next resize.
			set { _displayMode = value; }
		}
        #endregion

        #region FontColor
        /// <summary>
        /// 文字色
        /// </summary>
		public Color FontColor
		{
			get { return _fontColor; }
			set 
			{
				_fontColor = value;
				// Both labels always share one text color.
				lblTextAreaA.ForeColor = _fontColor;
				lblTextAreaB.ForeColor = _fontColor;
			}
		}
        #endregion
        #endregion
        #region フィールド
        /// <summary>右部テキスト。</summary>
        private string _textAreaB;
        /// <summary>左部テキスト。</summary>
        private string _textAreaA;
        /// <summary>アイコン。</summary>
        private IconImageType _recording;
        /// <summary>表示モード</summary>
        DisplayModeType _displayMode;
        /// <summary>文字色</summary>
        Color _fontColor;

        /// <summary>コントローフォントベース</summary>
        Font _textAreaAFontBase;
        /// <summary>
        /// The base fonts are read once in the constructor and every rescale starts from them, so
        /// repeated resizes do not compound the scale: base 9pt at scale 1.5 stays 13.5pt however
        /// often the bar is resized.
        /// </summary>
        Font _textAreaBFontBase;
      
        /// <summary>標準又は4K解像度判定値</summary>
        private int _useDisplaySize;
        
        /// <summary>
        /// Display scale for standard resolution, replaced by the constructor argument and later by
        /// SetScale.
        /// </summary>
        private double _scale = 1.0;

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Children created by the designer: left text, right text and icon, each with click and
        /// mouse handlers routed back to the bar.
        /// </summary>
        private System.Windows.Forms.Label lblTextAreaA;
        private System.Windows.Forms.Label lblTextAreaB;
        private System.Windows.Forms.PictureBox picIcon;
        /// <summary>
        /// Two separate tooltip components, so the tooltips of the left and right labels can be set
        /// independently.
        /// </summary>
        private System.Windows.Forms.ToolTip ttpTextAreaA;
        private System.Windows.Forms.ToolTip ttpTextAreaB;

        #endregion


        #region メソッド
        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="useDisplaySize">
        ///         標準又は4K解像度判定値 0:標準 1:4K
        /// </param>
        /// <param name="scale">
        ///         表示倍率
        /// </param>
        public ImageInformationBar(int useDisplaySize, double scale)
        {
            // InitializeComponent must run first, because the labels it creates are read for their
            // fonts just below.
            InitializeComponent();

         _useDisplaySize = useDisplaySize;

			_textAreaAFontBase = lblTextAreaA.Font ;
			_textAreaBFontBase = lblTextAreaB.Font ;
            // Resize is the only place where layout and fonts are computed, so nothing here
            // arranges the children until the bar's size changes after construction.
            this.Resize += new EventHandler(ImageInformationBar_Resize);
            _scale = scale;
		}

        private void ImageInformationBar_Resize(object sender, EventArgs e)
        {
         // Width reserved for the icon when splitting the bar: in standard mode 16 px times the
         // scale, rounded (scale 1.5 gives 24); in 4K mode a fixed 32 px.
         int wImageWidth = _useDisplaySize == 0 ? (int)Math.Round(16 * _scale) : 32;
         if (_useDisplaySize == 0)
         {
             SetFontSize_Scale();
         }
         else
         {
             SetFontSize_4K();
         }
         int w = 0;
         switch (_displayMode)
            {
                case DisplayModeType.ModeType1:
                    // Each text label gets half of what is left: a bar 200 wide at scale 1.0 gives
                    // (200 - 16) / 2 = 92 for each label. The icon is a square two pixels smaller
                    // than the bar height, so a bar 20 high gets an 18 x 18 icon, and the labels
                    // start at x 18 and x 110.
                    w = (Size.Width - wImageWidth) / 2;
                    picIcon.Size = new Size(Size.Height + ADJUSTMENT_RECSIZE, Size.Height + ADJUSTMENT_RECSIZE);
                    lblTextAreaA.Size = new Size(w, Size.Height);
                    lblTextAreaB.Size = new Size(w, Size.Height);
                    picIcon.Location = new Point(0, 0);
                    lblTextAreaA.Location = new Point(picIcon.Size.Width, 0);
                    lblTextAreaB.Location = new Point(lblTextAreaA.Size.Width + picIcon.Size.Width, 0);
                    break;

                case DisplayModeType.ModeType2:
                    w = (Size.Width - wImageWidth) / 2;
                    picIcon.Size = new Size(Size.Height + ADJUSTMENT_RECSIZE, Size.Height + ADJUSTMENT_RECSIZE);
                    lblTextAreaA.Size = new Size(w, Size.Height);
                    lblTextAreaB.Size = new Size(w, Size.Height);
                    lblTextAreaA.Location = new Point(0, 0);
                    // The icon sits between the labels, right after A's 92 px in the example
                    // above.
                    picIcon.Location = new Point(lblTextAreaA.Size.Width, 0);
                    lblTextAreaB.Location = new Point(lblTextAreaA.Size.Width + picIcon.Size.Width, 0);
                    break;

                case DisplayModeType.ModeType3:
                    w = (Size.Width - wImageWidth) / 2;
                    picIcon.Size = new Size(Size.Height + ADJUSTMENT_RECSIZE, Size.Height + ADJUSTMENT_RECSIZE);
                    lblTextAreaA.Size = new Size(w, Size.Height);
                    lblTextAreaB.Size = new Size(w, Size.Height);
                    lblTextAreaA.Location = new Point(0, 0);
                    lblTextAreaB.Location = new Point(lblTextAreaA.Size.Width, 0);
                    // The icon goes last, at x = 2w, which is 184 for the 200-wide bar.
                    picIcon.Location = new Point(lblTextAreaA.Size.Width + lblTextAreaB.Size.Width, 0);
                    break;
            }
        }

        #region lblTextAreaA_Click
        /// <summary>
        /// テキストエリアA領域クリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaA_Click(object sender, System.EventArgs e)
        {
            // Raising the event on the bar itself lets subscribers to the bar receive clicks on
            // any child. The other handlers below do the same for double-click, mouse-up and
            // mouse-down.
            this.OnClick(e);
        }
        #endregion

        #region picRec_Click
        /// <summary>
        /// アイコン領域クリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRec_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }
        #endregion

        #region lblTextAreaB_Click
        /// <summary>
        /// テキストエリアB領域クリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaB_Click(object sender, System.EventArgs e)
        {
            this.OnClick(e);
        }
        #endregion

        #region lblTextAreaA_DoubleClick
        /// <summary>
        /// テキストエリアA領域ダブルクリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaA_DoubleClick(object sender, System.EventArgs e)
        {
            this.OnDoubleClick(e);
        }
        #endregion

        #region picRec_DoubleClick
        /// <summary>
        /// picRecボックスダブルクリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRec_DoubleClick(object sender, System.EventArgs e)
        {
            this.OnDoubleClick(e);
        }
        #endregion

        #region lblTextAreaB_DoubleClick
        /// <summary>
        /// テキストエリアB領域ダブルクリック制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaB_DoubleClick(object sender, System.EventArgs e)
        {
            this.OnDoubleClick(e);
        }
        #endregion

        #region lblTextAreaB_MouseUp
        /// <summary>
        /// lblTextAreaBボックスマウスアップ制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaB_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The event args are passed on unchanged, so X and Y stay relative to the label that
            // was clicked, not to the bar.
            this.OnMouseUp(e);
        }
        #endregion

        #region lblTextAreaA_MouseUp
        /// <summary>
        /// lblTextAreaAボックスマウスアップ制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaA_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
        #endregion

        #region picRec_MouseUp
        /// <summary>
        /// picRecボックスマウスアップ制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRec_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseUp(e);
        }
        #endregion

        #region picRec_MouseDown
        /// <summary>
        /// picRecボックスMouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void picRec_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // As with the mouse-up handlers, the position is in the picture box's own coordinates.
            this.OnMouseDown(e);
        }
        #endregion

        #region lblTextAreaA_MouseDown
        /// <summary>
        /// lblTextAreaAボックスＭｏｕｓｅＤｏｗｎ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaA_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        #endregion

        #region lblTextAreaB_MouseDown
        /// <summary>
        /// lblTextAreaBボックスＭｏｕｓｅＤｏｗｎ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblTextAreaB_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.OnMouseDown(e);
        }
        #endregion

        #region フォント調整
        #region SetFontSize
        /// <summary>
        /// フォント調整
        /// 標準解像度
        /// </summary>
       void SetFontSize()
        {
				// Rebuilds both fonts at the captured base size, with no scale applied.
				lblTextAreaA.Font = new System.Drawing.Font(_textAreaAFontBase.FontFamily, _textAreaAFontBase.Size, _textAreaAFontBase.Style);
                lblTextAreaB.Font = new System.Drawing.Font(_textAreaBFontBase.FontFamily, _textAreaBFontBase.Size, _textAreaBFontBase.Style);
        }
        #endregion

        #region SetFontSize_Scale
        /// <summary>
        /// フォント調整
        /// 標準解像度（表示倍率適用）
        /// </summary>
       void SetFontSize_Scale()
       {
           // Scales from the base size each time: base 9pt at scale 1.25 gives 11.25pt.
           lblTextAreaA.Font = new System.Drawing.Font(_textAreaAFontBase.FontFamily, (float)(_textAreaAFontBase.Size * _scale), _textAreaAFontBase.Style);
           lblTextAreaB.Font = new System.Drawing.Font(_textAreaBFontBase.FontFamily, (float)(_textAreaBFontBase.Size * _scale), _textAreaBFontBase.Style);
       }
        #endregion

        #region SetFontSize_4K
        /// <summary>
        /// フォント調整
        /// 4K解像度用
        /// </summary>
       void SetFontSize_4K()
        {
				// 4K mode ignores _scale and doubles the base size, so 9pt becomes 18pt.
				lblTextAreaA.Font = new System.Drawing.Font(_textAreaAFontBase.FontFamily, _textAreaAFontBase.Size * 2, _textAreaAFontBase.Style);
                lblTextAreaB.Font = new System.Drawing.Font(_textAreaBFontBase.FontFamily, _textAreaBFontBase.Size * 2, _textAreaBFontBase.Style);
        }
        #endregion
        #endregion

        /// <summary>
		/// Iconボックスにアイコンをセットする
		/// </summary>
		/// <param name="type">
		/// Iconの種類
		/// </param>
		private void SetImage(IconImageType type)
		{

			// Standard-resolution icon table. RecOn, Alarm and Sleep show a resource bitmap;
			// RecOff and Nothing dispose the current image and clear it; BuffOn and BuffOff leave
			// whatever is shown.
			switch (type)
			{
				// REC-ON
				case IconImageType.RecOn:
					picIcon.Image=Resources.rec_screen;		 
					break;

				// REC-OFF
				case IconImageType.RecOff: 
					if (picIcon.Image!=null)
					{
						// The image currently shown is disposed before it is dropped, whichever
						// icon it came from.
						picIcon.Image.Dispose();
					}
					picIcon.Image=null;
					break;

				// ALARM
				case IconImageType.Alarm: 
					picIcon.Image=Resources.bk_ALM;	
					break;

				// Sleep
				case IconImageType.Sleep: 
					picIcon.Image = Resources.rec_sleep;
					break;

				// BUFF-ON
				case IconImageType.BuffOn:
					// No change to the picture box, so the previous icon stays on screen.
					break;

				// BUFF-OFF
				case IconImageType.BuffOff: 
					break;

				default:
					if (picIcon.Image!=null)
					{
						picIcon.Image.Dispose();
					}
					picIcon.Image = null;
					break;
			}
		}
  
        /// <summary>
        /// Iconボックスにアイコンをセットする 4K解像度用
        /// </summary>
        /// <param name="type">
        /// Iconの種類
        /// </param>
        private void SetImage_4K(IconImageType type)
        {

            // This table never assigns an image. The five listed types leave the current image as
            // it is; Sleep, Nothing and any other value dispose and clear it.
            switch (type)
            {
                // REC-ON
                case IconImageType.RecOn:
                // REC-OFF
                case IconImageType.RecOff:
                // ALARM
                case IconImageType.Alarm:
                // BUFF-ON
                case IconImageType.BuffOn:
                // BUFF-OFF
                case IconImageType.BuffOff:
                    break;
                default:
                    if (picIcon.Image != null)
                    {
                        picIcon.Image.Dispose();
                    }
                    picIcon.Image = null;
                    break;
            }
        }

        #region Clear
		/// <summary>
		/// コントロールに表示されている値をクリアします。
		/// </summary>
		private void Clear()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "ImageInformationBar.Clear()");

			// Sets the picture to null without disposing it, unlike the RecOff branch of SetImage.
			lblTextAreaA.Text="";
			lblTextAreaB.Text="";
			picIcon.Image=null;			
		}
        #endregion
        
        #region InitializeToolTip
		/// <summary>
		/// ツールチップの初期化
		/// 情報バーの文字が変わってもいいように必ずリセットする。
		/// </summary>
		public void InitializeToolTip()
		{
			APLog.Print("TRACE", APLog.LogLevel.DEBUG, "ImageInformationBar.InitializeToolTip()");

			// Removes every tooltip each component holds, including those the designer set on the
			// bar and the icon, so text set later starts with no old tooltip.
			ttpTextAreaA.RemoveAll();
			ttpTextAreaB.RemoveAll();
		}
        #endregion

        #region ScaleInformationBar
        public void SetScale(double scale)
        {
            // Only stores the scale; the fonts and the icon width pick it up at the next Resize.
            _scale = scale;
       }
        #endregion
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns both tooltip components, so they are released with the bar.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageInformationBar));
            this.lblTextAreaA = new System.Windows.Forms.Label();
            this.lblTextAreaB = new System.Windows.Forms.Label();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.ttpTextAreaA = new System.Windows.Forms.ToolTip(this.components);
            this.ttpTextAreaB = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTextAreaA
            // 
            this.lblTextAreaA.AccessibleDescription = null;
            this.lblTextAreaA.AccessibleName = null;
            resources.ApplyResources(this.lblTextAreaA, "lblTextAreaA");
            this.lblTextAreaA.AutoEllipsis = true;
            this.lblTextAreaA.BackColor = System.Drawing.Color.Transparent;
            this.lblTextAreaA.ForeColor = System.Drawing.Color.White;
            this.lblTextAreaA.Name = "lblTextAreaA";
            this.ttpTextAreaB.SetToolTip(this.lblTextAreaA, resources.GetString("lblTextAreaA.ToolTip"));
            this.ttpTextAreaA.SetToolTip(this.lblTextAreaA, resources.GetString("lblTextAreaA.ToolTip1"));
            this.lblTextAreaA.UseMnemonic = false;
            this.lblTextAreaA.DoubleClick += new System.EventHandler(this.lblTextAreaA_DoubleClick);
            this.lblTextAreaA.Click += new System.EventHandler(this.lblTextAreaA_Click);
            this.lblTextAreaA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTextAreaA_MouseDown);
            this.lblTextAreaA.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTextAreaA_MouseUp);
            // 
            // lblTextAreaB
            // 
            this.lblTextAreaB.AccessibleDescription = null;
            this.lblTextAreaB.AccessibleName = null;
            resources.ApplyResources(this.lblTextAreaB, "lblTextAreaB");
            this.lblTextAreaB.AutoEllipsis = true;
            this.lblTextAreaB.BackColor = System.Drawing.Color.Transparent;
            this.lblTextAreaB.ForeColor = System.Drawing.Color.White;
            this.lblTextAreaB.Name = "lblTextAreaB";
            this.ttpTextAreaB.SetToolTip(this.lblTextAreaB, resources.GetString("lblTextAreaB.ToolTip"));
            this.ttpTextAreaA.SetToolTip(this.lblTextAreaB, resources.GetString("lblTextAreaB.ToolTip1"));
            this.lblTextAreaB.DoubleClick += new System.EventHandler(this.lblTextAreaB_DoubleClick);
            this.lblTextAreaB.Click += new System.EventHandler(this.lblTextAreaB_Click);
            this.lblTextAreaB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblTextAreaB_MouseDown);
            this.lblTextAreaB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblTextAreaB_MouseUp);
            // 
            // picIcon
            // 
            this.picIcon.AccessibleDescription = null;
            this.picIcon.AccessibleName = null;
            resources.ApplyResources(this.picIcon, "picIcon");
            this.picIcon.BackColor = System.Drawing.Color.Transparent;
            this.picIcon.BackgroundImage = null;
            this.picIcon.Font = null;
            this.picIcon.ImageLocation = null;
            this.picIcon.Name = "picIcon";
            this.picIcon.TabStop = false;
            this.ttpTextAreaA.SetToolTip(this.picIcon, resources.GetString("picIcon.ToolTip"));
            this.ttpTextAreaB.SetToolTip(this.picIcon, resources.GetString("picIcon.ToolTip1"));
            this.picIcon.DoubleClick += new System.EventHandler(this.picRec_DoubleClick);
            this.picIcon.Click += new System.EventHandler(this.picRec_Click);
            this.picIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picRec_MouseDown);
            this.picIcon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picRec_MouseUp);
            // 
            // ImageInformationBar
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = null;
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTextAreaB);
            this.Controls.Add(this.lblTextAreaA);
            this.Name = "ImageInformationBar";
            this.ttpTextAreaA.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ttpTextAreaB.SetToolTip(this, resources.GetString("$this.ToolTip1"));
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

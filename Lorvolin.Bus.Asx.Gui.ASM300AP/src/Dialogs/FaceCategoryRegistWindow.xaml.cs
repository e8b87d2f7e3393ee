/*
 * Dialog for adding or editing a face category's name and colour, saved through the ASDB remote
 * object when the user presses the set button. The category number decides the call: -1, the value
 * left by the parameterless constructor, adds a new category, and any other number updates that
 * category. The colour is kept in _resultColor as alpha, red, green and blue, and only the last
 * three are sent.
 */
using System;
using System.Windows;
using System.Windows.Media;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{
    /// <summary>
    /// FaceCategoryRegistWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class FaceCategoryRegistWindow : MetroWindow, IDisposable
    {
        #region メンバー変数
        private int _no = -1;
        private int[] _resultColor = null;
        System.Windows.Forms.ColorDialog _cd = new System.Windows.Forms.ColorDialog();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaceCategoryRegistWindow()
        {
            InitializeComponent();
            // New categories start as opaque black.
            _resultColor = new int[] { 255, 0, 0, 0 };
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">カテゴリ番号</param>
        /// <param name="categoryName">カテゴリ名</param>
        /// <param name="color">カテゴリ色</param>
        public FaceCategoryRegistWindow(int no, string categoryName, int[] color)
        {
            InitializeComponent();
            this.CategoryNameTextBlock.Text = categoryName;
            _no = no;
            // color must hold red, green and blue at indices 0 to 2; the preview and the stored
            // alpha are always fully opaque here.
            this.ColorEllipse.Fill = new SolidColorBrush(Color.FromArgb(255, (byte)color[0], (byte)color[1], (byte)color[2]));
            _resultColor = new int[] { 255, color[0], color[1], color[2] };
            // Presetting the WinForms ColorDialog, and its first custom colour slot through
            // ToWin32, makes the picker open on the category's current colour;
            // System.Drawing.Color.FromArgb throws if a component lies outside 0 to 255.
            _cd.Color = System.Drawing.Color.FromArgb(color[0], color[1], color[2]);
            _cd.CustomColors = new int[] { System.Drawing.ColorTranslator.ToWin32(_cd.Color) };
        }
        #endregion

        #region イベント ハンドラー
        /// <summary>
        /// ボタン押下時(OK)
        /// </summary>
        /// <param name="sender">ソース</param>
        /// <param name="e">ルーティング イベント情報。</param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            // A failed name check returns before any database call, leaving the window open.
            if (!this.CheckInputData())
            {
                return;
            }

            if (_no == -1)
            {
                ASDBRemoteObjectManager.Instance.ASDB.AddCategoryLinkage(this.CategoryNameTextBlock.Text, this._resultColor[1], this._resultColor[2], this._resultColor[3]);
            }
            else
            {
                ASDBRemoteObjectManager.Instance.ASDB.UpdateCategoryLinkage(this._no, this.CategoryNameTextBlock.Text, this._resultColor[1], this._resultColor[2], this._resultColor[3]);
            }

            this.DialogResult = true;
            this.Close();

        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private Boolean CheckInputData()
        {
            Boolean ret = true;

            // The name is checked by CheckStringName with the bounds 1 and 16; on failure the name
            // box gets the NG background brush.
            CheckStringName checkCategoryName = new CheckStringName(this.CategoryNameTextBlock.Text, 1, 16);
            Brush enabledValueBrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;

            if (checkCategoryName.CheckInputData() == false)
            {
                ret = false;
                this.CategoryNameTextBlock.Background = enabledValueBrush;
            }

            return ret;
        }

        private void ColorSelectBtn_Click(object sender, RoutedEventArgs e)
        {
            _cd.FullOpen = true;
            // Only an OK from the picker replaces _resultColor and the preview; cancelling keeps
            // the previous colour.
            if (_cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _resultColor = new int[] { _cd.Color.A, _cd.Color.R, _cd.Color.G, _cd.Color.B };
                this.ColorEllipse.Fill = new SolidColorBrush(Color.FromArgb((byte)this._resultColor[0], (byte)this._resultColor[1], (byte)this._resultColor[2], (byte)this._resultColor[3]));
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // The ColorDialog is the only disposable object this window holds.
            if (disposing && _cd != null)
                _cd.Dispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

}

/*
 * A modal dialog that creates or edits one face-matching category's name and display color, opened
 * by the category list control. The parameterless constructor leaves _no at -1 for add mode, while
 * the other constructor stores an existing ID, name and RGB color for update mode. btnSet_Click
 * validates the name, writes through AddCategoryLinkage or UpdateCategoryLinkage depending on _no,
 * and closes with DialogResult.OK. The chosen color lives in lblResultColor.ForeColor; the color
 * button updates it and the save reads it as R, G and B bytes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.Setting;
using Setting = Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    public partial class MiddleItemFaceMatchingCategoryRegistForm : Form
    {
        #region フィールド

        private ResourceManager _resourceManager = new ResourceManager(
                                                        "Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings",typeof(MiddleItemEventError).Assembly);

        /// <summary>
        /// -1 marks add mode; any other value is the category ID to update.
        /// </summary>
        private int _no = -1;

        private Setting.CategorySetting _categorySetting = new Setting.CategorySetting();

        /// <summary>
        /// A single dialog instance per form, so reopening the picker starts from the last picked
        /// or preset color.
        /// </summary>
        private ColorDialog _cd = new ColorDialog();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemFaceMatchingCategoryRegistForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no"></param>
        /// <param name="categoryName"></param>
        /// <param name="color"></param>
        public MiddleItemFaceMatchingCategoryRegistForm(int no, string categoryName, int[] color)
        {
            InitializeComponent();
            this.txtCategoryName.Text = categoryName;
            this._no = no;
            // color must hold at least three values, R, G and B, each from 0 to 255, or
            // Color.FromArgb throws.
            this.lblResultColor.ForeColor = Color.FromArgb(color[0], color[1], color[2]);

            // Seeds the picker with the current color and puts it in the custom-color slot as a
            // Win32 COLORREF value, the form CustomColors expects.
            this._cd.Color = lblResultColor.ForeColor;
            this._cd.CustomColors = new int[] { ColorTranslator.ToWin32(lblResultColor.ForeColor) };
        }

        #endregion

        #region イベント

        /// <summary>
        /// 設定ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, EventArgs e)
        {
            Cursor old = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //入力データ判定
            if (!CheckInputData())
            {
                // On failure the dialog stays open so the name can be corrected; CheckInputData
                // has already painted the box red.
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                this._resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation,
                                MessageBoxDefaultButton.Button1,
                                (MessageBoxOptions)0);
                Cursor.Current = old;
                return;
            }

            if (_no == -1)
            {
                // Only the three byte components are stored; alpha is dropped.
                this._categorySetting.AddCategoryLinkage(this.txtCategoryName.Text,
                                     this.lblResultColor.ForeColor.R,
                                     this.lblResultColor.ForeColor.G,
                                     this.lblResultColor.ForeColor.B);
            }
            else
            {
                this._categorySetting.UpdateCategoryLinkage(this._no,
                                     this.txtCategoryName.Text,
                                     this.lblResultColor.ForeColor.R,
                                     this.lblResultColor.ForeColor.G,
                                     this.lblResultColor.ForeColor.B);
            }

            Cursor.Current = old;

            // OK tells the ShowDialog caller that the save went through, though the list control
            // reloads either way.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// 分類名入力内容チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckInputData()
        {
            bool result = true;

            //分類名
            CheckStringName sName = new CheckStringName(this.txtCategoryName.Text, 1, 16);
            // The name check is left entirely to CheckStringName, which is given the text with the
            // arguments 1 and 16.
            if (!sName.CheckInputData())
            {
                result = false;
                // Marks the failing field in red; the caller shows the message box.
                this.txtCategoryName.BackColor = Color.Red;
            }

            return result;
        }

        #endregion

        /// <summary>
        /// 色選択ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectColor_Click(object sender, EventArgs e)
        {
            // FullOpen shows the custom-color section from the start.
            this._cd.FullOpen = true;

            // Cancelling the picker keeps the previous color.
            if (this._cd.ShowDialog() == DialogResult.OK)
            {
               this.lblResultColor.ForeColor = this._cd.Color;
            }

        }

        #region Dispose

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components and the CategorySetting instance, only when
            // disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing && this._categorySetting != null)
            {
                this._categorySetting.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}

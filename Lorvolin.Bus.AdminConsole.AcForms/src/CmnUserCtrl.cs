/*
 * Base user control that, once loaded, gives itself and every nested control one standard font and
 * sets the drop-down height of its combo boxes. The constructor hooks Load, and the handler calls
 * the virtual ApplyStandardFormProperty inside a suspended layout. That method walks the control
 * tree through CommonControl.GetAllControl twice, once for each setting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    // NOTE フォームのフォントを一元管理したくて、基本的に
    // なるべく個々のコントロールでFont設定はしないようにすること
    // コンボボックスのドロップダウンの文字は、フォントサイズが設定できないようなので
    // DropDownHeight=500となるようにしている
    public class CmnUserCtrl : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CmnUserCtrl()
            : base()
        {
            this.Load += new System.EventHandler(this.CmnUserCtrl_Load);
        }

        private void CmnUserCtrl_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Layout is suspended so that it is deferred until ResumeLayout instead of running
            // after each control's font changes.
            this.ApplyStandardFormProperty();
            this.ResumeLayout();
        }

        protected virtual void ApplyStandardFormProperty()
        {
            // 標準的なフォントを設定
            UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);

            SetComboboxProperties(this, 500);
        }

        /// <summary>
        /// Returns without change for an empty face name, a size of zero or less, or a null root;
        /// otherwise one Font object is created and assigned to the root and every descendant.
        /// </summary>
        public void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize)
        {
            if (string.IsNullOrEmpty(fontFaceName))
            {
                return;
            }

			// 呼び出せるフォントサイズの範囲でなければ
			if (fontSize <= 0f)
            {
                return;
            }

            if (anyItem == null)
            {
                return;
            }

            var font = new Font(fontFaceName, fontSize);

            // フォームの全コントロールに同じフォントを設定
            var c = CommonControl.GetAllControl(anyItem);
            foreach (var item in c)
            {
                // ユーザーコントロールが入る可能性は低いので無視する

                item.Font = font;
            }
        }

        public void SetComboboxProperties(Control anyItem, int dropDownHeight)
        {
            if (anyItem == null)
            {
                return;
            }

            var c = CommonControl.GetAllControl(anyItem);

            //--System.Windows.Forms.ComboBoxExtがUserCtrlに含まれているとキャストに失敗する為の
            //    苦難の処置
            Type objType;
            foreach (var item in c)
            {
                objType = item.GetType();
                // Matches by exact type name, so ComboBox and ComboBoxExt qualify while other
                // subclasses of ComboBox are skipped.
                if (objType.Name == @"ComboBox" || objType.Name == @"ComboBoxExt")
                {
                    ((ComboBox)item).DropDownHeight = dropDownHeight;
                }
            }
        }
    }
}

/*
 * Base control for the NV editor's setting pages. The public SetPageData stores the table and then
 * calls the protected SetPageData hook, which derived pages override to build their controls.
 * GetPageData later writes input back and hands the same table out. The protected helpers load a
 * row's choices, input rules and values into controls, and SetCtrlColors paints a control tree
 * from Settings. Notifications leave the page only through OnPageBaseViewEvent.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NV エディタの設定ページの基底：コントローラから受け取った項目表（PageDataDS）を表示し、
    /// 入力値を項目表に戻す。ページからの通知は PageBaseViewEvent で送る。
    /// </summary>
    public class PageBaseView : CmnUserCtrl
    {
        /// <summary>顔検知アラームのモード変更の可否確認（PropEditorNV_EventID）</summary>
        public const int DataChangeReq_UseForm = (int)PropEditorNV_EventID.PageEventFaceAlmView_CheckAlarmMode;

        /// <summary>
        /// This is the handler signature for PageBaseViewEvent. The event is raised only in
        /// OnPageBaseViewEvent, which always passes the page itself as sender.
        /// </summary>
        public delegate void PageBaseViewEventHandler(object sender, PropEditorNVEventArgs e);

        /// <summary>ページからの通知</summary>
        public event PageBaseViewEventHandler PageBaseViewEvent;

        /// <summary>表示中の項目表</summary>
        public PageDataDS PageDataDS { get; protected set; }

        /// <summary>
        /// 項目表を受け取り、画面に反映する
        /// </summary>
        public void SetPageData(PageDataDS pageDataDS)
        {
            // The table must be stored before the hook runs, because overrides read
            // this.PageDataDS rather than a parameter. The reference is kept, so later edits land
            // in the caller's table.
            this.PageDataDS = pageDataDS;
            SetPageData();
        }

        /// <summary>項目表（PageDataDS）を画面にセットする</summary>
        protected virtual void SetPageData()
        {
        }

        /// <summary>画面の入力値を項目表にセットして返す。入力エラーは false</summary>
        public virtual bool GetPageData(ref PageDataDS pageDataDS)
        {
            // The base page has no inputs, so it hands back the stored table unchanged and always
            // succeeds. Derived pages override this to write their inputs back first.
            pageDataDS = this.PageDataDS;
            return true;
        }

        /// <summary>指定項目にフォーカスを移す</summary>
        public virtual void SetFocus(int itemID)
        {
        }

        /// <summary>
        /// タブが再び選ばれた時に項目表を作り直すか（他のタブの入力に連動するページは true）
        /// </summary>
        public virtual bool RemakePageData()
        {
            // Returning false keeps the built controls and the table when the tab is selected
            // again. A page whose content depends on other tabs overrides this to return true.
            return false;
        }

        /// <summary>
        /// 行の選択肢（List&lt;ComboItemInfo&gt;）をコンボに入れ、行の値（int、bool は 1/0）を選ぶ
        /// </summary>
        protected void SetComboData(ref ComboBoxExt cmb, PageDataDS.PageDataDTRow row)
        {
            // The overload is chosen by the stored type. A bool selects 1 or 0, an int selects
            // itself, and anything else (null, DBNull, a string) passes -1.
            if (row.Value is bool)
            {
                SetComboData(ref cmb, row, (bool)row.Value);
            }
            else if (row.Value is int)
            {
                SetComboData(ref cmb, row, (int)row.Value);
            }
            else
            {
                SetComboData(ref cmb, row, -1);
            }
        }

        /// <summary>行の選択肢をコンボに入れ、value を選ぶ（選択肢にない値は未選択）</summary>
        protected void SetComboData(ref ComboBoxExt cmb, PageDataDS.PageDataDTRow row, int value)
        {
            // The combo is cleared first, so calling this again on the same control replaces the
            // choices instead of appending to them.
            cmb.Clear();
            // If SelectedRange is null or not a List<ComboItemInfo>, the combo stays empty, but
            // the value is still passed to SetInternalVal.
            List<ComboItemInfo> range = row.SelectedRange as List<ComboItemInfo>;
            if (range != null)
            {
                foreach (ComboItemInfo item in range)
                {
                    cmb.Add(item.Value, item.ValueString);
                }
            }
            cmb.SetInternalVal(value);
        }

        /// <summary>行の選択肢をコンボに入れ、true なら 1、false なら 0 を選ぶ</summary>
        protected void SetComboData(ref ComboBoxExt cmb, PageDataDS.PageDataDTRow row, bool value)
        {
            // Example: a true value selects the choice whose internal value is 1.
            SetComboData(ref cmb, row, value ? 1 : 0);
        }

        /// <summary>行の入力規則（TextProperty）をテキストボックスに設定する</summary>
        protected void SetTextProcData(ref TextBoxExt txt, PageDataDS.PageDataDTRow row)
        {
            // A row without a TextProperty leaves the text box with its current settings.
            TextProperty prop = row.TextProp as TextProperty;
            if (prop == null)
            {
                return;
            }
            txt.LimitedMode = prop.LimitedMode;
            txt.MaxLength = prop.MaxLen;
            if (string.IsNullOrEmpty(prop.PattenChar))
            {
                txt.SetInputMode(prop.PattenMode);
            }
            else
            {
                txt.SetInputMode(prop.PattenMode, prop.PattenChar);
            }
            txt.UseSystemPasswordChar = prop.UseSystemPassChar;
            txt.EnableCopyPaste = prop.PermitCopyPaste;
        }

        /// <summary>テキストボックスに値を表示する</summary>
        protected void SetTextData(ref TextBoxExt txt, PageDataDS.PageDataDTRow row, string value)
        {
            txt.Text = value;
        }

        /// <summary>チェックボックスに値を表示する</summary>
        protected void SetCheckBoxData(ref CheckBox chk, PageDataDS.PageDataDTRow row, bool value)
        {
            chk.Checked = value;
        }

        /// <summary>通知を送る</summary>
        protected virtual void OnPageBaseViewEvent(PropEditorNVEventArgs e)
        {
            // When nothing is subscribed, the notification is dropped.
            if (PageBaseViewEvent != null)
            {
                PageBaseViewEvent(this, e);
            }
        }

        /// <summary>
        /// 設定欄（Panel）と見出し（名前に _Title を含む Label）を配色どおりに塗る
        /// </summary>
        protected void SetCtrlColors(Control.ControlCollection controls)
        {
            // Matching is by type and name. Panels get the config colors, Labels whose Name
            // contains _Title anywhere get the title colors, and every other control keeps its
            // colors.
            foreach (Control ctrl in controls)
            {
                if (ctrl is Panel)
                {
                    ctrl.BackColor = Settings.Default.ConfigArea_Config_BackColor;
                    ctrl.ForeColor = Settings.Default.ConfigArea_Config_FontColor;
                }
                else if ((ctrl is Label) && (0 <= ctrl.Name.IndexOf("_Title")))
                {
                    ctrl.BackColor = Settings.Default.ConfigArea_Title_BackColor;
                    ctrl.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
                }
                // Recursion runs for every control that has children, whatever its type, so labels
                // nested inside panels or group boxes are reached too.
                if (0 < ctrl.Controls.Count)
                {
                    SetCtrlColors(ctrl.Controls);
                }
            }
        }
    }
}

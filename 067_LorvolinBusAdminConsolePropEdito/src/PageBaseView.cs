using System.Windows.Forms;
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
            pageDataDS = this.PageDataDS;
            return true;
        }

        /// <summary>指定項目にフォーカスを移す</summary>
        public virtual void SetFocus(int itemID)
        {
        }

        /// <summary>通知を送る</summary>
        protected virtual void OnPageBaseViewEvent(PropEditorNVEventArgs e)
        {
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
                if (0 < ctrl.Controls.Count)
                {
                    SetCtrlColors(ctrl.Controls);
                }
            }
        }
    }
}

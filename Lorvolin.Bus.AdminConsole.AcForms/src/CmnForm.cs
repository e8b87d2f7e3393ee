namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    using System.Linq;
    using Timer = System.Windows.Forms.Timer;


    /// <summary>
    /// Mainframe class for forms
    /// </summary>
    public class CmnForm : Form
    {
        #region Data Member
        /// <summary>
        /// tip
        /// </summary>
        private ToolTip m_toolTip = new ToolTip();

        /// <summary>
        /// Watch Timer
        /// </summary>
        public Timer m_WatchTimer = new Timer();

        /// <summary>
        /// tooltip map.
        /// </summary>
        protected Dictionary<Control, string> m_tooltipDic;

        /// <summary>
        /// Tooltio control showed now
        /// <para>null if no show</para>
        /// </summary>
        private Control m_ShowingToolTipCtrl;

        /// <summary>
        /// Event for Modeless
        /// </summary>
        private AutoResetEvent m_modelessEvent;

        /// <summary>
        /// Flag of Watch Timer
        /// </summary>
        private bool m_bActivateTimerEvent;

        /// <summary>
        /// Timer for Tooltip
        /// </summary>
        private Timer m_tiphelpTimer;

        /// <summary>
        /// Flag of form closing
        /// </summary>
        private bool m_bClosingForm;
        #endregion

        #region Property
        /// <summary>
        /// Return ToolTip class object.
        /// </summary>
        public ToolTip TipHelp
        {
            get
            {
                return this.m_toolTip;
            }
        }

        /// <summary>
        /// Access from Other Form
        /// </summary>
        public AutoResetEvent ModelessEvent
        {
            get
            {
                return this.m_modelessEvent;
            }

            set
            {
                this.m_modelessEvent = value;
            }
        }

        /// <summary>
        /// Access from Other Form
        /// </summary>
        public System.Windows.Forms.Timer WatchTimer
        {
            get
            {
                return this.m_WatchTimer;
            }

            set
            {
                this.m_WatchTimer = value;
            }
        }

        /// <summary>
        /// Access to closing flag
        /// </summary>
        public bool IsClosingForm
        {
            get
            {
                return this.m_bClosingForm;
            }

            set
            {
                this.m_bClosingForm = value;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Constructor of User Define standard form (mainframe for all forms).
        /// </summary>
        public CmnForm()
            : base()
        {
            // Every derived form gets the standard font and drop-down height on Load, before it is
            // shown.
            this.Load += new EventHandler(this.CmnForm_Load);
            this.MouseMove += new MouseEventHandler(this.OnMouseMove);
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            // Centres on the owner when shown with ShowDialog. LocationCenterParent covers the
            // other cases.
            this.StartPosition = FormStartPosition.CenterParent;
        }
        #endregion

        #region Data Type

        /// <summary>
        /// Delegate for LocationCenterParent
        /// </summary>
        /// <param name="owner">
        /// Parent form
        /// </param>
        /// <returns>
        /// Left-Top point
        /// </returns>
        private delegate System.Drawing.Point DelegateLocationCenterParent( Form owner );

        /// <summary>
        /// Delegate for WaitForCloseModelessDlg
        /// </summary>
        private delegate void DelegateWaitForCloseModelessDlg();

        /// <summary>
        /// Delegate for ShowErrMsg
        /// </summary>
        /// <param name="messageText">Message</param>
        /// <param name="captionText">Title</param>
        public delegate void DelegateShowErrMsg(string messageText, string captionText);

        /// <summary>
        /// Delegate for ShowMsg
        /// </summary>
        /// <param name="messageText">Message</param>
        /// <param name="captionText">Title</param>
        /// <param name="buttons">Button to show on the message box</param>
        /// <param name="icon">Icon to show on the message box</param>
        /// <param name="defaultButton">The default Button are targeted</param>
        /// <returns>
        /// a value of Message Box Return
        /// </returns>
        public delegate DialogResult DelegateShowMsg(string messageText, string captionText,
                                                    System.Windows.Forms.MessageBoxButtons buttons,
                                                    System.Windows.Forms.MessageBoxIcon icon,
                                                    System.Windows.Forms.MessageBoxDefaultButton defaultButton);

        /// <summary>
        /// Delegate for ShowMsg
        /// </summary>
        /// <param name="wordIdMsg">Message word id</param>
        /// <param name="wordIdCaption">Caption word id</param>
        /// <param name="buttons">Button to show on the message box</param>
        /// <param name="icon">Icon to show on the message box</param>
        /// <param name="defaultButton">The default Button are targeted</param>
        /// <returns>
        /// a value of Message Box Return
        /// </returns>
        public delegate DialogResult DelegateShowMsg2(int wordIdMsg, int wordIdCaption,
                                                    System.Windows.Forms.MessageBoxButtons buttons,
                                                    System.Windows.Forms.MessageBoxIcon icon,
                                                    System.Windows.Forms.MessageBoxDefaultButton defaultButton);

        /// <summary>
        /// Delegate for ShowMsg
        /// </summary>
        /// <param name="messageText">Message</param>
        /// <param name="captionText">Title</param>
        /// <returns>
        /// a value of Message Box Return
        /// </returns>
        public delegate DialogResult DelegateShowMsg3(string messageText, string captionText);

        /// <summary>
        /// Delegate for ShowErrMsg
        /// </summary>
        /// <param name="messageText">Message</param>
        /// <param name="captionText">Title</param>
        /// <param name="controlObject">Control to be cleared the input text</param>
        public delegate void ShowErrMsgDelegate4(string messageText, string captionText, Control controlObject);
        #endregion
        /// <summary>
        /// Virtual function preserved for task result callbacks. Not necessary in the AdminConsole.
        /// </summary>
        /// <param name="nTaskType">
        /// Task type
        /// </param>
        /// <param name="nRet">
        /// Return value of the task
        /// </param>
        public virtual void TaskResultCallback(int nTaskType, int nRet)
        {
            // Intentionally empty, so derived forms override it only when needed.
            return;
        }

        #region public
        /// <summary>
        /// Wait for the modeless dialog returns.
        /// </summary>
        public void WaitForCloseModelessDlg()
        {
            if (this.InvokeRequired)
            {
                // Waits on the calling worker thread, so the UI thread stays free to close the
                // dialog and set the event.
                AutoResetEvent modelessEvent = this.ModelessEvent;
                if (modelessEvent != null)
                {
                    modelessEvent.WaitOne();
                    this.ModelessEvent = null;
                }
                return;
            }

            if (this.ModelessEvent == null)
            {
                return;
            }

            this.ModelessEvent.WaitOne();
            // Clearing the event makes later calls return immediately until a new event is
            // assigned.
            this.ModelessEvent = null;
        }
        #endregion

        #region internal interface
        /// <summary>
        /// The method to calculate top-left point of the aggressively form, to be located on the center of parent form.
        /// </summary>
        /// <param name="owner">
        /// Parent form.
        /// </param>
        /// <returns>
        /// "Location" property of the form
        /// </returns>
        protected System.Drawing.Point LocationCenterParent(Form owner)
        {
            // The null check runs on the calling thread before marshalling. It shows a box and
            // returns (0, 0).
            if (owner == null)
            {
                // A null owner is reported to the user, and the empty point (0, 0) is returned.
                MessageBox.Show("Bad param. CmnForm.LocationCenterParent", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                return new System.Drawing.Point();
            }

            if (this.InvokeRequired)
            {
                // Re-enters this method on the UI thread so that Location and Size are read there.
                return (Point)this.Invoke(new DelegateLocationCenterParent(this.LocationCenterParent), new object[] {owner});
            }
            else
            {
                Point ret = new Point();
                // Centres on the owner's outer bounds. For example, an owner at (200, 100) sized
                // 800x600 and this form sized 400x300 give (400, 250). The result is negative
                // relative to the owner when this form is larger.
                ret.X = owner.Location.X + (owner.Size.Width - this.Width) / 2;
                ret.Y = owner.Location.Y + (owner.Size.Height - this.Height) / 2;
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// Standard Method of the form to execute the command of "Load"
        /// </summary>
        /// <param name="sender">
        /// Standard argument
        /// </param>
        /// <param name="e">
        /// Standard argument
        /// </param>
        private void CmnForm_Load(object sender, EventArgs e)
        {
            this.ApplyStandardFormProperty();
        }

        /// <summary>
        /// Applies standard form properties. This method should be called in the Load method on each sub dialog form.
        /// </summary>
        protected virtual void ApplyStandardFormProperty()
        {
            // フォントを標準フォントに変更する
            UpdateFontAll(this, Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.StdFontFaceName, Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.StdFontSize);

            // コンボボックスのドロップ幅を設定する
            SetComboboxProperties(this, 500);
        }

        /// <summary>
        /// フォームの全てのアイテムのフォントを変更する。
        /// </summary>
        /// <param name="anyItem">任意のフォーム上のアイテム。</param>
        /// <param name="fontFaceName">フォントフェース名。</param>
        /// <param name="fontSize">フォントサイズ。</param>
        public static void UpdateFontAll(System.Windows.Forms.Control anyItem, string fontFaceName, float fontSize)
        {
            // An empty face name, a non-positive size or a null root leaves fonts unchanged
            // without notice.
            if (string.IsNullOrEmpty(fontFaceName))
            {
                return;
            }

            if (0 >= fontSize)
            {
                return;
            }

            if (anyItem == null)
            {
                return;
            }

            // A single Font instance is assigned to every control returned by GetAllControl.
            System.Drawing.Font fnt = new System.Drawing.Font(fontFaceName, fontSize);

            IEnumerable<Control> itemList = CommonControl.GetAllControl(anyItem);
            foreach(Control item in itemList)
            {
                item.Font = fnt;
            }
        }

        /// <summary>
        /// Change the property of Combo box items to the standard settings
        /// </summary>
        /// <param name="anyItem">
        /// Control from which the sub items are driven.
        /// </param>
        /// <param name="dropDownHeight">
        /// Height of the drop-down list.
        /// </param>
        public void SetComboboxProperties(System.Windows.Forms.Control anyItem, int dropDownHeight)
        {
            if (anyItem == null)
            {
                return;
            }
            
            IEnumerable<Control> itemList = CommonControl.GetAllControl(anyItem);
            foreach (Control item in itemList)
            {
                Type itemType = item.GetType();

                // Directly use the name of object because this AcForms library does not refer "AcControl.cs" to avoid circlar refer.
                if (itemType.Name == "ComboBox" ||
                    itemType.Name == "ComboBoxExt")
                {
                    ((ComboBox)item).DropDownHeight = dropDownHeight;
                }
            }
        }

        /// <summary>
        /// Standard method executed with "watch timer"
        /// </summary>
        /// <param name="sender">Standard argument</param>
        /// <param name="e">Standard argument</param>
        public virtual void OnWatchTimerTick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This method doesn't implement automatically as virtual method because the design of some forms may prevent from re-design.
        /// </summary>
        /// <param name="originalPanel">Panel control object for copy source location and size.</param>
        /// <returns>
        /// The Panel control cloned from source.
        /// </returns>
        protected Panel ClonePanel(Panel originalPanel)
        {
            if (originalPanel == null)
            {
                // A null source is reported, and null is returned, so callers must check the
                // result.
                MessageBox.Show("Bad param. CmnForm.ClonePanel", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, 0);
                return null;
            }

            // Only placement and appearance are copied. Child controls, anchoring and docking are
            // not, and the new panel is not added to any parent.
            Panel panel = new Panel();
            panel.Location = originalPanel.Location;
            panel.Size = originalPanel.Size;
            panel.TabIndex = originalPanel.TabIndex;
            panel.BackColor = originalPanel.BackColor;
            panel.BorderStyle = originalPanel.BorderStyle;

            return panel;
        }

        #region ShowMsg

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="messageText">Message to display</param>
        /// <param name="captionText">Title of the message box</param>
        /// <param name="buttons">Set of buttons to display</param>
        /// <param name="icon">Icon to display</param>
        /// <param name="defaultButton">The button to be targeted when the message box appears.</param>
        /// <returns>What kind of button was pushed.</returns>    
        public System.Windows.Forms.DialogResult ShowMsg(string messageText, string captionText, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the worker until the user closes the box, then returns the pressed
                // button.
                return (DialogResult)this.Invoke(new DelegateShowMsg(this.ShowMsg), new object[] {messageText, captionText, buttons, icon, defaultButton});
            }
            // Owned by this form, so the box is modal to it. Options 0 means no extra
            // MessageBoxOptions.
            return System.Windows.Forms.MessageBox.Show(this, messageText, captionText, buttons, icon, defaultButton, 0);
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="wordIdMsg">ID of message text to display</param>
        /// <param name="wordIdCaption">ID of title to display</param>
        /// <param name="buttons">Set of buttons to display</param>
        /// <param name="icon">Icon to display</param>
        /// <param name="defaultButton">The button to be targeted when the message box appears.</param>
        /// <returns>What kind of button was pushed.</returns>  
        public System.Windows.Forms.DialogResult ShowMsg(int wordIdMsg, int wordIdCaption, System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new DelegateShowMsg2(this.ShowMsg), new object[] {wordIdMsg, wordIdCaption, buttons, icon, defaultButton});
            }

            string msg = Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdMsg);
            string caption = Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdCaption);
            return System.Windows.Forms.MessageBox.Show(this, msg, caption, buttons, icon, defaultButton, 0);
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="messageText">Message to display</param>
        /// <param name="captionText">Title of the message box</param>
        /// <returns>What kind of button was pushed.</returns>  
        public System.Windows.Forms.DialogResult ShowMsg(string messageText, string captionText)
        {
            if (this.InvokeRequired)
            {
                return (DialogResult)this.Invoke(new DelegateShowMsg3(this.ShowMsg), new object[] {messageText, captionText});
            }

            // Defaults to OK only, an exclamation icon and the first button.
            return this.ShowMsg(messageText, captionText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="messageText">Message to display</param>
        /// <param name="captionText">Title of the message box</param>
        public void ShowErrMsg(string messageText, string captionText)
        {
            if (this.InvokeRequired)
            {
                // Blocks the calling thread until the box is dismissed.
                this.Invoke(new CmnForm.DelegateShowErrMsg(this.ShowErrMsg), new object[] { messageText, captionText });
                return;
            }

            this.ShowMsg(messageText, captionText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="wordIdMessage">Word ID number of Message to display</param>
        /// <param name="wordIdTitle">Word ID number of Title of the message box</param>
        public void ShowErrMsg(int wordIdMessage, int wordIdTitle)
        {
            // The words are looked up on the calling thread. The string overload then marshals the
            // display to the UI thread.
            this.ShowMsg(Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdMessage),
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdTitle));
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="messageText">Message to display</param>
        /// <param name="captionText">Title of the message box</param>
        /// <param name="controlObject">Control to be cleared the input text</param>
        public void ShowErrMsg(string messageText, string captionText, Control controlObject )
        {
           if (this.InvokeRequired)
            {
                // Marshals so that both the box and the focus change happen on the UI thread.
                this.Invoke(new CmnForm.ShowErrMsgDelegate4(this.ShowErrMsg), new object[] { messageText, captionText, controlObject });
                return;
            }

            this.ShowMsg( messageText, captionText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 );

            if (controlObject != null)
            {
                // Exact type comparison, so other TextBox subclasses get focus but no selection.
                // TextBoxExt must derive from TextBox for the cast to succeed.
                if (typeof(System.Windows.Forms.TextBox) == controlObject.GetType() || typeof(TextBoxExt) == controlObject.GetType())
                {
                    ((TextBox)controlObject).SelectAll();
                }
                // Focus moves only after the modal box has been closed.
                controlObject.Focus();
            }
        }

        /// <summary>
        /// Show the specified message in the modal form.
        /// </summary>
        /// <param name="wordIdMessage">Word ID number of Message to display</param>
        /// <param name="wordIdTitle">Word ID number of Title of the message box</param>
        /// <param name="controlObject">Control to be cleared the input text</param>
        public void ShowErrMsg(int wordIdMessage, int wordIdTitle, Control controlObject)
        {
            // The lookup runs on the calling thread. Marshalling happens in the string overload.
            this.ShowErrMsg(Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdMessage),
                Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordIdTitle),
                controlObject);
        }

        #endregion

        /// <summary>
        /// Returns text from word ID.
        /// </summary>
        /// <param name="wordId">
        /// Word ID.
        /// </param>
        /// <returns>
        /// Returns text from word ID.
        /// </returns>
        public static string GetWord(int wordId)
        {
            // With no wording table loaded this returns an empty string. The ShowMsg and
            // ShowErrMsg overloads that take word IDs call Wording directly and have no such
            // check.
            if (null == Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording)
            {
                return string.Empty;
            }

            return Lorvolin.Bus.AdminConsole.AcCommon.SharedInstance.Wording.GetWord(wordId);
        }

        #region protected method
        /// <summary>
        /// Set tool tip
        /// </summary>
        /// <param name="ctrl">
        /// Target control
        /// </param>
        /// <param name="strTipText">
        /// Tolltip string
        /// </param>
        protected void SetToolTip(Control ctrl, string strTipText)
        {
            // The timer and map are created on first use, so forms without tips never start tip
            // tracking.
            if (this.m_tiphelpTimer == null)
            {
                this.m_tiphelpTimer = new Timer();
                this.m_tiphelpTimer.Tick += new EventHandler(this.OnTickTimerTipHelp);
                // Hover delay before a tip appears, in milliseconds. OnTickTimerTipHelp subtracts
                // the same 250 ms from the display time.
                this.m_tiphelpTimer.Interval = 250;
            }

            if (this.m_tooltipDic == null)
            {
                this.m_tooltipDic = new Dictionary<Control, string>();
            }

            // Dictionary.Add throws ArgumentException if the same control is registered twice.
            // Call DeleteToolTip first to change a tip's text.
            this.m_tooltipDic.Add(ctrl, strTipText);

            // Hook MouseMove on the control and on each ancestor up to, but not including, this
            // form, which the constructor already hooks. Moves over container panels then still
            // reach OnMouseMove. A control not yet parented hooks only itself.
            for (Control tmpCtrl = ctrl; (null != tmpCtrl) && !this.Equals(tmpCtrl); tmpCtrl = tmpCtrl.Parent)
            {
                tmpCtrl.MouseMove += new MouseEventHandler(this.OnMouseMove);
            }
        }

        /// <summary>
        /// Solve ToolTip delegate
        /// </summary>
        /// <param name="ctrl">
        /// Delete target control
        /// </param>
        protected void DeleteToolTip(Control ctrl)
        {
            // Removing an unknown control, or calling this before any SetToolTip, does nothing.
            if ((this.m_tooltipDic != null) && (this.m_tooltipDic.ContainsKey(ctrl)))
            {
                this.m_tooltipDic.Remove(ctrl);
            }

            for (Control tmpCtrl = ctrl; (null != tmpCtrl) && !this.Equals(tmpCtrl); tmpCtrl = tmpCtrl.Parent)
            {
                // Removing a new delegate works because delegates compare equal by target and
                // method. The walk must follow the same parent chain as SetToolTip, so reparenting
                // in between leaves handlers behind.
                tmpCtrl.MouseMove -= new MouseEventHandler(this.OnMouseMove);
            }
        }
        #endregion

        #region private method
        /// <summary>
        /// MouseMove event method
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event Arguments
        /// </param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (null == this.m_tooltipDic)
            {
                return;
            }

            if (this.m_bActivateTimerEvent)
            {
                return;
            }

            Point ptCursor = System.Windows.Forms.Cursor.Position;
            foreach (KeyValuePair<Control, string> pair in this.m_tooltipDic)
            {
                Control ctrl = pair.Key as Control;

                bool bHit = ctrl.RectangleToScreen(ctrl.ClientRectangle).Contains(ptCursor);

                if (bHit)
                {
                    // Cope with showing winodow change to another quickly.
                    if (this.m_ShowingToolTipCtrl == ctrl)
                    {
                        // The cursor is still over the control whose tip is pending or shown, so
                        // the timer is not restarted and the tip does not flicker.
                        return;
                    }

                    this.m_ShowingToolTipCtrl = ctrl;
                    // Set before the timer starts so that further mouse moves are ignored until
                    // OnTickTimerTipHelp runs once and clears the flag.
                    m_bActivateTimerEvent = true;
                    this.m_tiphelpTimer.Start();
                    return;
                }
            }

            // The cursor is over no registered control. Stop any pending tip and forget the
            // current control so that entering a control again starts a new delay.
            this.m_tiphelpTimer.Stop();
            this.m_ShowingToolTipCtrl = null;
        }

        /// <summary>
        /// Timer event method
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event Arguments
        /// </param>
        private void OnTickTimerTipHelp(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot for each hover.
            this.m_tiphelpTimer.Stop();

            // Close for change target control 
            this.m_toolTip.Hide(this);

            // The cursor is read again at tick time because it may have moved during the delay. If
            // it is over no registered control, nothing is shown.
            Point ptCursor = System.Windows.Forms.Cursor.Position;
            foreach (KeyValuePair<Control, string> pair in this.m_tooltipDic)
            {
                Control ctrl = pair.Key as Control;

                bool bHit = ctrl.RectangleToScreen(ctrl.ClientRectangle).Contains(ptCursor);

                if (bHit)
                {
                    // The position is converted to form client coordinates and shifted right 16
                    // and up 8. For example, a client point of (100, 50) places the tip at (116,
                    // 42).
                    ptCursor = this.PointToClient(ptCursor);
                    ptCursor.X += 16;
                    ptCursor.Y -= 8;

                    const int SHOW_TOOLTIP_TIME = 5000;
                    // The tip stays visible for 4750 ms, which is 5000 minus the 250 ms hover
                    // delay.
                    this.m_toolTip.Show(pair.Value, this, ptCursor, SHOW_TOOLTIP_TIME - 250);
                    break;
                }
            }

             // Clearing the flag here re-enables OnMouseMove. While it is set, every mouse move is
             // ignored, so this must run on every tick, including when the cursor has left all
             // registered controls.
             m_bActivateTimerEvent = false; 
        }

        /// <summary>
        /// OnClosing event method
        /// </summary>
        /// <param name="sender">
        /// Sender
        /// </param>
        /// <param name="e">
        /// Event Argument
        /// </param>
        protected virtual void OnFormClosing(Object sender, FormClosingEventArgs e)
        {
            // Set first so that other code polling IsClosingForm stops working with this form.
            m_bClosingForm = true;        // Closing Form flag

            // The tip is hidden only when a tip control is being tracked. A tip can still linger
            // after the cursor has left all controls, because the tracked control is then null.
            if (this.m_ShowingToolTipCtrl != null)
            {
                this.m_toolTip.Hide(this);
            }
        }

        #endregion
    }
}

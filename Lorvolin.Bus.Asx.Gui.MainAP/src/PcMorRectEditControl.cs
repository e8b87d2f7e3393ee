/*
 * Edits a camera's mask polygons on a snapshot, keeping every point in snapshot pixels and scaling
 * to the stretched PictureBox only for hit input and painting. SetImageInfo loads a copy of the
 * mask list and resets the in-progress points and the unsaved flag. Clicks and Clear change only
 * that copy and set _edited; nothing reaches PCMORComponent until Save runs. Closing goes through
 * PcMorRectEditForm_Close, whose true result means the editor stays open, and only then through
 * ReturnMainForm, which hides the control and raises ReturnMainFormRequested.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// PC-MOR マスク矩形編集: the panel both main windows (MainForm, MainForm_4K) show in
    /// pnlPcMorRectEdit when the live viewer sends the snapshot of the camera whose PC-MOR masks are
    /// edited (GetSnapShotEventHandler: SetImageInfo). The camera's masks (PCMORComponent's list) are
    /// drawn on the snapshot; a left click adds a point of a new mask, a right click closes it (three
    /// points or more); Save replaces the camera's masks, Clear removes them all, Close returns to the
    /// main window. The main windows close it before any other job (PcMorRectEditForm_Close, then
    /// ReturnMainForm) and react to ReturnMainFormRequested by hiding the panel.
    /// </summary>
    public class PcMorRectEditControl : UserControl
    {
        /// <summary>
        /// Every button caption and message box text below is looked up in this string table by
        /// key.
        /// </summary>
        private readonly ResourceManager _mainRM = new ResourceManager("Lorvolin.Bus.Asx.Gui.MainAP.StringResources.MainAPString", typeof(PcMorRectEditControl).Assembly);

        private readonly Label lblTitle = new Label();
        private readonly PictureBox picImage = new PictureBox();
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel();
        private readonly Button btnSave = new Button();
        private readonly Button btnClear = new Button();
        private readonly Button btnClose = new Button();

        /// <summary>編集中のスナップショット</summary>
        private Image _image;
        /// <summary>編集中のマスク（画像の座標）</summary>
        private List<PCMORSettingModel> _masks = new List<PCMORSettingModel>();
        /// <summary>描きかけのマスクの点（画像の座標）</summary>
        private readonly List<Point> _drawing = new List<Point>();
        /// <summary>保存していない変更がある</summary>
        private bool _edited;

        /// <summary>
        /// 編集を終えてメイン画面に戻る（ReturnMainForm）: the main window hides pnlPcMorRectEdit and
        /// restores its image areas.
        /// </summary>
        public event EventHandler ReturnMainFormRequested;

        /// <summary>編集中のカメラ（0: なし）</summary>
        public int CameraId { get; set; }

        public PcMorRectEditControl()
        {
            // Layout stays suspended while children are configured; ResumeLayout(false) skips an
            // immediate pass, leaving layout to the next request.
            this.SuspendLayout();
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Height = 24;
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.ForeColor = Color.White;
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.BackColor = Color.Black;
            // StretchImage does not keep the aspect ratio, which is why ToImage and ToView scale X
            // and Y separately.
            this.picImage.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picImage.Paint += new PaintEventHandler(picImage_Paint);
            this.picImage.MouseClick += new MouseEventHandler(picImage_MouseClick);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 36;
            // Right-to-left flow puts the first button added at the right edge, so the order is
            // Close, Save, Clear from the right.
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.btnClose.Text = _mainRM.GetString("MF_PCMOR_EDIT_CLOSE");
            this.btnSave.Text = _mainRM.GetString("MF_PCMOR_EDIT_SAVE");
            this.btnClear.Text = _mainRM.GetString("MF_PCMOR_EDIT_CLEAR");
            foreach (Button button in new Button[] { btnClose, btnSave, btnClear })
            {
                button.Size = new Size(96, 28);
                button.BackColor = SystemColors.Control;
                this.pnlButtons.Controls.Add(button);
            }
            this.btnSave.Click += new EventHandler(btnSave_Click);
            this.btnClear.Click += new EventHandler(btnClear_Click);
            this.btnClose.Click += new EventHandler(btnClose_Click);
            // Docking is applied from the last added control back, so lblTitle takes the top,
            // pnlButtons the bottom, and picImage, added first, fills what remains.
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblTitle);
            this.Dock = DockStyle.Fill;
            this.BackColor = Color.FromArgb(64, 64, 64);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 編集する画像とマスクを受け取る
        /// </summary>
        /// <param name="image">スナップショット（null: 黒）</param>
        /// <param name="pcMorSettingModelList">カメラのマスク設定</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="cameraId">カメラID</param>
        public void SetImageInfo(Image image, List<PCMORSettingModel> pcMorSettingModelList, string equipmentName, string cameraName, int cameraId)
        {
            APLog.Print("PcMorRectEditControl", APLog.LogLevel.INFO, "SetImageInfo() cameraId = " + cameraId + ", masks = " + (pcMorSettingModelList == null ? 0 : pcMorSettingModelList.Count));
            this._image = image;
            // A new list keeps adds and Clear off the caller's list, but the mask objects
            // themselves are shared, and Save writes CameraID into them.
            this._masks = (pcMorSettingModelList != null) ? new List<PCMORSettingModel>(pcMorSettingModelList) : new List<PCMORSettingModel>();
            this._drawing.Clear();
            this._edited = false;
            this.CameraId = cameraId;
            this.lblTitle.Text = equipmentName + " / " + cameraName;
            this.picImage.Image = image;
            this.Visible = true;
            this.picImage.Invalidate();
        }

        /// <summary>
        /// 編集画面を閉じる: asks whether to save unsaved changes (unless discard); Cancel keeps the
        /// editor open.
        /// </summary>
        /// <param name="discard">true: 変更を確かめずに捨てる</param>
        /// <returns>true: 閉じなかった（編集を続ける）、false: 閉じた</returns>
        public bool PcMorRectEditForm_Close(bool discard)
        {
            // With no unsaved changes, or when discard is true, no question is asked and the
            // result is always false (closed).
            if (_edited && !discard)
            {
                DialogResult answer = MessageBox.Show(_mainRM.GetString("MF_MSG_PC_MOR_EDIT_SAVE"),
                                                      _mainRM.GetString("MF_MSG_PC_MOR_EDIT_TITLE"),
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (answer == DialogResult.Cancel)
                {
                    return true;
                }
                // Yes saves; if the save fails, Save has already shown the error and the editor
                // stays open with its changes. No falls through and drops them.
                if (answer == DialogResult.Yes && !Save())
                {
                    return true;
                }
            }
            // This only resets edit state; hiding the control is left to ReturnMainForm, which the
            // caller runs next.
            _edited = false;
            _drawing.Clear();
            return false;
        }

        /// <summary>
        /// メイン画面に戻す: hides the editor and lets the main window restore its areas.
        /// </summary>
        public void ReturnMainForm()
        {
            APLog.Print("PcMorRectEditControl", APLog.LogLevel.INFO, "ReturnMainForm()");
            this.Visible = false;
            // The picture box lets go of the snapshot here; the image is not disposed by this
            // control.
            this.picImage.Image = null;
            this._image = null;
            // Copying the handler to a local keeps an unsubscribe between the null check and the
            // call from causing a null call.
            EventHandler handler = ReturnMainFormRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>編集したマスクを保存する</summary>
        private bool Save()
        {
            // Every mask, including those loaded through SetImageInfo, is stamped with the current
            // camera before the whole list is handed over.
            foreach (PCMORSettingModel mask in _masks)
            {
                mask.CameraID = CameraId;
            }
            // A nonzero return counts as failure; _masks and _edited stay unchanged so the user
            // can retry. After Clear, an empty list is passed as is.
            int ret = PCMORComponent.Instance.SetPcMorSettingModelList(CameraId, _masks);
            if (ret != 0)
            {
                MessageBox.Show(_mainRM.GetString("COM_MSG_ERROR_PC_MOR_SET"), _mainRM.GetString("MF_MSG_PC_MOR_SET_ERROR_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            _edited = false;
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The result is ignored because Save reports its own failure.
            Save();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // _edited is set even if there was nothing to clear, so closing will still ask about
            // saving.
            _masks.Clear();
            _drawing.Clear();
            _edited = true;
            picImage.Invalidate();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!PcMorRectEditForm_Close(false))
            {
                // CameraId is reset to 0 only on this path; PcMorRectEditForm_Close alone leaves
                // it.
                CameraId = 0;
                ReturnMainForm();
            }
        }

        /// <summary>画像の大きさ（スナップショットがなければ表示の大きさ）</summary>
        private Size ImageSize
        {
            // Without a snapshot, image and view coordinates coincide, so masks drawn then are
            // stored in view pixels.
            get { return (_image != null) ? _image.Size : picImage.ClientSize; }
        }

        private Point ToImage(Point p)
        {
            Size size = ImageSize;
            Size view = picImage.ClientSize;
            // A zero-sized view would divide by zero, so the point is returned unscaled.
            if (view.Width <= 0 || view.Height <= 0)
            {
                return p;
            }
            // Integer scaling truncates: image 1920x1080 in a 960x540 view turns a click at
            // (101,51) into (202,102).
            return new Point(p.X * size.Width / view.Width, p.Y * size.Height / view.Height);
        }

        private Point ToView(Point p, int imageWidth, int imageHeight)
        {
            Size view = picImage.ClientSize;
            // A mask's own recorded size is preferred, so masks made on a snapshot of another
            // resolution still land in the right place; 0 falls back to the current image size.
            if (imageWidth <= 0 || imageHeight <= 0)
            {
                Size size = ImageSize;
                imageWidth = size.Width;
                imageHeight = size.Height;
            }
            if (imageWidth <= 0 || imageHeight <= 0)
            {
                return p;
            }
            // Example: a mask recorded at 1280x720 shown in a 640x360 view maps (640,360) to
            // (320,180).
            return new Point(p.X * view.Width / imageWidth, p.Y * view.Height / imageHeight);
        }

        private void picImage_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Each left click appends one point with no limit; the polygon stays open until a
                // right click.
                _drawing.Add(ToImage(e.Location));
            }
            else if (e.Button == MouseButtons.Right && _drawing.Count >= 3)
            {
                // Reached only with three or more points; a right click with fewer keeps the
                // points and only repaints.
                Size size = ImageSize;
                PCMORSettingModel mask = new PCMORSettingModel();
                mask.CameraID = CameraId;
                mask.MaskType = PCMORSettingModel.MaskCategoryType.Mask;
                // Recording the image size lets ToView rescale this polygon later even if the view
                // or snapshot size changes.
                mask.ImageWidth = size.Width;
                mask.ImageHeight = size.Height;
                // The points are copied because _drawing is cleared on the next line.
                mask.Polygon = new List<Point>(_drawing);
                _masks.Add(mask);
                _drawing.Clear();
                _edited = true;
            }
            picImage.Invalidate();
        }

        private void picImage_Paint(object sender, PaintEventArgs e)
        {
            // Both pens are created and disposed on every paint.
            using (Pen maskPen = new Pen(Color.Red, 2))
            using (Pen drawingPen = new Pen(Color.Yellow, 1))
            {
                foreach (PCMORSettingModel mask in _masks)
                {
                    // A polygon with under two points cannot be drawn and is skipped; two points
                    // show as a line.
                    if (mask.Polygon == null || mask.Polygon.Count < 2)
                    {
                        continue;
                    }
                    Point[] points = mask.Polygon.ConvertAll(p => ToView(p, mask.ImageWidth, mask.ImageHeight)).ToArray();
                    e.Graphics.DrawPolygon(maskPen, points);
                }
                // The open polyline is drawn only from two points on, since DrawLines needs at
                // least two; a single point is not shown.
                if (_drawing.Count >= 2)
                {
                    Size size = ImageSize;
                    e.Graphics.DrawLines(drawingPen, _drawing.ConvertAll(p => ToView(p, size.Width, size.Height)).ToArray());
                }
            }
        }
    }
}

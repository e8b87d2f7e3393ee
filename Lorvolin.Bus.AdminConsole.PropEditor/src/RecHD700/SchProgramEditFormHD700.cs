/*
 * Extends the schedule program-edit dialog with a load handler that fills its recording combo
 * boxes from property records. The title shows the camera number counted from 1. A maximum rate is
 * read once for the current program and passed, with the resolution, when filling the three rate
 * combos. Each combo is filled first and then set to its default index for the current program and
 * camera; this applies to manual, schedule and event quality and rate, and to the event pre- and
 * post-recording times.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditor.RecHD600;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD700
{
    /// <summary>
    /// スケジュール編集 - プログラム編集ダイアログクラス
    /// </summary>
    public class SchProgramEditFormHD700 : SchProgramEditForm
    {
        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;

        # region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SchProgramEditFormHD700(int programNo, int resolution, int cameraNo)
            : base(programNo, resolution, cameraNo)
        {
            // The base constructor has already run with the program, resolution and camera
            // numbers; this call only suspends and resumes layout for this form.
            InitializeComponent();
        }
        #endregion

        # region ロードイベント
        /// <summary>
        /// ロードイベント
        /// </summary>
        protected override void SchProgramEditForm_Load(object sender, EventArgs e)
        {
            // m_cameraNo counts from zero, so camera 0 is titled "No.1".
            this.Text = string.Format("No.{0}", m_cameraNo + 1);
            // Read before any combo is filled, because all three rate combos use this one value.
            int maxRate = 0;
            // この録画品質で設定できる最大レートを取得
            MainApp.PropRec.GetValue(
                131,
                this.ProgramNo,
                ref maxRate);

            // （手動）録画品質
            CommonForm.AddComboBoxItems(
                PropRec,
                134,
                comboManRecQuality);

            // The default is set after the fill, so it is chosen from the items just added for
            // this program and camera.
            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                134,
                this.ProgramNo,
                this.CameraNo,
                comboManRecQuality);

            // Unlike the quality combos, each rate combo also receives the resolution and the
            // maximum rate read above.
            CommonForm.AddComboBoxItems(
                PropRec,
                135,
                this.Resolution,
                maxRate,
                comboManRecRate);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                135,
                this.ProgramNo,
                this.CameraNo,
                comboManRecRate);

            // スケジュール録画品質
            CommonForm.AddComboBoxItems(
                PropRec,
                136,
                comboSchRecQuality);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                136,
                this.ProgramNo,
                this.CameraNo,
                comboSchRecQuality);

            CommonForm.AddComboBoxItems(
                PropRec,
                137,
                this.Resolution,
                maxRate,
                comboSchRecRate);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                137,
                this.ProgramNo,
                this.CameraNo,
                comboSchRecRate);

            // イベント録画品質
            CommonForm.AddComboBoxItems(
                PropRec,
                140,
                comboEventRecQuality);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                140,
                this.ProgramNo,
                this.CameraNo,
                comboEventRecQuality);

            CommonForm.AddComboBoxItems(
                PropRec,
                141,
                this.Resolution,
                maxRate,
                comboEventRecRate);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                141,
                this.ProgramNo,
                this.CameraNo,
                comboEventRecRate);

            // The pre- and post-recording time combos use the same fill-then-default pattern,
            // without resolution or rate limits.
            CommonForm.AddComboBoxItems(
                PropRec,
                139,
                comboEventPreRecTime);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                139,
                ProgramNo,
                CameraNo,
                comboEventPreRecTime);

            CommonForm.AddComboBoxItems(
                PropRec,
                142,
                comboEventPostRecTime);

            CommonForm.SetComboBoxDefaultIndex(
                PropRec,
                142,
                ProgramNo,
                CameraNo,
                comboEventPostRecTime);

        }

        #endregion


        #region Dispose

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal, then passes on to the
            // base dialog.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // SchProgramEditFormHD700
            // 
            ResumeLayout(false);
        }

        #endregion

    }
}

namespace Lorvolin.Bus.Asx.Gui.ScalingLibrary
{
    partial class sRadioButton
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            eHost = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // SRB
            // 
            SRB = new ScalableRadioButton();
            //////////////////////////////
            // eHost
            // 
            eHost.Dock = System.Windows.Forms.DockStyle.Fill;
            eHost.Location = new System.Drawing.Point(0, 0);
            eHost.Name="eHost";
            eHost.Size = new System.Drawing.Size(150, 17);
            eHost.TabIndex = 0;
            eHost.Child = SRB;
            //////////////////////////////
            // sRadioButton
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            //////////////////////////////
            this.Controls.Add(eHost);
            this.Name = "sRadioButton";
            this.Size = new System.Drawing.Size(150, 17);
            this.ResumeLayout(false);
        }
        #endregion

    }
}

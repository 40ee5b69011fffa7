namespace TelroZo.Forms
{
    partial class FormA428SWJ2PW1RVefify
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.doubleBufferdListView1 = new nsDoubleBufferdListViewClass.DoubleBufferdListView();
            this.SuspendLayout();
            // 
            // doubleBufferdListView1
            // 
            this.doubleBufferdListView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferdListView1.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferdListView1.Name = "doubleBufferdListView1";
            this.doubleBufferdListView1.Size = new System.Drawing.Size(700, 440);
            this.doubleBufferdListView1.TabIndex = 0;
            // 
            // FormA428SWJ2PW1RVefify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 440);
            this.Controls.Add(this.doubleBufferdListView1);
            this.MaximizeBox = false;
            this.Name = "FormA428SWJ2PW1RVefify";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "照合結果";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormA428SWJ2PW1RVefify_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion

        private nsDoubleBufferdListViewClass.DoubleBufferdListView doubleBufferdListView1;
    }
}

namespace TelroZo.Forms
{
    partial class FormA428SWJ2PW1RAnyWireSeries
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
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonSeries0 = new System.Windows.Forms.RadioButton();
            this.radioButtonSeries1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxSeries = new System.Windows.Forms.TextBox();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "シリーズ";
            // 
            // radioButtonSeries0
            // 
            this.radioButtonSeries0.AutoSize = true;
            this.radioButtonSeries0.Location = new System.Drawing.Point(90, 12);
            this.radioButtonSeries0.Name = "radioButtonSeries0";
            this.radioButtonSeries0.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSeries0.TabIndex = 1;
            this.radioButtonSeries0.Text = "シリーズ0";
            this.radioButtonSeries0.Checked = true;
            // 
            // radioButtonSeries1
            // 
            this.radioButtonSeries1.AutoSize = true;
            this.radioButtonSeries1.Location = new System.Drawing.Point(180, 12);
            this.radioButtonSeries1.Name = "radioButtonSeries1";
            this.radioButtonSeries1.Size = new System.Drawing.Size(80, 16);
            this.radioButtonSeries1.TabIndex = 2;
            this.radioButtonSeries1.Text = "シリーズ1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "読出値";
            // 
            // textBoxSeries
            // 
            this.textBoxSeries.Location = new System.Drawing.Point(90, 47);
            this.textBoxSeries.Name = "textBoxSeries";
            this.textBoxSeries.Size = new System.Drawing.Size(100, 19);
            this.textBoxSeries.TabIndex = 4;
            this.textBoxSeries.ReadOnly = true;
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(90, 90);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(90, 28);
            this.buttonRead.TabIndex = 5;
            this.buttonRead.Text = "Read";
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(190, 90);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(90, 28);
            this.buttonWrite.TabIndex = 6;
            this.buttonWrite.Text = "Write";
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // FormA428SWJ2PW1RAnyWireSeries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.buttonRead);
            this.Controls.Add(this.textBoxSeries);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioButtonSeries1);
            this.Controls.Add(this.radioButtonSeries0);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormA428SWJ2PW1RAnyWireSeries";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AnyWireシリーズ確認・変更";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonSeries0;
        private System.Windows.Forms.RadioButton radioButtonSeries1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxSeries;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
    }
}

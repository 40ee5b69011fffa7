namespace TelroZo.Forms
{
    partial class FormA428SWJ2PW1RCopy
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
            this.radioButtonSrc1 = new System.Windows.Forms.RadioButton();
            this.radioButtonSrc2 = new System.Windows.Forms.RadioButton();
            this.radioButtonSrc3 = new System.Windows.Forms.RadioButton();
            this.radioButtonSrc4 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBoxDest1 = new System.Windows.Forms.CheckBox();
            this.checkBoxDest2 = new System.Windows.Forms.CheckBox();
            this.checkBoxDest3 = new System.Windows.Forms.CheckBox();
            this.checkBoxDest4 = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "コピー元";
            // 
            // radioButtonSrc1
            // 
            this.radioButtonSrc1.AutoSize = true;
            this.radioButtonSrc1.Location = new System.Drawing.Point(90, 10);
            this.radioButtonSrc1.Name = "radioButtonSrc1";
            this.radioButtonSrc1.Size = new System.Drawing.Size(50, 16);
            this.radioButtonSrc1.TabIndex = 1;
            this.radioButtonSrc1.Text = "回路1";
            this.radioButtonSrc1.Checked = true;
            // 
            // radioButtonSrc2
            // 
            this.radioButtonSrc2.AutoSize = true;
            this.radioButtonSrc2.Location = new System.Drawing.Point(140, 10);
            this.radioButtonSrc2.Name = "radioButtonSrc2";
            this.radioButtonSrc2.Size = new System.Drawing.Size(50, 16);
            this.radioButtonSrc2.TabIndex = 2;
            this.radioButtonSrc2.Text = "回路2";
            // 
            // radioButtonSrc3
            // 
            this.radioButtonSrc3.AutoSize = true;
            this.radioButtonSrc3.Location = new System.Drawing.Point(190, 10);
            this.radioButtonSrc3.Name = "radioButtonSrc3";
            this.radioButtonSrc3.Size = new System.Drawing.Size(50, 16);
            this.radioButtonSrc3.TabIndex = 3;
            this.radioButtonSrc3.Text = "回路3";
            // 
            // radioButtonSrc4
            // 
            this.radioButtonSrc4.AutoSize = true;
            this.radioButtonSrc4.Location = new System.Drawing.Point(240, 10);
            this.radioButtonSrc4.Name = "radioButtonSrc4";
            this.radioButtonSrc4.Size = new System.Drawing.Size(50, 16);
            this.radioButtonSrc4.TabIndex = 4;
            this.radioButtonSrc4.Text = "回路4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "コピー先";
            // 
            // checkBoxDest1
            // 
            this.checkBoxDest1.AutoSize = true;
            this.checkBoxDest1.Location = new System.Drawing.Point(90, 48);
            this.checkBoxDest1.Name = "checkBoxDest1";
            this.checkBoxDest1.Size = new System.Drawing.Size(50, 16);
            this.checkBoxDest1.TabIndex = 6;
            this.checkBoxDest1.Text = "回路1";
            // 
            // checkBoxDest2
            // 
            this.checkBoxDest2.AutoSize = true;
            this.checkBoxDest2.Location = new System.Drawing.Point(140, 48);
            this.checkBoxDest2.Name = "checkBoxDest2";
            this.checkBoxDest2.Size = new System.Drawing.Size(50, 16);
            this.checkBoxDest2.TabIndex = 7;
            this.checkBoxDest2.Text = "回路2";
            // 
            // checkBoxDest3
            // 
            this.checkBoxDest3.AutoSize = true;
            this.checkBoxDest3.Location = new System.Drawing.Point(190, 48);
            this.checkBoxDest3.Name = "checkBoxDest3";
            this.checkBoxDest3.Size = new System.Drawing.Size(50, 16);
            this.checkBoxDest3.TabIndex = 8;
            this.checkBoxDest3.Text = "回路3";
            // 
            // checkBoxDest4
            // 
            this.checkBoxDest4.AutoSize = true;
            this.checkBoxDest4.Location = new System.Drawing.Point(240, 48);
            this.checkBoxDest4.Name = "checkBoxDest4";
            this.checkBoxDest4.Size = new System.Drawing.Size(50, 16);
            this.checkBoxDest4.TabIndex = 9;
            this.checkBoxDest4.Text = "回路4";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(90, 110);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 28);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(190, 110);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormA428SWJ2PW1RCopy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 170);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.checkBoxDest4);
            this.Controls.Add(this.checkBoxDest3);
            this.Controls.Add(this.checkBoxDest2);
            this.Controls.Add(this.checkBoxDest1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.radioButtonSrc4);
            this.Controls.Add(this.radioButtonSrc3);
            this.Controls.Add(this.radioButtonSrc2);
            this.Controls.Add(this.radioButtonSrc1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormA428SWJ2PW1RCopy";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "回路間コピー";
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radioButtonSrc1;
        private System.Windows.Forms.RadioButton radioButtonSrc2;
        private System.Windows.Forms.RadioButton radioButtonSrc3;
        private System.Windows.Forms.RadioButton radioButtonSrc4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkBoxDest1;
        private System.Windows.Forms.CheckBox checkBoxDest2;
        private System.Windows.Forms.CheckBox checkBoxDest3;
        private System.Windows.Forms.CheckBox checkBoxDest4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

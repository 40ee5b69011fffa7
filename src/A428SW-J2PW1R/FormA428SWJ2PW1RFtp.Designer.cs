namespace TelroZo.Forms {
    partial class FormA428SWJ2PW1RFtp {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.doubleBufferdListView2 = new nsDoubleBufferdListViewClass.DoubleBufferdListView();
            this.buttonStop = new System.Windows.Forms.Button();
            this.doubleBufferdListView1 = new nsDoubleBufferdListViewClass.DoubleBufferdListView();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonStart = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxPrefix = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(22, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(301, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "計測中(SXXX_mon.cfg/RXXX_mon.cfg)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(422, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "計測停止(SXXX_mon.cfg/RXXX_mon.cfg)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // doubleBufferdListView2
            // 
            this.doubleBufferdListView2.Location = new System.Drawing.Point(422, 68);
            this.doubleBufferdListView2.Name = "doubleBufferdListView2";
            this.doubleBufferdListView2.Size = new System.Drawing.Size(301, 335);
            this.doubleBufferdListView2.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.doubleBufferdListView2.TabIndex = 0;
            this.toolTip1.SetToolTip(this.doubleBufferdListView2, "取得した名称に\"SXXX_mon.cfg\", \"RXXX_mon.cfg\"が入っている場合に表示されます\r\nXXX：対象アドレ" +
        "ス(000～063)");
            this.doubleBufferdListView2.UseCompatibleStateImageBehavior = false;
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(336, 159);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(68, 38);
            this.buttonStop.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonStop, "選択ファイル名をリネームして計測を停止します");
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // doubleBufferdListView1
            // 
            this.doubleBufferdListView1.Location = new System.Drawing.Point(22, 68);
            this.doubleBufferdListView1.Name = "doubleBufferdListView1";
            this.doubleBufferdListView1.Size = new System.Drawing.Size(301, 335);
            this.doubleBufferdListView1.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.doubleBufferdListView1.TabIndex = 0;
            this.toolTip1.SetToolTip(this.doubleBufferdListView1, "取得した名称が\"SXXX_mon.cfg\", \"RXXX_mon.cfg\"の場合に表示されます\r\nXXX：対象アドレス(000～" +
        "063)");
            this.doubleBufferdListView1.UseCompatibleStateImageBehavior = false;
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(336, 241);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(68, 38);
            this.buttonStart.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonStart, "選択ファイル名をリネームして計測開始します");
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(643, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "GateServer内のファイル(SXXX_mon.cfg/RXXX_mon.cfg)の名前をリネームすることで対象アドレスの計" +
    "測を停止します。\r\nまた、リネームしたファイルを元のファイル名に戻すことで対象アドレスの計測を開始します。";
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Location = new System.Drawing.Point(22, 409);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(170, 48);
            this.buttonRefresh.TabIndex = 6;
            this.buttonRefresh.Text = "GateServer情報取得更新";
            this.toolTip1.SetToolTip(this.buttonRefresh, "GateServerと通信を行います(通信あり)\r\nSXXX_mon.cfg/RXXX_mon.cfgファイルを検索します");
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(599, 423);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "リネーム名(prefix)";
            // 
            // textBoxPrefix
            // 
            this.textBoxPrefix.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxPrefix.Location = new System.Drawing.Point(601, 438);
            this.textBoxPrefix.MaxLength = 16;
            this.textBoxPrefix.Name = "textBoxPrefix";
            this.textBoxPrefix.ShortcutsEnabled = false;
            this.textBoxPrefix.Size = new System.Drawing.Size(122, 19);
            this.textBoxPrefix.TabIndex = 7;
            this.textBoxPrefix.TabStop = false;
            this.textBoxPrefix.Text = "A428SW-J2PW1R_";
            this.toolTip1.SetToolTip(this.textBoxPrefix, "入力最大文字数は16文字です。\r\nファイル名に使用できない文字は入力しないようにお願いします。" +
        "");
            // 
            // FormA428SWJ2PW1RFtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 466);
            this.Controls.Add(this.textBoxPrefix);
            this.Controls.Add(this.buttonRefresh);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.doubleBufferdListView2);
            this.Controls.Add(this.doubleBufferdListView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "FormA428SWJ2PW1RFtp";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GateServer設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormA428SWJ2PW1RFtp_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormA428SWJ2PW1RFtp_FormClosed);
            this.Load += new System.EventHandler(this.FormA428SWJ2PW1RFtp_Load);
            this.Shown += new System.EventHandler(this.FormA428SWJ2PW1RFtp_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private nsDoubleBufferdListViewClass.DoubleBufferdListView doubleBufferdListView1;
        private nsDoubleBufferdListViewClass.DoubleBufferdListView doubleBufferdListView2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxPrefix;
    }
}

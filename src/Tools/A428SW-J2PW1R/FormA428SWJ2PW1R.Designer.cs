namespace TelroZo.Forms
{
    partial class FormA428SWJ2PW1R
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormA428SWJ2PW1R));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel0 = new System.Windows.Forms.Panel();
            this.label0 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxAWAddress = new System.Windows.Forms.ComboBox();
            this.textBoxIPAddress = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.tableLayoutPanel21 = new System.Windows.Forms.TableLayoutPanel();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.panel31 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.tableLayoutPanel31 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonInitValue = new System.Windows.Forms.Button();
            this.buttonRead = new System.Windows.Forms.Button();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.buttonCheckONAll = new System.Windows.Forms.Button();
            this.buttonCheckOFFAll = new System.Windows.Forms.Button();
            this.buttonMonitor = new System.Windows.Forms.Button();
            this.buttonFtp = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBase = new System.Windows.Forms.TabPage();
            this.tabCircuit1 = new System.Windows.Forms.TabPage();
            this.tabCircuit2 = new System.Windows.Forms.TabPage();
            this.tabCircuit3 = new System.Windows.Forms.TabPage();
            this.tabCircuit4 = new System.Windows.Forms.TabPage();
            this.tabReset = new System.Windows.Forms.TabPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel51 = new System.Windows.Forms.Panel();
            this.labelDateTime = new System.Windows.Forms.Label();
            this.labelFWVersion = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.userCtrlA428SWJ2PW1R_Reset = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Reset();
            this.userCtrlA428SWJ2PW1R_Base = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base();
            this.userCtrlA428SWJ2PW1R_Circuit4 = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit();
            this.userCtrlA428SWJ2PW1R_Circuit3 = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit();
            this.userCtrlA428SWJ2PW1R_Circuit1 = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit();
            this.userCtrlA428SWJ2PW1R_Circuit2 = new TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel0.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel21.SuspendLayout();
            this.tableLayoutPanel21.SuspendLayout();
            this.panel31.SuspendLayout();
            this.tableLayoutPanel31.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel51.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.userCtrlA428SWJ2PW1R_Circuit1);
            this.panel1.Location = new System.Drawing.Point(352, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(299, 285);
            this.panel1.TabIndex = 2;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.Move += new System.EventHandler(this.panel1_Move);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(-1, -1);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(1);
            this.label1.Size = new System.Drawing.Size(289, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "回路1設定[+]";
            this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDoubleClick);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.userCtrlA428SWJ2PW1R_Circuit2);
            this.panel2.Location = new System.Drawing.Point(352, 301);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(299, 285);
            this.panel2.TabIndex = 3;
            this.panel2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseDown);
            this.panel2.MouseLeave += new System.EventHandler(this.panel2_MouseLeave);
            this.panel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel2_MouseMove);
            this.panel2.Move += new System.EventHandler(this.panel2_Move);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Location = new System.Drawing.Point(-1, -1);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(1);
            this.label2.Size = new System.Drawing.Size(289, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "回路2設定[+]";
            this.label2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDoubleClick);
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.userCtrlA428SWJ2PW1R_Circuit3);
            this.panel3.Location = new System.Drawing.Point(657, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(299, 285);
            this.panel3.TabIndex = 4;
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            this.panel3.MouseLeave += new System.EventHandler(this.panel3_MouseLeave);
            this.panel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseMove);
            this.panel3.Move += new System.EventHandler(this.panel3_Move);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Location = new System.Drawing.Point(-1, -1);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(1);
            this.label3.Size = new System.Drawing.Size(289, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "回路3設定[+]";
            this.label3.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label3_MouseDoubleClick);
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label3_MouseDown);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.userCtrlA428SWJ2PW1R_Circuit4);
            this.panel4.Location = new System.Drawing.Point(657, 301);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(299, 285);
            this.panel4.TabIndex = 5;
            this.panel4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseDown);
            this.panel4.MouseLeave += new System.EventHandler(this.panel4_MouseLeave);
            this.panel4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel4_MouseMove);
            this.panel4.Move += new System.EventHandler(this.panel4_Move);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Location = new System.Drawing.Point(-1, -1);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(1);
            this.label4.Size = new System.Drawing.Size(289, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "回路4設定[+]";
            this.label4.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label4_MouseDoubleClick);
            this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label4_MouseDown);
            // 
            // panel0
            // 
            this.panel0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel0.Controls.Add(this.userCtrlA428SWJ2PW1R_Base);
            this.panel0.Controls.Add(this.label0);
            this.panel0.Location = new System.Drawing.Point(12, 12);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(334, 388);
            this.panel0.TabIndex = 1;
            this.panel0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel0_MouseDown);
            this.panel0.MouseLeave += new System.EventHandler(this.panel0_MouseLeave);
            this.panel0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel0_MouseMove);
            this.panel0.Move += new System.EventHandler(this.panel0_Move);
            // 
            // label0
            // 
            this.label0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label0.Location = new System.Drawing.Point(-1, -1);
            this.label0.Name = "label0";
            this.label0.Padding = new System.Windows.Forms.Padding(1);
            this.label0.Size = new System.Drawing.Size(300, 16);
            this.label0.TabIndex = 1;
            this.label0.Text = "基本設定[+]";
            this.label0.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label0_MouseDoubleClick);
            this.label0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label0_MouseDown);
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.userCtrlA428SWJ2PW1R_Reset);
            this.panel11.Controls.Add(this.label11);
            this.panel11.Location = new System.Drawing.Point(12, 406);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(334, 178);
            this.panel11.TabIndex = 5;
            this.panel11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel11_MouseDown);
            this.panel11.MouseLeave += new System.EventHandler(this.panel11_MouseLeave);
            this.panel11.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel11_MouseMove);
            this.panel11.Move += new System.EventHandler(this.panel11_Move);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Location = new System.Drawing.Point(-1, -1);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(1);
            this.label11.Size = new System.Drawing.Size(300, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "リセット";
            this.label11.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label11_MouseDown);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(105, 28);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(58, 23);
            this.label23.TabIndex = 3;
            this.label23.Text = "AWアドレス";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.label23, "AnyWireアドレス");
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(105, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(51, 22);
            this.label22.TabIndex = 3;
            this.label22.Text = "IPアドレス";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxAWAddress
            // 
            this.comboBoxAWAddress.FormatString = "N0";
            this.comboBoxAWAddress.FormattingEnabled = true;
            this.comboBoxAWAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.comboBoxAWAddress.Location = new System.Drawing.Point(173, 31);
            this.comboBoxAWAddress.MaxLength = 2;
            this.comboBoxAWAddress.Name = "comboBoxAWAddress";
            this.comboBoxAWAddress.Size = new System.Drawing.Size(84, 20);
            this.comboBoxAWAddress.TabIndex = 3;
            // 
            // textBoxIPAddress
            // 
            this.textBoxIPAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBoxIPAddress.Location = new System.Drawing.Point(173, 3);
            this.textBoxIPAddress.MaxLength = 15;
            this.textBoxIPAddress.Name = "textBoxIPAddress";
            this.textBoxIPAddress.ShortcutsEnabled = false;
            this.textBoxIPAddress.Size = new System.Drawing.Size(84, 19);
            this.textBoxIPAddress.TabIndex = 2;
            this.textBoxIPAddress.Text = "192.168.0.36";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(3, 31);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(70, 16);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "USB接続";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // panel21
            // 
            this.panel21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel21.Controls.Add(this.label21);
            this.panel21.Controls.Add(this.tableLayoutPanel21);
            this.panel21.Location = new System.Drawing.Point(12, 590);
            this.panel21.Name = "panel21";
            this.panel21.Size = new System.Drawing.Size(285, 75);
            this.panel21.TabIndex = 6;
            this.panel21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel21_MouseDown);
            this.panel21.MouseLeave += new System.EventHandler(this.panel21_MouseLeave);
            this.panel21.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel21_MouseMove);
            this.panel21.Move += new System.EventHandler(this.panel21_Move);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label21.Location = new System.Drawing.Point(-1, -1);
            this.label21.MinimumSize = new System.Drawing.Size(0, 16);
            this.label21.Name = "label21";
            this.label21.Padding = new System.Windows.Forms.Padding(1);
            this.label21.Size = new System.Drawing.Size(57, 16);
            this.label21.TabIndex = 2;
            this.label21.Text = "接続設定";
            this.label21.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label21_MouseDown);
            // 
            // tableLayoutPanel21
            // 
            this.tableLayoutPanel21.ColumnCount = 3;
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel21.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.tableLayoutPanel21.Controls.Add(this.label23, 1, 1);
            this.tableLayoutPanel21.Controls.Add(this.comboBoxAWAddress, 2, 1);
            this.tableLayoutPanel21.Controls.Add(this.radioButton1, 0, 0);
            this.tableLayoutPanel21.Controls.Add(this.radioButton2, 0, 1);
            this.tableLayoutPanel21.Controls.Add(this.textBoxIPAddress, 2, 0);
            this.tableLayoutPanel21.Controls.Add(this.label22, 1, 0);
            this.tableLayoutPanel21.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tableLayoutPanel21.Location = new System.Drawing.Point(6, 16);
            this.tableLayoutPanel21.Name = "tableLayoutPanel21";
            this.tableLayoutPanel21.RowCount = 2;
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel21.Size = new System.Drawing.Size(272, 57);
            this.tableLayoutPanel21.TabIndex = 14;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(3, 3);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(90, 16);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Ethernet接続";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // panel31
            // 
            this.panel31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel31.Controls.Add(this.buttonCancel);
            this.panel31.Controls.Add(this.label31);
            this.panel31.Controls.Add(this.tableLayoutPanel31);
            this.panel31.Location = new System.Drawing.Point(352, 590);
            this.panel31.Name = "panel31";
            this.panel31.Size = new System.Drawing.Size(458, 80);
            this.panel31.TabIndex = 0;
            this.panel31.LocationChanged += new System.EventHandler(this.panel31_LocationChanged);
            this.panel31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel31_MouseDown);
            this.panel31.MouseLeave += new System.EventHandler(this.panel31_MouseLeave);
            this.panel31.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel31_MouseMove);
            this.panel31.Move += new System.EventHandler(this.panel31_Move);
            this.panel31.Resize += new System.EventHandler(this.panel31_Resize);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(3, 22);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(59, 49);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "中断";
            this.toolTip1.SetToolTip(this.buttonCancel, "ターミナルとの通信を中断します");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Visible = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label31.Location = new System.Drawing.Point(-1, -1);
            this.label31.MinimumSize = new System.Drawing.Size(0, 16);
            this.label31.Name = "label31";
            this.label31.Padding = new System.Windows.Forms.Padding(1);
            this.label31.Size = new System.Drawing.Size(63, 16);
            this.label31.TabIndex = 3;
            this.label31.Text = "読出/書込";
            this.label31.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label31_MouseDown);
            // 
            // tableLayoutPanel31
            // 
            this.tableLayoutPanel31.ColumnCount = 4;
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel31.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel31.Controls.Add(this.buttonInitValue, 3, 0);
            this.tableLayoutPanel31.Controls.Add(this.buttonRead, 0, 0);
            this.tableLayoutPanel31.Controls.Add(this.buttonWrite, 0, 1);
            this.tableLayoutPanel31.Controls.Add(this.buttonVerify, 1, 0);
            this.tableLayoutPanel31.Controls.Add(this.buttonCheckONAll, 2, 0);
            this.tableLayoutPanel31.Controls.Add(this.buttonCheckOFFAll, 2, 1);
            this.tableLayoutPanel31.Controls.Add(this.buttonMonitor, 3, 1);
            this.tableLayoutPanel31.Controls.Add(this.buttonFtp, 1, 1);
            this.tableLayoutPanel31.Location = new System.Drawing.Point(68, 0);
            this.tableLayoutPanel31.Margin = new System.Windows.Forms.Padding(1);
            this.tableLayoutPanel31.Name = "tableLayoutPanel31";
            this.tableLayoutPanel31.RowCount = 2;
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel31.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel31.Size = new System.Drawing.Size(382, 78);
            this.tableLayoutPanel31.TabIndex = 13;
            // 
            // buttonInitValue
            // 
            this.buttonInitValue.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonInitValue.Location = new System.Drawing.Point(288, 3);
            this.buttonInitValue.Name = "buttonInitValue";
            this.buttonInitValue.Size = new System.Drawing.Size(87, 26);
            this.buttonInitValue.TabIndex = 6;
            this.buttonInitValue.Text = "初期設定値";
            this.toolTip1.SetToolTip(this.buttonInitValue, "本設定ツールの設定状態をターミナルの初期設定値に戻します(通信なし)\r\n全チェックONになります");
            this.buttonInitValue.UseVisualStyleBackColor = true;
            this.buttonInitValue.Click += new System.EventHandler(this.buttonInitValue_Click);
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(3, 3);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(87, 26);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "読み出し";
            this.toolTip1.SetToolTip(this.buttonRead, "ターミナルから設定値を読み出します(通信あり)\r\nチェックONの要素に対して行います");
            this.buttonRead.UseVisualStyleBackColor = true;
            this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
            // 
            // buttonWrite
            // 
            this.buttonWrite.Location = new System.Drawing.Point(3, 42);
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.Size = new System.Drawing.Size(87, 27);
            this.buttonWrite.TabIndex = 1;
            this.buttonWrite.Text = "書き込み";
            this.toolTip1.SetToolTip(this.buttonWrite, "本設定ツールでの設定値をターミナルに書き込みます(通信あり)\r\nチェックONの要素に対して行います");
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonVerify
            // 
            this.buttonVerify.Location = new System.Drawing.Point(98, 3);
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(87, 26);
            this.buttonVerify.TabIndex = 2;
            this.buttonVerify.Text = "照合";
            this.toolTip1.SetToolTip(this.buttonVerify, "ターミナルとの設定値の照合を行います(通信あり)\r\nチェックONの要素に対して行います\r\n照合結果は別画面に表示します");
            this.buttonVerify.UseVisualStyleBackColor = true;
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // buttonCheckONAll
            // 
            this.buttonCheckONAll.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckONAll.Location = new System.Drawing.Point(193, 3);
            this.buttonCheckONAll.Name = "buttonCheckONAll";
            this.buttonCheckONAll.Size = new System.Drawing.Size(87, 26);
            this.buttonCheckONAll.TabIndex = 4;
            this.buttonCheckONAll.Text = "一括チェックON";
            this.toolTip1.SetToolTip(this.buttonCheckONAll, "全要素のチェックをONにします(通信なし)");
            this.buttonCheckONAll.UseVisualStyleBackColor = true;
            this.buttonCheckONAll.Click += new System.EventHandler(this.buttonCheckONAll_Click);
            // 
            // buttonCheckOFFAll
            // 
            this.buttonCheckOFFAll.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckOFFAll.Location = new System.Drawing.Point(193, 42);
            this.buttonCheckOFFAll.Name = "buttonCheckOFFAll";
            this.buttonCheckOFFAll.Size = new System.Drawing.Size(87, 26);
            this.buttonCheckOFFAll.TabIndex = 5;
            this.buttonCheckOFFAll.Text = "一括チェックOFF";
            this.toolTip1.SetToolTip(this.buttonCheckOFFAll, "全要素のチェックをOFFにします(通信なし)");
            this.buttonCheckOFFAll.UseVisualStyleBackColor = true;
            this.buttonCheckOFFAll.Click += new System.EventHandler(this.buttonCheckOFFAll_Click);
            // 
            // buttonMonitor
            // 
            this.buttonMonitor.Location = new System.Drawing.Point(288, 42);
            this.buttonMonitor.Name = "buttonMonitor";
            this.buttonMonitor.Size = new System.Drawing.Size(87, 26);
            this.buttonMonitor.TabIndex = 7;
            this.buttonMonitor.Text = "モニタ";
            this.toolTip1.SetToolTip(this.buttonMonitor, "モニタ画面を表示します");
            this.buttonMonitor.UseVisualStyleBackColor = true;
            this.buttonMonitor.Click += new System.EventHandler(this.buttonMonitor_Click);
            // 
            // buttonFtp
            // 
            this.buttonFtp.Location = new System.Drawing.Point(98, 42);
            this.buttonFtp.Name = "buttonFtp";
            this.buttonFtp.Size = new System.Drawing.Size(87, 26);
            this.buttonFtp.TabIndex = 3;
            this.buttonFtp.Text = "GS設定";
            this.toolTip1.SetToolTip(this.buttonFtp, "GateServerと通信を行います(通信あり)\r\nSXXX_mon.cfg/RXXX_mon.cfgファイルを検索します\r\n結果は別画面に表示します");
            this.buttonFtp.UseVisualStyleBackColor = true;
            this.buttonFtp.Click += new System.EventHandler(this.buttonFtp_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBase);
            this.tabControl1.Controls.Add(this.tabCircuit1);
            this.tabControl1.Controls.Add(this.tabCircuit2);
            this.tabControl1.Controls.Add(this.tabCircuit3);
            this.tabControl1.Controls.Add(this.tabCircuit4);
            this.tabControl1.Controls.Add(this.tabReset);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(381, 427);
            this.tabControl1.TabIndex = 13;
            this.tabControl1.Visible = false;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            // 
            // tabBase
            // 
            this.tabBase.Location = new System.Drawing.Point(4, 22);
            this.tabBase.Name = "tabBase";
            this.tabBase.Padding = new System.Windows.Forms.Padding(3);
            this.tabBase.Size = new System.Drawing.Size(373, 401);
            this.tabBase.TabIndex = 0;
            this.tabBase.Text = "基本設定";
            this.tabBase.UseVisualStyleBackColor = true;
            // 
            // tabCircuit1
            // 
            this.tabCircuit1.Location = new System.Drawing.Point(4, 22);
            this.tabCircuit1.Name = "tabCircuit1";
            this.tabCircuit1.Padding = new System.Windows.Forms.Padding(3);
            this.tabCircuit1.Size = new System.Drawing.Size(373, 401);
            this.tabCircuit1.TabIndex = 1;
            this.tabCircuit1.Text = "回路1設定";
            this.tabCircuit1.UseVisualStyleBackColor = true;
            // 
            // tabCircuit2
            // 
            this.tabCircuit2.Location = new System.Drawing.Point(4, 22);
            this.tabCircuit2.Name = "tabCircuit2";
            this.tabCircuit2.Size = new System.Drawing.Size(373, 401);
            this.tabCircuit2.TabIndex = 6;
            this.tabCircuit2.Text = "回路2設定";
            this.tabCircuit2.UseVisualStyleBackColor = true;
            // 
            // tabCircuit3
            // 
            this.tabCircuit3.Location = new System.Drawing.Point(4, 22);
            this.tabCircuit3.Name = "tabCircuit3";
            this.tabCircuit3.Size = new System.Drawing.Size(373, 401);
            this.tabCircuit3.TabIndex = 3;
            this.tabCircuit3.Text = "回路3設定";
            this.tabCircuit3.UseVisualStyleBackColor = true;
            // 
            // tabCircuit4
            // 
            this.tabCircuit4.Location = new System.Drawing.Point(4, 22);
            this.tabCircuit4.Name = "tabCircuit4";
            this.tabCircuit4.Size = new System.Drawing.Size(373, 401);
            this.tabCircuit4.TabIndex = 7;
            this.tabCircuit4.Text = "回路4設定";
            this.tabCircuit4.UseVisualStyleBackColor = true;
            // 
            // tabReset
            // 
            this.tabReset.Location = new System.Drawing.Point(4, 22);
            this.tabReset.Name = "tabReset";
            this.tabReset.Size = new System.Drawing.Size(373, 401);
            this.tabReset.TabIndex = 5;
            this.tabReset.Text = "リセット";
            this.tabReset.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // panel51
            // 
            this.panel51.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel51.Controls.Add(this.labelDateTime);
            this.panel51.Controls.Add(this.labelFWVersion);
            this.panel51.Controls.Add(this.label51);
            this.panel51.Location = new System.Drawing.Point(816, 590);
            this.panel51.Name = "panel51";
            this.panel51.Size = new System.Drawing.Size(140, 80);
            this.panel51.TabIndex = 15;
            // 
            // labelDateTime
            // 
            this.labelDateTime.AutoSize = true;
            this.labelDateTime.Location = new System.Drawing.Point(8, 46);
            this.labelDateTime.Name = "labelDateTime";
            this.labelDateTime.Size = new System.Drawing.Size(121, 24);
            this.labelDateTime.TabIndex = 1;
            this.labelDateTime.Text = "取得日時\r\nyyyy/mm/dd hh:mm:ss";
            // 
            // labelFWVersion
            // 
            this.labelFWVersion.AutoSize = true;
            this.labelFWVersion.Location = new System.Drawing.Point(3, 29);
            this.labelFWVersion.Name = "labelFWVersion";
            this.labelFWVersion.Size = new System.Drawing.Size(84, 12);
            this.labelFWVersion.TabIndex = 1;
            this.labelFWVersion.Text = "Version 未取得";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label51.Location = new System.Drawing.Point(-1, -1);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(112, 26);
            this.label51.TabIndex = 0;
            this.label51.Text = "ファームウェアバージョン\r\n(Read値)";
            this.toolTip1.SetToolTip(this.label51, "ターミナルとの通信開始時に\r\nファームウェアバージョンを読み出します");
            // 
            // userCtrlA428SWJ2PW1R_Reset
            // 
            this.userCtrlA428SWJ2PW1R_Reset.Location = new System.Drawing.Point(3, 16);
            this.userCtrlA428SWJ2PW1R_Reset.Name = "userCtrlA428SWJ2PW1R_Reset";
            this.userCtrlA428SWJ2PW1R_Reset.Size = new System.Drawing.Size(323, 153);
            this.userCtrlA428SWJ2PW1R_Reset.TabIndex = 2;
            this.userCtrlA428SWJ2PW1R_Reset.Tag = "A428SW-J2PW1/R(Reset)";
            this.toolTip1.SetToolTip(this.userCtrlA428SWJ2PW1R_Reset, "指定した回路に対してリセットを行います");
            // 
            // userCtrlA428SWJ2PW1R_Base
            // 
            this.userCtrlA428SWJ2PW1R_Base.Location = new System.Drawing.Point(1, 16);
            this.userCtrlA428SWJ2PW1R_Base.Margin = new System.Windows.Forms.Padding(1);
            this.userCtrlA428SWJ2PW1R_Base.Name = "userCtrlA428SWJ2PW1R_Base";
            this.userCtrlA428SWJ2PW1R_Base.Size = new System.Drawing.Size(325, 374);
            this.userCtrlA428SWJ2PW1R_Base.TabIndex = 0;
            this.userCtrlA428SWJ2PW1R_Base.Tag = "A428SW-J2PW1/R(Base)";
            // 
            // userCtrlA428SWJ2PW1R_Circuit4
            // 
            this.userCtrlA428SWJ2PW1R_Circuit4.AutoSize = true;
            this.userCtrlA428SWJ2PW1R_Circuit4.Location = new System.Drawing.Point(1, 16);
            this.userCtrlA428SWJ2PW1R_Circuit4.Margin = new System.Windows.Forms.Padding(1);
            this.userCtrlA428SWJ2PW1R_Circuit4.Name = "userCtrlA428SWJ2PW1R_Circuit4";
            this.userCtrlA428SWJ2PW1R_Circuit4.Size = new System.Drawing.Size(296, 277);
            this.userCtrlA428SWJ2PW1R_Circuit4.TabIndex = 0;
            this.userCtrlA428SWJ2PW1R_Circuit4.Tag = "A428SW-J2PW1/R";
            // 
            // userCtrlA428SWJ2PW1R_Circuit3
            // 
            this.userCtrlA428SWJ2PW1R_Circuit3.AutoSize = true;
            this.userCtrlA428SWJ2PW1R_Circuit3.Location = new System.Drawing.Point(1, 16);
            this.userCtrlA428SWJ2PW1R_Circuit3.Margin = new System.Windows.Forms.Padding(1);
            this.userCtrlA428SWJ2PW1R_Circuit3.Name = "userCtrlA428SWJ2PW1R_Circuit3";
            this.userCtrlA428SWJ2PW1R_Circuit3.Size = new System.Drawing.Size(296, 277);
            this.userCtrlA428SWJ2PW1R_Circuit3.TabIndex = 0;
            this.userCtrlA428SWJ2PW1R_Circuit3.Tag = "A428SW-J2PW1/R";
            // 
            // userCtrlA428SWJ2PW1R_Circuit1
            // 
            this.userCtrlA428SWJ2PW1R_Circuit1.AutoSize = true;
            this.userCtrlA428SWJ2PW1R_Circuit1.Location = new System.Drawing.Point(1, 16);
            this.userCtrlA428SWJ2PW1R_Circuit1.Margin = new System.Windows.Forms.Padding(1);
            this.userCtrlA428SWJ2PW1R_Circuit1.Name = "userCtrlA428SWJ2PW1R_Circuit1";
            this.userCtrlA428SWJ2PW1R_Circuit1.Size = new System.Drawing.Size(296, 277);
            this.userCtrlA428SWJ2PW1R_Circuit1.TabIndex = 0;
            this.userCtrlA428SWJ2PW1R_Circuit1.Tag = "A428SW-J2PW1/R";
            // 
            // userCtrlA428SWJ2PW1R_Circuit2
            // 
            this.userCtrlA428SWJ2PW1R_Circuit2.AutoSize = true;
            this.userCtrlA428SWJ2PW1R_Circuit2.Location = new System.Drawing.Point(1, 16);
            this.userCtrlA428SWJ2PW1R_Circuit2.Margin = new System.Windows.Forms.Padding(1);
            this.userCtrlA428SWJ2PW1R_Circuit2.Name = "userCtrlA428SWJ2PW1R_Circuit2";
            this.userCtrlA428SWJ2PW1R_Circuit2.Size = new System.Drawing.Size(296, 277);
            this.userCtrlA428SWJ2PW1R_Circuit2.TabIndex = 0;
            this.userCtrlA428SWJ2PW1R_Circuit2.Tag = "A428SW-J2PW1/R";
            // 
            // FormA428SWJ2PW1R
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(974, 678);
            this.Controls.Add(this.panel51);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel31);
            this.Controls.Add(this.panel21);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel0);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormA428SWJ2PW1R";
            this.ShowIcon = false;
            this.Text = "A428SW-J2PW1/R[4回路電力測定ターミナル設定]";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormA428SWJ2PW1R_FormClosed);
            this.Load += new System.EventHandler(this.FormA428SWJ2PW1R_Load);
            this.Shown += new System.EventHandler(this.FormA428SWJ2PW1R_Shown);
            this.SizeChanged += new System.EventHandler(this.FormA428SWJ2PW1R_SizeChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel0.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel21.ResumeLayout(false);
            this.panel21.PerformLayout();
            this.tableLayoutPanel21.ResumeLayout(false);
            this.tableLayoutPanel21.PerformLayout();
            this.panel31.ResumeLayout(false);
            this.panel31.PerformLayout();
            this.tableLayoutPanel31.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel51.ResumeLayout(false);
            this.panel51.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit userCtrlA428SWJ2PW1R_Circuit1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit userCtrlA428SWJ2PW1R_Circuit2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label3;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit userCtrlA428SWJ2PW1R_Circuit3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label4;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Circuit userCtrlA428SWJ2PW1R_Circuit4;
        private System.Windows.Forms.Panel panel0;
        private System.Windows.Forms.Label label0;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Base userCtrlA428SWJ2PW1R_Base;
        private System.Windows.Forms.Panel panel11;
        private TelroZo.UserCtrl.UserCtrlA428SWJ2PW1R_Reset userCtrlA428SWJ2PW1R_Reset;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBoxAWAddress;
        private System.Windows.Forms.TextBox textBoxIPAddress;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel31;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel21;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBase;
        private System.Windows.Forms.TabPage tabCircuit1;
        private System.Windows.Forms.TabPage tabCircuit3;
        private System.Windows.Forms.TabPage tabReset;
        private System.Windows.Forms.TabPage tabCircuit2;
        private System.Windows.Forms.TabPage tabCircuit4;
        private System.Windows.Forms.Button buttonInitValue;
        private System.Windows.Forms.Button buttonMonitor;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonCheckONAll;
        private System.Windows.Forms.Button buttonCheckOFFAll;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Button buttonVerify;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label labelFWVersion;
        private System.Windows.Forms.Label labelDateTime;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonFtp;
    }
}

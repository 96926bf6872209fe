namespace Selteno.View
{
    partial class FormReader
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                _headerFont?.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcReader = new System.Windows.Forms.TabControl();
            this.tpConfig = new System.Windows.Forms.TabPage();
            this.tbProcessorID = new System.Windows.Forms.TextBox();
            this.gbReaderSecurity = new System.Windows.Forms.GroupBox();
            this.btPasswordDefault = new System.Windows.Forms.Button();
            this.btPasswordClear = new System.Windows.Forms.Button();
            this.btPasswordSet = new System.Windows.Forms.Button();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.lbReaderName = new System.Windows.Forms.Label();
            this.gbReaderConfig = new System.Windows.Forms.GroupBox();
            this.btSpecialCard = new System.Windows.Forms.Button();
            this.btMasterCard2 = new System.Windows.Forms.Button();
            this.btMasterCard1 = new System.Windows.Forms.Button();
            this.cmbLockTriggerMode = new System.Windows.Forms.ComboBox();
            this.lbLockTriggerMode = new System.Windows.Forms.Label();
            this.tbMasterCard1 = new System.Windows.Forms.TextBox();
            this.cmbBuzzerAlarmMode = new System.Windows.Forms.ComboBox();
            this.lbMasterCard1 = new System.Windows.Forms.Label();
            this.cmbReaderLocalization = new System.Windows.Forms.ComboBox();
            this.lbBuzzerAlarmMode = new System.Windows.Forms.Label();
            this.lbReaderLocalization = new System.Windows.Forms.Label();
            this.cmbBuzzerControlMode = new System.Windows.Forms.ComboBox();
            this.lbLockControlMode = new System.Windows.Forms.Label();
            this.lbBuzzerControlMode = new System.Windows.Forms.Label();
            this.cmbLockControlMode = new System.Windows.Forms.ComboBox();
            this.nudDoorOpenMaxTime = new System.Windows.Forms.NumericUpDown();
            this.lbSpecialCard = new System.Windows.Forms.Label();
            this.nudLockTriggerTime = new System.Windows.Forms.NumericUpDown();
            this.lbDoorOpenMaxTime = new System.Windows.Forms.Label();
            this.tbMasterCard2 = new System.Windows.Forms.TextBox();
            this.lbLockTriggerTime = new System.Windows.Forms.Label();
            this.tbSpecialCard = new System.Windows.Forms.TextBox();
            this.lbMasterCard2 = new System.Windows.Forms.Label();
            this.lbProcessorID = new System.Windows.Forms.Label();
            this.tsReaderConfig = new System.Windows.Forms.ToolStrip();
            this.btSave = new System.Windows.Forms.ToolStripButton();
            this.btConfigSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btReadFromReader = new System.Windows.Forms.ToolStripButton();
            this.btRestoreDefaults = new System.Windows.Forms.ToolStripButton();
            this.btLockTrigger = new System.Windows.Forms.ToolStripButton();
            this.tbReaderName = new System.Windows.Forms.TextBox();
            this.tpAccess = new System.Windows.Forms.TabPage();
            this.olvAccess = new BrightIdeasSoftware.ObjectListView();
            this.olcLastName = new BrightIdeasSoftware.OLVColumn();
            this.olcFirstName = new BrightIdeasSoftware.OLVColumn();
            this.olcCodeValue = new BrightIdeasSoftware.OLVColumn();
            this.olcDisplayName = new BrightIdeasSoftware.OLVColumn();
            this.olcReaderName = new BrightIdeasSoftware.OLVColumn();
            this.olcInReader = new BrightIdeasSoftware.OLVColumn();
            this.tsReaderAccess = new System.Windows.Forms.ToolStrip();
            this.btAccessRefresh = new System.Windows.Forms.ToolStripButton();
            this.btCodesSend = new System.Windows.Forms.ToolStripButton();
            this.tpPreview = new System.Windows.Forms.TabPage();
            this.scPreview = new System.Windows.Forms.SplitContainer();
            this.olvCodes = new BrightIdeasSoftware.ObjectListView();
            this.olcId = new BrightIdeasSoftware.OLVColumn();
            this.olcCode = new BrightIdeasSoftware.OLVColumn();
            this.olcUserInfo = new BrightIdeasSoftware.OLVColumn();
            this.tsPreviewCodes = new System.Windows.Forms.ToolStrip();
            this.btCodes = new System.Windows.Forms.ToolStripButton();
            this.btCodesClear = new System.Windows.Forms.ToolStripButton();
            this.btCodesImport = new System.Windows.Forms.ToolStripButton();
            this.pnPreviewCodes = new System.Windows.Forms.Panel();
            this.lbPreviewCodes = new System.Windows.Forms.Label();
            this.tlvReaderInfo = new BrightIdeasSoftware.TreeListView();
            this.olcKey = new BrightIdeasSoftware.OLVColumn();
            this.olcValue = new BrightIdeasSoftware.OLVColumn();
            this.tsPreviewConfig = new System.Windows.Forms.ToolStrip();
            this.btReaderInfo = new System.Windows.Forms.ToolStripButton();
            this.btEventMaskClear = new System.Windows.Forms.ToolStripButton();
            this.pnPreviewConfig = new System.Windows.Forms.Panel();
            this.lbPreviewConfig = new System.Windows.Forms.Label();
            this.cmbComPort = new System.Windows.Forms.ToolStripComboBox();
            this.lbComPort = new System.Windows.Forms.ToolStripLabel();
            this.tsTop = new System.Windows.Forms.ToolStrip();
            this.btReaderSearch = new System.Windows.Forms.ToolStripButton();
            this.lbReaderTitle = new System.Windows.Forms.ToolStripLabel();
            this.tcReader.SuspendLayout();
            this.tpConfig.SuspendLayout();
            this.gbReaderSecurity.SuspendLayout();
            this.gbReaderConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoorOpenMaxTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTriggerTime)).BeginInit();
            this.tsReaderConfig.SuspendLayout();
            this.tpAccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvAccess)).BeginInit();
            this.tsReaderAccess.SuspendLayout();
            this.tpPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scPreview)).BeginInit();
            this.scPreview.Panel1.SuspendLayout();
            this.scPreview.Panel2.SuspendLayout();
            this.scPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCodes)).BeginInit();
            this.tsPreviewCodes.SuspendLayout();
            this.pnPreviewCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvReaderInfo)).BeginInit();
            this.tsPreviewConfig.SuspendLayout();
            this.pnPreviewConfig.SuspendLayout();
            this.tsTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcReader
            // 
            this.tcReader.Controls.Add(this.tpConfig);
            this.tcReader.Controls.Add(this.tpAccess);
            this.tcReader.Controls.Add(this.tpPreview);
            this.tcReader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcReader.Location = new System.Drawing.Point(0, 37);
            this.tcReader.Name = "tcReader";
            this.tcReader.SelectedIndex = 0;
            this.tcReader.Size = new System.Drawing.Size(969, 509);
            this.tcReader.TabIndex = 49;
            this.tcReader.SelectedIndexChanged += new System.EventHandler(this.tcReader_SelectedIndexChanged);
            // 
            // tpConfig
            // 
            this.tpConfig.Controls.Add(this.tbProcessorID);
            this.tpConfig.Controls.Add(this.gbReaderSecurity);
            this.tpConfig.Controls.Add(this.lbReaderName);
            this.tpConfig.Controls.Add(this.gbReaderConfig);
            this.tpConfig.Controls.Add(this.lbProcessorID);
            this.tpConfig.Controls.Add(this.tsReaderConfig);
            this.tpConfig.Controls.Add(this.tbReaderName);
            this.tpConfig.Location = new System.Drawing.Point(4, 24);
            this.tpConfig.Name = "tpConfig";
            this.tpConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tpConfig.Size = new System.Drawing.Size(961, 481);
            this.tpConfig.TabIndex = 0;
            this.tpConfig.Text = "Konfiguracja";
            this.tpConfig.UseVisualStyleBackColor = true;
            // 
            // tbProcessorID
            // 
            this.tbProcessorID.BackColor = System.Drawing.SystemColors.Window;
            this.tbProcessorID.Enabled = false;
            this.tbProcessorID.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbProcessorID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbProcessorID.Location = new System.Drawing.Point(489, 70);
            this.tbProcessorID.MaxLength = 30;
            this.tbProcessorID.Name = "tbProcessorID";
            this.tbProcessorID.ReadOnly = true;
            this.tbProcessorID.Size = new System.Drawing.Size(161, 23);
            this.tbProcessorID.TabIndex = 1;
            this.tbProcessorID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbReaderSerialNo_KeyPress);
            // 
            // gbReaderSecurity
            // 
            this.gbReaderSecurity.Controls.Add(this.btPasswordDefault);
            this.gbReaderSecurity.Controls.Add(this.btPasswordClear);
            this.gbReaderSecurity.Controls.Add(this.btPasswordSet);
            this.gbReaderSecurity.Controls.Add(this.tbPassword);
            this.gbReaderSecurity.Controls.Add(this.lbPassword);
            this.gbReaderSecurity.Location = new System.Drawing.Point(29, 406);
            this.gbReaderSecurity.Name = "gbReaderSecurity";
            this.gbReaderSecurity.Size = new System.Drawing.Size(901, 67);
            this.gbReaderSecurity.TabIndex = 3;
            this.gbReaderSecurity.TabStop = false;
            this.gbReaderSecurity.Text = "Bezpieczeństwo";
            // 
            // btPasswordDefault
            // 
            this.btPasswordDefault.Location = new System.Drawing.Point(672, 30);
            this.btPasswordDefault.Name = "btPasswordDefault";
            this.btPasswordDefault.Size = new System.Drawing.Size(154, 31);
            this.btPasswordDefault.TabIndex = 3;
            this.btPasswordDefault.Text = "Ustawienia fabryczne";
            this.btPasswordDefault.UseVisualStyleBackColor = true;
            this.btPasswordDefault.Click += new System.EventHandler(this.btPasswordDefault_Click);
            // 
            // btPasswordClear
            // 
            this.btPasswordClear.Location = new System.Drawing.Point(373, 30);
            this.btPasswordClear.Name = "btPasswordClear";
            this.btPasswordClear.Size = new System.Drawing.Size(104, 31);
            this.btPasswordClear.TabIndex = 2;
            this.btPasswordClear.Text = "Wyczyść hasło";
            this.btPasswordClear.UseVisualStyleBackColor = true;
            this.btPasswordClear.Click += new System.EventHandler(this.btPasswordClear_Click);
            // 
            // btPasswordSet
            // 
            this.btPasswordSet.Location = new System.Drawing.Point(240, 30);
            this.btPasswordSet.Name = "btPasswordSet";
            this.btPasswordSet.Size = new System.Drawing.Size(104, 31);
            this.btPasswordSet.TabIndex = 1;
            this.btPasswordSet.Text = "Ustaw hasło";
            this.btPasswordSet.UseVisualStyleBackColor = true;
            this.btPasswordSet.Click += new System.EventHandler(this.btPasswordSet_Click);
            // 
            // tbPassword
            // 
            this.tbPassword.BackColor = System.Drawing.SystemColors.Window;
            this.tbPassword.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPassword.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPassword.Location = new System.Drawing.Point(89, 31);
            this.tbPassword.MaxLength = 16;
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(124, 23);
            this.tbPassword.TabIndex = 0;
            this.tbPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPassword_KeyPress);
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPassword.Location = new System.Drawing.Point(22, 34);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(38, 15);
            this.lbPassword.TabIndex = 27;
            this.lbPassword.Text = "Hasło";
            // 
            // lbReaderName
            // 
            this.lbReaderName.AutoSize = true;
            this.lbReaderName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReaderName.Location = new System.Drawing.Point(51, 73);
            this.lbReaderName.Name = "lbReaderName";
            this.lbReaderName.Size = new System.Drawing.Size(43, 15);
            this.lbReaderName.TabIndex = 22;
            this.lbReaderName.Text = "Nazwa";
            // 
            // gbReaderConfig
            // 
            this.gbReaderConfig.Controls.Add(this.btSpecialCard);
            this.gbReaderConfig.Controls.Add(this.btMasterCard2);
            this.gbReaderConfig.Controls.Add(this.btMasterCard1);
            this.gbReaderConfig.Controls.Add(this.cmbLockTriggerMode);
            this.gbReaderConfig.Controls.Add(this.lbLockTriggerMode);
            this.gbReaderConfig.Controls.Add(this.tbMasterCard1);
            this.gbReaderConfig.Controls.Add(this.cmbBuzzerAlarmMode);
            this.gbReaderConfig.Controls.Add(this.lbMasterCard1);
            this.gbReaderConfig.Controls.Add(this.cmbReaderLocalization);
            this.gbReaderConfig.Controls.Add(this.lbBuzzerAlarmMode);
            this.gbReaderConfig.Controls.Add(this.lbReaderLocalization);
            this.gbReaderConfig.Controls.Add(this.cmbBuzzerControlMode);
            this.gbReaderConfig.Controls.Add(this.lbLockControlMode);
            this.gbReaderConfig.Controls.Add(this.lbBuzzerControlMode);
            this.gbReaderConfig.Controls.Add(this.cmbLockControlMode);
            this.gbReaderConfig.Controls.Add(this.nudDoorOpenMaxTime);
            this.gbReaderConfig.Controls.Add(this.lbSpecialCard);
            this.gbReaderConfig.Controls.Add(this.nudLockTriggerTime);
            this.gbReaderConfig.Controls.Add(this.lbDoorOpenMaxTime);
            this.gbReaderConfig.Controls.Add(this.tbMasterCard2);
            this.gbReaderConfig.Controls.Add(this.lbLockTriggerTime);
            this.gbReaderConfig.Controls.Add(this.tbSpecialCard);
            this.gbReaderConfig.Controls.Add(this.lbMasterCard2);
            this.gbReaderConfig.Location = new System.Drawing.Point(29, 105);
            this.gbReaderConfig.Name = "gbReaderConfig";
            this.gbReaderConfig.Size = new System.Drawing.Size(924, 292);
            this.gbReaderConfig.TabIndex = 2;
            this.gbReaderConfig.TabStop = false;
            this.gbReaderConfig.Text = "Konfiguracja";
            // 
            // btSpecialCard
            // 
            this.btSpecialCard.Image = global::Selteno.Properties.Resources.vcard;
            this.btSpecialCard.Location = new System.Drawing.Point(772, 231);
            this.btSpecialCard.Name = "btSpecialCard";
            this.btSpecialCard.Size = new System.Drawing.Size(32, 32);
            this.btSpecialCard.TabIndex = 14;
            this.btSpecialCard.UseVisualStyleBackColor = true;
            this.btSpecialCard.Click += new System.EventHandler(this.btReadCard_Click);
            // 
            // btMasterCard2
            // 
            this.btMasterCard2.Image = global::Selteno.Properties.Resources.vcard;
            this.btMasterCard2.Location = new System.Drawing.Point(772, 191);
            this.btMasterCard2.Name = "btMasterCard2";
            this.btMasterCard2.Size = new System.Drawing.Size(32, 32);
            this.btMasterCard2.TabIndex = 12;
            this.btMasterCard2.UseVisualStyleBackColor = true;
            this.btMasterCard2.Click += new System.EventHandler(this.btReadCard_Click);
            // 
            // btMasterCard1
            // 
            this.btMasterCard1.Image = global::Selteno.Properties.Resources.vcard;
            this.btMasterCard1.Location = new System.Drawing.Point(772, 152);
            this.btMasterCard1.Name = "btMasterCard1";
            this.btMasterCard1.Size = new System.Drawing.Size(32, 32);
            this.btMasterCard1.TabIndex = 10;
            this.btMasterCard1.UseVisualStyleBackColor = true;
            this.btMasterCard1.Click += new System.EventHandler(this.btReadCard_Click);
            // 
            // cmbLockTriggerMode
            // 
            this.cmbLockTriggerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLockTriggerMode.DropDownWidth = 377;
            this.cmbLockTriggerMode.FormattingEnabled = true;
            this.cmbLockTriggerMode.Location = new System.Drawing.Point(196, 34);
            this.cmbLockTriggerMode.Name = "cmbLockTriggerMode";
            this.cmbLockTriggerMode.Size = new System.Drawing.Size(377, 23);
            this.cmbLockTriggerMode.TabIndex = 2;
            // 
            // lbLockTriggerMode
            // 
            this.lbLockTriggerMode.AutoSize = true;
            this.lbLockTriggerMode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLockTriggerMode.Location = new System.Drawing.Point(22, 37);
            this.lbLockTriggerMode.Name = "lbLockTriggerMode";
            this.lbLockTriggerMode.Size = new System.Drawing.Size(129, 15);
            this.lbLockTriggerMode.TabIndex = 26;
            this.lbLockTriggerMode.Text = "Tryb wyzwalania rygla";
            // 
            // tbMasterCard1
            // 
            this.tbMasterCard1.BackColor = System.Drawing.SystemColors.Window;
            this.tbMasterCard1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMasterCard1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMasterCard1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbMasterCard1.Location = new System.Drawing.Point(642, 158);
            this.tbMasterCard1.MaxLength = 10;
            this.tbMasterCard1.Name = "tbMasterCard1";
            this.tbMasterCard1.Size = new System.Drawing.Size(124, 23);
            this.tbMasterCard1.TabIndex = 9;
            this.tbMasterCard1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMasterCard1_KeyPress);
            // 
            // cmbBuzzerAlarmMode
            // 
            this.cmbBuzzerAlarmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuzzerAlarmMode.FormattingEnabled = true;
            this.cmbBuzzerAlarmMode.Location = new System.Drawing.Point(642, 117);
            this.cmbBuzzerAlarmMode.Name = "cmbBuzzerAlarmMode";
            this.cmbBuzzerAlarmMode.Size = new System.Drawing.Size(200, 23);
            this.cmbBuzzerAlarmMode.TabIndex = 6;
            // 
            // lbMasterCard1
            // 
            this.lbMasterCard1.AutoSize = true;
            this.lbMasterCard1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMasterCard1.Location = new System.Drawing.Point(431, 161);
            this.lbMasterCard1.Name = "lbMasterCard1";
            this.lbMasterCard1.Size = new System.Drawing.Size(121, 15);
            this.lbMasterCard1.TabIndex = 37;
            this.lbMasterCard1.Text = "Kod karty MASTER #1";
            // 
            // cmbReaderLocalization
            // 
            this.cmbReaderLocalization.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReaderLocalization.FormattingEnabled = true;
            this.cmbReaderLocalization.Location = new System.Drawing.Point(196, 77);
            this.cmbReaderLocalization.Name = "cmbReaderLocalization";
            this.cmbReaderLocalization.Size = new System.Drawing.Size(200, 23);
            this.cmbReaderLocalization.TabIndex = 3;
            // 
            // lbBuzzerAlarmMode
            // 
            this.lbBuzzerAlarmMode.AutoSize = true;
            this.lbBuzzerAlarmMode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBuzzerAlarmMode.Location = new System.Drawing.Point(431, 120);
            this.lbBuzzerAlarmMode.Name = "lbBuzzerAlarmMode";
            this.lbBuzzerAlarmMode.Size = new System.Drawing.Size(157, 15);
            this.lbBuzzerAlarmMode.TabIndex = 44;
            this.lbBuzzerAlarmMode.Text = "Buzzer w trybie alarmowym";
            // 
            // lbReaderLocalization
            // 
            this.lbReaderLocalization.AutoSize = true;
            this.lbReaderLocalization.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReaderLocalization.Location = new System.Drawing.Point(22, 80);
            this.lbReaderLocalization.Name = "lbReaderLocalization";
            this.lbReaderLocalization.Size = new System.Drawing.Size(131, 15);
            this.lbReaderLocalization.TabIndex = 28;
            this.lbReaderLocalization.Text = "Lokalizacja urządzenia";
            // 
            // cmbBuzzerControlMode
            // 
            this.cmbBuzzerControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBuzzerControlMode.FormattingEnabled = true;
            this.cmbBuzzerControlMode.Location = new System.Drawing.Point(642, 77);
            this.cmbBuzzerControlMode.Name = "cmbBuzzerControlMode";
            this.cmbBuzzerControlMode.Size = new System.Drawing.Size(200, 23);
            this.cmbBuzzerControlMode.TabIndex = 5;
            // 
            // lbLockControlMode
            // 
            this.lbLockControlMode.AutoSize = true;
            this.lbLockControlMode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLockControlMode.Location = new System.Drawing.Point(22, 120);
            this.lbLockControlMode.Name = "lbLockControlMode";
            this.lbLockControlMode.Size = new System.Drawing.Size(128, 15);
            this.lbLockControlMode.TabIndex = 30;
            this.lbLockControlMode.Text = "Tryb sterownia ryglem";
            // 
            // lbBuzzerControlMode
            // 
            this.lbBuzzerControlMode.AutoSize = true;
            this.lbBuzzerControlMode.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbBuzzerControlMode.Location = new System.Drawing.Point(431, 80);
            this.lbBuzzerControlMode.Name = "lbBuzzerControlMode";
            this.lbBuzzerControlMode.Size = new System.Drawing.Size(154, 15);
            this.lbBuzzerControlMode.TabIndex = 42;
            this.lbBuzzerControlMode.Text = "Buzzer w trybie sterowania";
            // 
            // cmbLockControlMode
            // 
            this.cmbLockControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLockControlMode.FormattingEnabled = true;
            this.cmbLockControlMode.Location = new System.Drawing.Point(196, 117);
            this.cmbLockControlMode.Name = "cmbLockControlMode";
            this.cmbLockControlMode.Size = new System.Drawing.Size(200, 23);
            this.cmbLockControlMode.TabIndex = 4;
            // 
            // nudDoorOpenMaxTime
            // 
            this.nudDoorOpenMaxTime.Location = new System.Drawing.Point(289, 236);
            this.nudDoorOpenMaxTime.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.nudDoorOpenMaxTime.Name = "nudDoorOpenMaxTime";
            this.nudDoorOpenMaxTime.ReadOnly = true;
            this.nudDoorOpenMaxTime.Size = new System.Drawing.Size(71, 23);
            this.nudDoorOpenMaxTime.TabIndex = 8;
            this.nudDoorOpenMaxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudDoorOpenMaxTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbSpecialCard
            // 
            this.lbSpecialCard.AutoSize = true;
            this.lbSpecialCard.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbSpecialCard.Location = new System.Drawing.Point(431, 239);
            this.lbSpecialCard.Name = "lbSpecialCard";
            this.lbSpecialCard.Size = new System.Drawing.Size(119, 15);
            this.lbSpecialCard.TabIndex = 41;
            this.lbSpecialCard.Text = "Kod karty specjalnej";
            // 
            // nudLockTriggerTime
            // 
            this.nudLockTriggerTime.Location = new System.Drawing.Point(289, 196);
            this.nudLockTriggerTime.Maximum = new decimal(new int[] { 25, 0, 0, 0 });
            this.nudLockTriggerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudLockTriggerTime.Name = "nudLockTriggerTime";
            this.nudLockTriggerTime.ReadOnly = true;
            this.nudLockTriggerTime.Size = new System.Drawing.Size(71, 23);
            this.nudLockTriggerTime.TabIndex = 7;
            this.nudLockTriggerTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudLockTriggerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lbDoorOpenMaxTime
            // 
            this.lbDoorOpenMaxTime.AutoSize = true;
            this.lbDoorOpenMaxTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbDoorOpenMaxTime.Location = new System.Drawing.Point(22, 239);
            this.lbDoorOpenMaxTime.Name = "lbDoorOpenMaxTime";
            this.lbDoorOpenMaxTime.Size = new System.Drawing.Size(206, 15);
            this.lbDoorOpenMaxTime.TabIndex = 33;
            this.lbDoorOpenMaxTime.Text = "Maksymalny czas otwarcia drzwi [s]";
            // 
            // tbMasterCard2
            // 
            this.tbMasterCard2.BackColor = System.Drawing.SystemColors.Window;
            this.tbMasterCard2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbMasterCard2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMasterCard2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbMasterCard2.Location = new System.Drawing.Point(642, 196);
            this.tbMasterCard2.MaxLength = 10;
            this.tbMasterCard2.Name = "tbMasterCard2";
            this.tbMasterCard2.Size = new System.Drawing.Size(124, 23);
            this.tbMasterCard2.TabIndex = 11;
            this.tbMasterCard2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbMasterCard2_KeyPress);
            // 
            // lbLockTriggerTime
            // 
            this.lbLockTriggerTime.AutoSize = true;
            this.lbLockTriggerTime.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbLockTriggerTime.Location = new System.Drawing.Point(22, 199);
            this.lbLockTriggerTime.Name = "lbLockTriggerTime";
            this.lbLockTriggerTime.Size = new System.Drawing.Size(147, 15);
            this.lbLockTriggerTime.TabIndex = 32;
            this.lbLockTriggerTime.Text = "Czas wyzwolenia rygla [s]";
            // 
            // tbSpecialCard
            // 
            this.tbSpecialCard.BackColor = System.Drawing.SystemColors.Window;
            this.tbSpecialCard.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbSpecialCard.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbSpecialCard.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbSpecialCard.Location = new System.Drawing.Point(642, 236);
            this.tbSpecialCard.MaxLength = 10;
            this.tbSpecialCard.Name = "tbSpecialCard";
            this.tbSpecialCard.Size = new System.Drawing.Size(124, 23);
            this.tbSpecialCard.TabIndex = 13;
            this.tbSpecialCard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSpecialCard_KeyPress);
            // 
            // lbMasterCard2
            // 
            this.lbMasterCard2.AutoSize = true;
            this.lbMasterCard2.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbMasterCard2.Location = new System.Drawing.Point(431, 199);
            this.lbMasterCard2.Name = "lbMasterCard2";
            this.lbMasterCard2.Size = new System.Drawing.Size(121, 15);
            this.lbMasterCard2.TabIndex = 39;
            this.lbMasterCard2.Text = "Kod karty MASTER #2";
            // 
            // lbProcessorID
            // 
            this.lbProcessorID.AutoSize = true;
            this.lbProcessorID.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbProcessorID.Location = new System.Drawing.Point(390, 73);
            this.lbProcessorID.Name = "lbProcessorID";
            this.lbProcessorID.Size = new System.Drawing.Size(78, 15);
            this.lbProcessorID.TabIndex = 23;
            this.lbProcessorID.Text = "ID procesora";
            // 
            // tsReaderConfig
            // 
            this.tsReaderConfig.AutoSize = false;
            this.tsReaderConfig.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsReaderConfig.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsReaderConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btSave,
            this.btConfigSend,
            this.toolStripSeparator1,
            this.btReadFromReader,
            this.btRestoreDefaults,
            this.btLockTrigger});
            this.tsReaderConfig.Location = new System.Drawing.Point(3, 3);
            this.tsReaderConfig.Name = "tsReaderConfig";
            this.tsReaderConfig.Size = new System.Drawing.Size(955, 37);
            this.tsReaderConfig.TabIndex = 45;
            this.tsReaderConfig.Text = "toolStrip2";
            // 
            // btSave
            // 
            this.btSave.Image = global::Selteno.Properties.Resources.database_save;
            this.btSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(78, 34);
            this.btSave.Text = "Zapisz";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btConfigSend
            // 
            this.btConfigSend.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btConfigSend.Image = global::Selteno.Properties.Resources.sharepoint;
            this.btConfigSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btConfigSend.Name = "btConfigSend";
            this.btConfigSend.Size = new System.Drawing.Size(158, 34);
            this.btConfigSend.Text = "Wyślij do urządzenia";
            this.btConfigSend.Click += new System.EventHandler(this.btConfigSend_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(20, 37);
            // 
            // btReadFromReader
            // 
            this.btReadFromReader.Image = global::Selteno.Properties.Resources.download;
            this.btReadFromReader.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReadFromReader.Name = "btReadFromReader";
            this.btReadFromReader.Size = new System.Drawing.Size(154, 34);
            this.btReadFromReader.Text = "Pobierz z urządzenia";
            this.btReadFromReader.Click += new System.EventHandler(this.btReadFromReader_Click);
            // 
            // btRestoreDefaults
            // 
            this.btRestoreDefaults.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btRestoreDefaults.Image = global::Selteno.Properties.Resources.site_backup_and_restore;
            this.btRestoreDefaults.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btRestoreDefaults.Name = "btRestoreDefaults";
            this.btRestoreDefaults.Size = new System.Drawing.Size(161, 34);
            this.btRestoreDefaults.Text = "Ustawienia fabryczne";
            this.btRestoreDefaults.Click += new System.EventHandler(this.btRestoreDefaults_Click);
            // 
            // btLockTrigger
            // 
            this.btLockTrigger.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btLockTrigger.Image = global::Selteno.Properties.Resources.lock_open;
            this.btLockTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLockTrigger.Name = "btLockTrigger";
            this.btLockTrigger.Size = new System.Drawing.Size(120, 34);
            this.btLockTrigger.Text = "Wyzwól rygiel";
            this.btLockTrigger.Click += new System.EventHandler(this.btLockTrigger_Click);
            // 
            // tbReaderName
            // 
            this.tbReaderName.BackColor = System.Drawing.SystemColors.Window;
            this.tbReaderName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbReaderName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbReaderName.Location = new System.Drawing.Point(118, 70);
            this.tbReaderName.MaxLength = 30;
            this.tbReaderName.Name = "tbReaderName";
            this.tbReaderName.Size = new System.Drawing.Size(200, 23);
            this.tbReaderName.TabIndex = 0;
            // 
            // tpAccess
            // 
            this.tpAccess.Controls.Add(this.olvAccess);
            this.tpAccess.Controls.Add(this.tsReaderAccess);
            this.tpAccess.Location = new System.Drawing.Point(4, 24);
            this.tpAccess.Name = "tpAccess";
            this.tpAccess.Padding = new System.Windows.Forms.Padding(3);
            this.tpAccess.Size = new System.Drawing.Size(961, 481);
            this.tpAccess.TabIndex = 3;
            this.tpAccess.Text = "Dostępy";
            this.tpAccess.UseVisualStyleBackColor = true;
            // 
            // olvAccess
            // 
            this.olvAccess.AllColumns.Add(this.olcLastName);
            this.olvAccess.AllColumns.Add(this.olcFirstName);
            this.olvAccess.AllColumns.Add(this.olcCodeValue);
            this.olvAccess.AllColumns.Add(this.olcDisplayName);
            this.olvAccess.AllColumns.Add(this.olcReaderName);
            this.olvAccess.AllColumns.Add(this.olcInReader);
            this.olvAccess.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvAccess.CellEditUseWholeCell = false;
            this.olvAccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcLastName,
            this.olcFirstName,
            this.olcCodeValue,
            this.olcDisplayName,
            this.olcReaderName,
            this.olcInReader});
            this.olvAccess.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvAccess.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvAccess.FullRowSelect = true;
            this.olvAccess.HideSelection = false;
            this.olvAccess.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvAccess.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvAccess.Location = new System.Drawing.Point(3, 40);
            this.olvAccess.Name = "olvAccess";
            this.olvAccess.ShowGroups = false;
            this.olvAccess.Size = new System.Drawing.Size(955, 438);
            this.olvAccess.SortGroupItemsByPrimaryColumn = false;
            this.olvAccess.TabIndex = 49;
            this.olvAccess.UseCellFormatEvents = true;
            this.olvAccess.UseCompatibleStateImageBehavior = false;
            this.olvAccess.UseFilterIndicator = true;
            this.olvAccess.UseFiltering = true;
            this.olvAccess.View = System.Windows.Forms.View.Details;
            this.olvAccess.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvAccess_FormatCell);
            this.olvAccess.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvAccess_FormatRow);
            // 
            // olcLastName
            // 
            this.olcLastName.AspectName = "LastName";
            this.olcLastName.Text = "Nazwisko";
            this.olcLastName.Width = 140;
            // 
            // olcFirstName
            // 
            this.olcFirstName.AspectName = "FirstName";
            this.olcFirstName.Text = "Imię";
            this.olcFirstName.Width = 120;
            // 
            // olcCodeValue
            // 
            this.olcCodeValue.AspectName = "CodeValue";
            this.olcCodeValue.Text = "Kod karty";
            this.olcCodeValue.Width = 110;
            // 
            // olcDisplayName
            // 
            this.olcDisplayName.AspectName = "DisplayName";
            this.olcDisplayName.Text = "Nazwa wyświetlana";
            this.olcDisplayName.Width = 200;
            // 
            // olcReaderName
            // 
            this.olcReaderName.AspectName = "ReaderName";
            this.olcReaderName.Text = "Urządzenie";
            this.olcReaderName.Width = 180;
            // 
            // olcInReader
            // 
            this.olcInReader.AspectName = "InReader";
            this.olcInReader.CheckBoxes = true;
            this.olcInReader.HeaderTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcInReader.IsEditable = false;
            this.olcInReader.Text = "Dostęp";
            this.olcInReader.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tsReaderAccess
            // 
            this.tsReaderAccess.AutoSize = false;
            this.tsReaderAccess.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsReaderAccess.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsReaderAccess.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAccessRefresh,
            this.btCodesSend});
            this.tsReaderAccess.Location = new System.Drawing.Point(3, 3);
            this.tsReaderAccess.Name = "tsReaderAccess";
            this.tsReaderAccess.Size = new System.Drawing.Size(955, 37);
            this.tsReaderAccess.TabIndex = 48;
            this.tsReaderAccess.Text = "toolStrip2";
            // 
            // btAccessRefresh
            // 
            this.btAccessRefresh.Image = global::Selteno.Properties.Resources.arrow_refresh;
            this.btAccessRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAccessRefresh.Name = "btAccessRefresh";
            this.btAccessRefresh.Size = new System.Drawing.Size(89, 34);
            this.btAccessRefresh.Text = "Odśwież";
            this.btAccessRefresh.Click += new System.EventHandler(this.btAccess_Click);
            // 
            // btCodesSend
            // 
            this.btCodesSend.Image = global::Selteno.Properties.Resources.sharepoint;
            this.btCodesSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCodesSend.Name = "btCodesSend";
            this.btCodesSend.Size = new System.Drawing.Size(158, 34);
            this.btCodesSend.Text = "Wyślij do urządzenia";
            this.btCodesSend.Click += new System.EventHandler(this.btCodesSend_Click);
            // 
            // tpPreview
            // 
            this.tpPreview.Controls.Add(this.scPreview);
            this.tpPreview.Location = new System.Drawing.Point(4, 24);
            this.tpPreview.Name = "tpPreview";
            this.tpPreview.Padding = new System.Windows.Forms.Padding(3);
            this.tpPreview.Size = new System.Drawing.Size(961, 481);
            this.tpPreview.TabIndex = 1;
            this.tpPreview.Text = "Podgląd urządzenia";
            this.tpPreview.UseVisualStyleBackColor = true;
            // 
            // scPreview
            // 
            this.scPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPreview.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scPreview.Location = new System.Drawing.Point(3, 3);
            this.scPreview.Name = "scPreview";
            // 
            // scPreview.Panel1
            // 
            this.scPreview.Panel1.Controls.Add(this.olvCodes);
            this.scPreview.Panel1.Controls.Add(this.tsPreviewCodes);
            this.scPreview.Panel1.Controls.Add(this.pnPreviewCodes);
            // 
            // scPreview.Panel2
            // 
            this.scPreview.Panel2.Controls.Add(this.tlvReaderInfo);
            this.scPreview.Panel2.Controls.Add(this.tsPreviewConfig);
            this.scPreview.Panel2.Controls.Add(this.pnPreviewConfig);
            this.scPreview.Size = new System.Drawing.Size(955, 475);
            this.scPreview.SplitterDistance = 434;
            this.scPreview.TabIndex = 50;
            // 
            // olvCodes
            // 
            this.olvCodes.AllColumns.Add(this.olcId);
            this.olvCodes.AllColumns.Add(this.olcCode);
            this.olvCodes.AllColumns.Add(this.olcUserInfo);
            this.olvCodes.CellEditUseWholeCell = false;
            this.olvCodes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcId,
            this.olcCode,
            this.olcUserInfo});
            this.olvCodes.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCodes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvCodes.FullRowSelect = true;
            this.olvCodes.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvCodes.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvCodes.Location = new System.Drawing.Point(0, 63);
            this.olvCodes.Name = "olvCodes";
            this.olvCodes.ShowGroups = false;
            this.olvCodes.Size = new System.Drawing.Size(434, 412);
            this.olvCodes.TabIndex = 54;
            this.olvCodes.UseCompatibleStateImageBehavior = false;
            this.olvCodes.View = System.Windows.Forms.View.Details;
            // 
            // olcId
            // 
            this.olcId.AspectName = "Id";
            this.olcId.Text = "Nr";
            // 
            // olcCode
            // 
            this.olcCode.AspectName = "Code";
            this.olcCode.Text = "Kod";
            this.olcCode.Width = 120;
            // 
            // olcUserInfo
            // 
            this.olcUserInfo.AspectName = "UserInfo";
            this.olcUserInfo.Text = "Użytkownik";
            this.olcUserInfo.Width = 300;
            // 
            // tsPreviewCodes
            // 
            this.tsPreviewCodes.AutoSize = false;
            this.tsPreviewCodes.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsPreviewCodes.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPreviewCodes.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btCodes,
            this.btCodesClear,
            this.btCodesImport});
            this.tsPreviewCodes.Location = new System.Drawing.Point(0, 26);
            this.tsPreviewCodes.Name = "tsPreviewCodes";
            this.tsPreviewCodes.Size = new System.Drawing.Size(434, 37);
            this.tsPreviewCodes.TabIndex = 53;
            this.tsPreviewCodes.Text = "toolStrip2";
            // 
            // btCodes
            // 
            this.btCodes.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btCodes.Image = global::Selteno.Properties.Resources.download;
            this.btCodes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCodes.Name = "btCodes";
            this.btCodes.Size = new System.Drawing.Size(91, 34);
            this.btCodes.Text = "Odczytaj";
            this.btCodes.Click += new System.EventHandler(this.btCodes_Click);
            // 
            // btCodesClear
            // 
            this.btCodesClear.Image = global::Selteno.Properties.Resources.key_delete;
            this.btCodesClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCodesClear.Name = "btCodesClear";
            this.btCodesClear.Size = new System.Drawing.Size(119, 34);
            this.btCodesClear.Text = "Wyczyść kody";
            this.btCodesClear.Click += new System.EventHandler(this.btCodesClear_Click);
            // 
            // btCodesImport
            // 
            this.btCodesImport.Image = global::Selteno.Properties.Resources.application_form_add;
            this.btCodesImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCodesImport.Name = "btCodesImport";
            this.btCodesImport.Size = new System.Drawing.Size(150, 34);
            this.btCodesImport.Text = "Dodaj kody do bazy";
            this.btCodesImport.Click += new System.EventHandler(this.btCodesImport_Click);
            // 
            // pnPreviewCodes
            // 
            this.pnPreviewCodes.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnPreviewCodes.Controls.Add(this.lbPreviewCodes);
            this.pnPreviewCodes.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPreviewCodes.Location = new System.Drawing.Point(0, 0);
            this.pnPreviewCodes.Name = "pnPreviewCodes";
            this.pnPreviewCodes.Size = new System.Drawing.Size(434, 26);
            this.pnPreviewCodes.TabIndex = 52;
            // 
            // lbPreviewCodes
            // 
            this.lbPreviewCodes.AutoSize = true;
            this.lbPreviewCodes.Location = new System.Drawing.Point(5, 5);
            this.lbPreviewCodes.Name = "lbPreviewCodes";
            this.lbPreviewCodes.Size = new System.Drawing.Size(34, 15);
            this.lbPreviewCodes.TabIndex = 0;
            this.lbPreviewCodes.Text = "Kody";
            // 
            // tlvReaderInfo
            // 
            this.tlvReaderInfo.AllColumns.Add(this.olcKey);
            this.tlvReaderInfo.AllColumns.Add(this.olcValue);
            this.tlvReaderInfo.CellEditUseWholeCell = false;
            this.tlvReaderInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcKey,
            this.olcValue});
            this.tlvReaderInfo.Cursor = System.Windows.Forms.Cursors.Default;
            this.tlvReaderInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlvReaderInfo.FullRowSelect = true;
            this.tlvReaderInfo.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.tlvReaderInfo.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.tlvReaderInfo.Location = new System.Drawing.Point(0, 63);
            this.tlvReaderInfo.Name = "tlvReaderInfo";
            this.tlvReaderInfo.ShowGroups = false;
            this.tlvReaderInfo.Size = new System.Drawing.Size(517, 412);
            this.tlvReaderInfo.TabIndex = 51;
            this.tlvReaderInfo.UseCompatibleStateImageBehavior = false;
            this.tlvReaderInfo.View = System.Windows.Forms.View.Details;
            this.tlvReaderInfo.VirtualMode = true;
            this.tlvReaderInfo.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.tlvReaderInfo_FormatRow);
            // 
            // olcKey
            // 
            this.olcKey.AspectName = "Key";
            this.olcKey.Text = "Klucz";
            this.olcKey.Width = 360;
            // 
            // olcValue
            // 
            this.olcValue.AspectName = "Value";
            this.olcValue.Text = "Wartość";
            this.olcValue.Width = 360;
            // 
            // tsPreviewConfig
            // 
            this.tsPreviewConfig.AutoSize = false;
            this.tsPreviewConfig.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsPreviewConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btReaderInfo,
            this.btEventMaskClear});
            this.tsPreviewConfig.Location = new System.Drawing.Point(0, 26);
            this.tsPreviewConfig.Name = "tsPreviewConfig";
            this.tsPreviewConfig.Size = new System.Drawing.Size(517, 37);
            this.tsPreviewConfig.TabIndex = 50;
            this.tsPreviewConfig.Text = "toolStrip1";
            // 
            // btReaderInfo
            // 
            this.btReaderInfo.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btReaderInfo.Image = global::Selteno.Properties.Resources.download;
            this.btReaderInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReaderInfo.Name = "btReaderInfo";
            this.btReaderInfo.Size = new System.Drawing.Size(91, 34);
            this.btReaderInfo.Text = "Odczytaj";
            this.btReaderInfo.Click += new System.EventHandler(this.btReaderInfo_Click);
            // 
            // btEventMaskClear
            // 
            this.btEventMaskClear.Image = global::Selteno.Properties.Resources.time_delete;
            this.btEventMaskClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEventMaskClear.Name = "btEventMaskClear";
            this.btEventMaskClear.Size = new System.Drawing.Size(168, 34);
            this.btEventMaskClear.Text = "Wyczyść maskę zdarzeń";
            this.btEventMaskClear.Click += new System.EventHandler(this.btEventMaskClear_Click);
            // 
            // pnPreviewConfig
            // 
            this.pnPreviewConfig.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnPreviewConfig.Controls.Add(this.lbPreviewConfig);
            this.pnPreviewConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPreviewConfig.Location = new System.Drawing.Point(0, 0);
            this.pnPreviewConfig.Name = "pnPreviewConfig";
            this.pnPreviewConfig.Size = new System.Drawing.Size(517, 26);
            this.pnPreviewConfig.TabIndex = 49;
            // 
            // lbPreviewConfig
            // 
            this.lbPreviewConfig.AutoSize = true;
            this.lbPreviewConfig.Location = new System.Drawing.Point(5, 5);
            this.lbPreviewConfig.Name = "lbPreviewConfig";
            this.lbPreviewConfig.Size = new System.Drawing.Size(51, 15);
            this.lbPreviewConfig.TabIndex = 0;
            this.lbPreviewConfig.Text = "Rejestry";
            // 
            // cmbComPort
            // 
            this.cmbComPort.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbComPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbComPort.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(80, 37);
            this.cmbComPort.SelectedIndexChanged += new System.EventHandler(this.cmbComPort_SelectedIndexChanged);
            // 
            // lbComPort
            // 
            this.lbComPort.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lbComPort.Name = "lbComPort";
            this.lbComPort.Size = new System.Drawing.Size(30, 34);
            this.lbComPort.Text = "Port";
            // 
            // tsTop
            // 
            this.tsTop.AutoSize = false;
            this.tsTop.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsTop.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btReaderSearch,
            this.cmbComPort,
            this.lbComPort,
            this.lbReaderTitle});
            this.tsTop.Location = new System.Drawing.Point(0, 0);
            this.tsTop.Name = "tsTop";
            this.tsTop.Size = new System.Drawing.Size(969, 37);
            this.tsTop.TabIndex = 48;
            this.tsTop.Text = "toolStrip2";
            // 
            // btReaderSearch
            // 
            this.btReaderSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btReaderSearch.Image = global::Selteno.Properties.Resources.control_repeat_blue;
            this.btReaderSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReaderSearch.Name = "btReaderSearch";
            this.btReaderSearch.Size = new System.Drawing.Size(79, 34);
            this.btReaderSearch.Text = "Znajdź";
            this.btReaderSearch.Click += new System.EventHandler(this.btReaderSearch_Click);
            // 
            // lbReaderTitle
            // 
            this.lbReaderTitle.Font = new System.Drawing.Font("Calibri", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReaderTitle.ForeColor = System.Drawing.Color.DarkSeaGreen;
            this.lbReaderTitle.Name = "lbReaderTitle";
            this.lbReaderTitle.Size = new System.Drawing.Size(145, 34);
            this.lbReaderTitle.Text = "Nowe urządzenie";
            // 
            // FormReader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(969, 546);
            this.Controls.Add(this.tcReader);
            this.Controls.Add(this.tsTop);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "FormReader";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Urządzenie";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.tcReader.ResumeLayout(false);
            this.tpConfig.ResumeLayout(false);
            this.tpConfig.PerformLayout();
            this.gbReaderSecurity.ResumeLayout(false);
            this.gbReaderSecurity.PerformLayout();
            this.gbReaderConfig.ResumeLayout(false);
            this.gbReaderConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDoorOpenMaxTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLockTriggerTime)).EndInit();
            this.tsReaderConfig.ResumeLayout(false);
            this.tsReaderConfig.PerformLayout();
            this.tpAccess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvAccess)).EndInit();
            this.tsReaderAccess.ResumeLayout(false);
            this.tsReaderAccess.PerformLayout();
            this.tpPreview.ResumeLayout(false);
            this.scPreview.Panel1.ResumeLayout(false);
            this.scPreview.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scPreview)).EndInit();
            this.scPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvCodes)).EndInit();
            this.tsPreviewCodes.ResumeLayout(false);
            this.tsPreviewCodes.PerformLayout();
            this.pnPreviewCodes.ResumeLayout(false);
            this.pnPreviewCodes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlvReaderInfo)).EndInit();
            this.tsPreviewConfig.ResumeLayout(false);
            this.tsPreviewConfig.PerformLayout();
            this.pnPreviewConfig.ResumeLayout(false);
            this.pnPreviewConfig.PerformLayout();
            this.tsTop.ResumeLayout(false);
            this.tsTop.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tpAccess;
        private System.Windows.Forms.TabPage tpPreview;
        private System.Windows.Forms.Label lbProcessorID;
        private System.Windows.Forms.Label lbReaderName;
        private System.Windows.Forms.TextBox tbReaderName;
        private System.Windows.Forms.Label lbLockTriggerMode;
        private System.Windows.Forms.ComboBox cmbLockTriggerMode;
        private System.Windows.Forms.Label lbReaderLocalization;
        private System.Windows.Forms.ComboBox cmbReaderLocalization;
        private System.Windows.Forms.Label lbLockControlMode;
        private System.Windows.Forms.ComboBox cmbLockControlMode;
        private System.Windows.Forms.Label lbLockTriggerTime;
        private System.Windows.Forms.Label lbDoorOpenMaxTime;
        private System.Windows.Forms.NumericUpDown nudLockTriggerTime;
        private System.Windows.Forms.NumericUpDown nudDoorOpenMaxTime;
        private System.Windows.Forms.TextBox tbMasterCard1;
        private System.Windows.Forms.Label lbMasterCard1;
        private System.Windows.Forms.TextBox tbMasterCard2;
        private System.Windows.Forms.Label lbMasterCard2;
        private System.Windows.Forms.TextBox tbSpecialCard;
        private System.Windows.Forms.Label lbSpecialCard;
        private System.Windows.Forms.Label lbBuzzerControlMode;
        private System.Windows.Forms.ComboBox cmbBuzzerControlMode;
        private System.Windows.Forms.Label lbBuzzerAlarmMode;
        private System.Windows.Forms.ComboBox cmbBuzzerAlarmMode;
        private System.Windows.Forms.ToolStripButton btLockTrigger;
        private System.Windows.Forms.ToolStripButton btRestoreDefaults;
        private System.Windows.Forms.ToolStripButton btConfigSend;
        private System.Windows.Forms.ToolStripButton btSave;
        private System.Windows.Forms.ToolStrip tsReaderConfig;
        private System.Windows.Forms.TabPage tpConfig;
        private System.Windows.Forms.TabControl tcReader;
        private System.Windows.Forms.ToolStrip tsReaderAccess;
        private BrightIdeasSoftware.ObjectListView olvAccess;
        private BrightIdeasSoftware.OLVColumn olcLastName;
        private BrightIdeasSoftware.OLVColumn olcFirstName;
        private BrightIdeasSoftware.OLVColumn olcCodeValue;
        private BrightIdeasSoftware.OLVColumn olcDisplayName;
        private BrightIdeasSoftware.OLVColumn olcReaderName;
        private BrightIdeasSoftware.OLVColumn olcInReader;
        private System.Windows.Forms.ToolStripButton btAccessRefresh;
        private System.Windows.Forms.GroupBox gbReaderConfig;
        private System.Windows.Forms.ToolStripButton btCodesSend;
        private System.Windows.Forms.GroupBox gbReaderSecurity;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.Button btPasswordClear;
        private System.Windows.Forms.Button btPasswordSet;
        private System.Windows.Forms.Button btPasswordDefault;
        private System.Windows.Forms.ToolStrip tsTop;
        private System.Windows.Forms.ToolStripLabel lbComPort;
        private System.Windows.Forms.ToolStripComboBox cmbComPort;
        private System.Windows.Forms.ToolStripButton btReaderSearch;
        private System.Windows.Forms.TextBox tbProcessorID;
        private System.Windows.Forms.ToolStripButton btReadFromReader;
        private System.Windows.Forms.Button btMasterCard1;
        private System.Windows.Forms.Button btMasterCard2;
        private System.Windows.Forms.Button btSpecialCard;
        private System.Windows.Forms.SplitContainer scPreview;
        private System.Windows.Forms.ToolStrip tsPreviewConfig;
        private System.Windows.Forms.Panel pnPreviewConfig;
        private System.Windows.Forms.Label lbPreviewConfig;
        private System.Windows.Forms.ToolStripButton btEventMaskClear;
        private System.Windows.Forms.ToolStripButton btReaderInfo;
        private BrightIdeasSoftware.OLVColumn olcValue;
        private BrightIdeasSoftware.OLVColumn olcKey;
        private BrightIdeasSoftware.TreeListView tlvReaderInfo;
        private System.Windows.Forms.Panel pnPreviewCodes;
        private System.Windows.Forms.Label lbPreviewCodes;
        private System.Windows.Forms.ToolStripButton btCodesClear;
        private System.Windows.Forms.ToolStripButton btCodes;
        private System.Windows.Forms.ToolStrip tsPreviewCodes;
        private BrightIdeasSoftware.OLVColumn olcUserInfo;
        private BrightIdeasSoftware.OLVColumn olcCode;
        private BrightIdeasSoftware.OLVColumn olcId;
        private BrightIdeasSoftware.ObjectListView olvCodes;
        private System.Windows.Forms.ToolStripLabel lbReaderTitle;
        private System.Windows.Forms.ToolStripButton btCodesImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}

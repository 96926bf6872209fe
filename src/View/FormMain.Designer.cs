namespace Selteno.View
{
    partial class FormMain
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsMain = new System.Windows.Forms.ToolStrip();
            this.btAbout = new System.Windows.Forms.ToolStripButton();
            this.btHelp = new System.Windows.Forms.ToolStripButton();
            this.btOptions = new System.Windows.Forms.ToolStripButton();
            this.lbTitle = new System.Windows.Forms.ToolStripLabel();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scPersonEvent = new System.Windows.Forms.SplitContainer();
            this.olvCards = new BrightIdeasSoftware.ObjectListView();
            this.olcCodeValue = new BrightIdeasSoftware.OLVColumn();
            this.olcLastName = new BrightIdeasSoftware.OLVColumn();
            this.olcFirstName = new BrightIdeasSoftware.OLVColumn();
            this.olcDisplayName = new BrightIdeasSoftware.OLVColumn();
            this.olcPersonGroupName = new BrightIdeasSoftware.OLVColumn();
            this.tsCard = new System.Windows.Forms.ToolStrip();
            this.btCardAdd = new System.Windows.Forms.ToolStripButton();
            this.btCardDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.btPersonEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.btPersonGroups = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btImportExport = new System.Windows.Forms.ToolStripDropDownButton();
            this.miImportPeople = new System.Windows.Forms.ToolStripMenuItem();
            this.miExportPeople = new System.Windows.Forms.ToolStripMenuItem();
            this.olvEvents = new BrightIdeasSoftware.ObjectListView();
            this.olcEventDateTime = new BrightIdeasSoftware.OLVColumn();
            this.olcEventCodeValue = new BrightIdeasSoftware.OLVColumn();
            this.olcEventPersonName = new BrightIdeasSoftware.OLVColumn();
            this.olcEventType = new BrightIdeasSoftware.OLVColumn();
            this.olcEventReaderName = new BrightIdeasSoftware.OLVColumn();
            this.tsEvents = new System.Windows.Forms.ToolStrip();
            this.btEventAdd = new System.Windows.Forms.ToolStripButton();
            this.btEventDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.btEventExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.lbEventPeriod = new System.Windows.Forms.ToolStripLabel();
            this.cmbEventPeriod = new System.Windows.Forms.ToolStripComboBox();
            this.lbEventPeopleCodes = new System.Windows.Forms.ToolStripLabel();
            this.cmbEventPeopleCodes = new System.Windows.Forms.ToolStripComboBox();
            this.btEventRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.btAutoRefresh = new System.Windows.Forms.ToolStripButton();
            this.pnPersonTop = new System.Windows.Forms.Panel();
            this.btReadCard = new System.Windows.Forms.Button();
            this.btPersonSearch = new System.Windows.Forms.Button();
            this.btPersonSearchClear = new System.Windows.Forms.Button();
            this.lbPeronName = new System.Windows.Forms.Label();
            this.cbShowNotInGroup = new System.Windows.Forms.CheckBox();
            this.tbPersonName = new System.Windows.Forms.TextBox();
            this.lbPersonGroup = new System.Windows.Forms.Label();
            this.lbCodeValue = new System.Windows.Forms.Label();
            this.cmbPersonGroup = new System.Windows.Forms.ComboBox();
            this.tbCodeValue = new System.Windows.Forms.TextBox();
            this.olvReaders = new BrightIdeasSoftware.ObjectListView();
            this.olcReaderName = new BrightIdeasSoftware.OLVColumn();
            this.olcIsConnected = new BrightIdeasSoftware.OLVColumn();
            this.olcComPort = new BrightIdeasSoftware.OLVColumn();
            this.tsReaderControl = new System.Windows.Forms.ToolStrip();
            this.btLockTrigger = new System.Windows.Forms.ToolStripButton();
            this.btSendAllData = new System.Windows.Forms.ToolStripButton();
            this.tsReader = new System.Windows.Forms.ToolStrip();
            this.btReaderAdd = new System.Windows.Forms.ToolStripButton();
            this.btReaderDelete = new System.Windows.Forms.ToolStripButton();
            this.pnReaderTop = new System.Windows.Forms.Panel();
            this.timConnected = new System.Windows.Forms.Timer(this.components);
            this.sfdExportPeople = new System.Windows.Forms.SaveFileDialog();
            this.tsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).BeginInit();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scPersonEvent)).BeginInit();
            this.scPersonEvent.Panel1.SuspendLayout();
            this.scPersonEvent.Panel2.SuspendLayout();
            this.scPersonEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvCards)).BeginInit();
            this.tsCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEvents)).BeginInit();
            this.tsEvents.SuspendLayout();
            this.pnPersonTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvReaders)).BeginInit();
            this.tsReaderControl.SuspendLayout();
            this.tsReader.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsMain
            // 
            this.tsMain.BackColor = System.Drawing.Color.Azure;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btAbout,
            this.btHelp,
            this.btOptions,
            this.lbTitle});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Location = new System.Drawing.Point(0, 0);
            this.tsMain.Name = "tsMain";
            this.tsMain.Size = new System.Drawing.Size(1000, 39);
            this.tsMain.TabIndex = 20;
            this.tsMain.Text = "toolStrip1";
            // 
            // btAbout
            // 
            this.btAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btAbout.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btAbout.ForeColor = System.Drawing.Color.DimGray;
            this.btAbout.Image = global::Selteno.Properties.Resources.information;
            this.btAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAbout.Name = "btAbout";
            this.btAbout.Size = new System.Drawing.Size(112, 36);
            this.btAbout.Text = "O programie";
            this.btAbout.Click += new System.EventHandler(this.btAbout_Click);
            // 
            // btHelp
            // 
            this.btHelp.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btHelp.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btHelp.ForeColor = System.Drawing.Color.DimGray;
            this.btHelp.Image = global::Selteno.Properties.Resources.education;
            this.btHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btHelp.Name = "btHelp";
            this.btHelp.Size = new System.Drawing.Size(80, 36);
            this.btHelp.Text = "Pomoc";
            this.btHelp.Click += new System.EventHandler(this.btHelp_Click);
            // 
            // btOptions
            // 
            this.btOptions.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btOptions.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btOptions.ForeColor = System.Drawing.Color.DimGray;
            this.btOptions.Image = global::Selteno.Properties.Resources.widgets;
            this.btOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btOptions.Name = "btOptions";
            this.btOptions.Size = new System.Drawing.Size(74, 36);
            this.btOptions.Text = "Opcje";
            this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Segoe UI", 18F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTitle.ForeColor = System.Drawing.Color.DarkSeaGreen;
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(157, 36);
            this.lbTitle.Text = "Corral Selteno";
            // 
            // scMain
            // 
            this.scMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.Location = new System.Drawing.Point(0, 39);
            this.scMain.Name = "scMain";
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scPersonEvent);
            this.scMain.Panel1.Controls.Add(this.pnPersonTop);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.olvReaders);
            this.scMain.Panel2.Controls.Add(this.tsReaderControl);
            this.scMain.Panel2.Controls.Add(this.tsReader);
            this.scMain.Panel2.Controls.Add(this.pnReaderTop);
            this.scMain.Size = new System.Drawing.Size(1000, 473);
            this.scMain.SplitterDistance = 677;
            this.scMain.SplitterWidth = 5;
            this.scMain.TabIndex = 21;
            // 
            // scPersonEvent
            // 
            this.scPersonEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scPersonEvent.Location = new System.Drawing.Point(0, 100);
            this.scPersonEvent.Name = "scPersonEvent";
            this.scPersonEvent.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scPersonEvent.Panel1
            // 
            this.scPersonEvent.Panel1.Controls.Add(this.olvCards);
            this.scPersonEvent.Panel1.Controls.Add(this.tsCard);
            // 
            // scPersonEvent.Panel2
            // 
            this.scPersonEvent.Panel2.Controls.Add(this.olvEvents);
            this.scPersonEvent.Panel2.Controls.Add(this.tsEvents);
            this.scPersonEvent.Size = new System.Drawing.Size(675, 371);
            this.scPersonEvent.SplitterDistance = 184;
            this.scPersonEvent.TabIndex = 21;
            // 
            // olvCards
            // 
            this.olvCards.AllColumns.Add(this.olcCodeValue);
            this.olvCards.AllColumns.Add(this.olcLastName);
            this.olvCards.AllColumns.Add(this.olcFirstName);
            this.olvCards.AllColumns.Add(this.olcDisplayName);
            this.olvCards.AllColumns.Add(this.olcPersonGroupName);
            this.olvCards.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvCards.CellEditUseWholeCell = false;
            this.olvCards.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcCodeValue,
            this.olcLastName,
            this.olcFirstName,
            this.olcDisplayName,
            this.olcPersonGroupName});
            this.olvCards.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvCards.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvCards.FullRowSelect = true;
            this.olvCards.GridLines = true;
            this.olvCards.HideSelection = false;
            this.olvCards.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvCards.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvCards.Location = new System.Drawing.Point(0, 37);
            this.olvCards.Name = "olvCards";
            this.olvCards.ShowGroups = false;
            this.olvCards.Size = new System.Drawing.Size(675, 147);
            this.olvCards.SortGroupItemsByPrimaryColumn = false;
            this.olvCards.TabIndex = 21;
            this.olvCards.UseCellFormatEvents = true;
            this.olvCards.UseCompatibleStateImageBehavior = false;
            this.olvCards.UseFilterIndicator = true;
            this.olvCards.UseFiltering = true;
            this.olvCards.View = System.Windows.Forms.View.Details;
            this.olvCards.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvCards_FormatCell);
            this.olvCards.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvCards_FormatRow);
            this.olvCards.DoubleClick += new System.EventHandler(this.olvCards_DoubleClick);
            // 
            // olcCodeValue
            // 
            this.olcCodeValue.AspectName = "CodeValue";
            this.olcCodeValue.Text = "Kod karty";
            this.olcCodeValue.Width = 110;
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
            // olcDisplayName
            // 
            this.olcDisplayName.AspectName = "DisplayName";
            this.olcDisplayName.Text = "Nazwa wyświetlana";
            this.olcDisplayName.Width = 200;
            // 
            // olcPersonGroupName
            // 
            this.olcPersonGroupName.AspectName = "PersonGroupName";
            this.olcPersonGroupName.Text = "Grupa";
            this.olcPersonGroupName.Width = 120;
            // 
            // tsCard
            // 
            this.tsCard.AutoSize = false;
            this.tsCard.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsCard.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsCard.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btCardAdd,
            this.btCardDelete,
            this.toolStripSeparator2,
            this.btPersonEdit,
            this.toolStripSeparator3,
            this.btPersonGroups,
            this.toolStripSeparator1,
            this.btImportExport});
            this.tsCard.Location = new System.Drawing.Point(0, 0);
            this.tsCard.Name = "tsCard";
            this.tsCard.Size = new System.Drawing.Size(675, 37);
            this.tsCard.TabIndex = 18;
            this.tsCard.Text = "toolStrip1";
            // 
            // btCardAdd
            // 
            this.btCardAdd.Image = global::Selteno.Properties.Resources.vcard_add;
            this.btCardAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCardAdd.Name = "btCardAdd";
            this.btCardAdd.Size = new System.Drawing.Size(99, 34);
            this.btCardAdd.Text = "Dodaj kod";
            this.btCardAdd.Click += new System.EventHandler(this.btCardAdd_Click);
            // 
            // btCardDelete
            // 
            this.btCardDelete.Image = global::Selteno.Properties.Resources.vcard_delete;
            this.btCardDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btCardDelete.Name = "btCardDelete";
            this.btCardDelete.Size = new System.Drawing.Size(94, 34);
            this.btCardDelete.Text = "Usuń kod";
            this.btCardDelete.Click += new System.EventHandler(this.btCardDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.AutoSize = false;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(30, 37);
            // 
            // btPersonEdit
            // 
            this.btPersonEdit.Image = global::Selteno.Properties.Resources.user_edit;
            this.btPersonEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPersonEdit.Name = "btPersonEdit";
            this.btPersonEdit.Size = new System.Drawing.Size(107, 34);
            this.btPersonEdit.Text = "Dane osoby";
            this.btPersonEdit.Click += new System.EventHandler(this.btPersonEdit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(30, 37);
            // 
            // btPersonGroups
            // 
            this.btPersonGroups.Image = global::Selteno.Properties.Resources.group;
            this.btPersonGroups.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPersonGroups.Name = "btPersonGroups";
            this.btPersonGroups.Size = new System.Drawing.Size(76, 34);
            this.btPersonGroups.Text = "Grupy";
            this.btPersonGroups.Click += new System.EventHandler(this.btPersonGroups_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(30, 40);
            // 
            // btImportExport
            // 
            this.btImportExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miImportPeople,
            this.miExportPeople});
            this.btImportExport.Image = global::Selteno.Properties.Resources.file_save_as;
            this.btImportExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btImportExport.Name = "btImportExport";
            this.btImportExport.Size = new System.Drawing.Size(141, 34);
            this.btImportExport.Text = "Import / Eksport";
            // 
            // miImportPeople
            // 
            this.miImportPeople.Name = "miImportPeople";
            this.miImportPeople.Size = new System.Drawing.Size(155, 22);
            this.miImportPeople.Text = "Importuj kody";
            this.miImportPeople.Click += new System.EventHandler(this.miImportPeople_Click);
            // 
            // miExportPeople
            // 
            this.miExportPeople.Name = "miExportPeople";
            this.miExportPeople.Size = new System.Drawing.Size(155, 22);
            this.miExportPeople.Text = "Eksportuj kody";
            this.miExportPeople.Click += new System.EventHandler(this.miExportPeople_Click);
            // 
            // olvEvents
            // 
            this.olvEvents.AllColumns.Add(this.olcEventDateTime);
            this.olvEvents.AllColumns.Add(this.olcEventCodeValue);
            this.olvEvents.AllColumns.Add(this.olcEventPersonName);
            this.olvEvents.AllColumns.Add(this.olcEventType);
            this.olvEvents.AllColumns.Add(this.olcEventReaderName);
            this.olvEvents.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvEvents.CellEditUseWholeCell = false;
            this.olvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcEventDateTime,
            this.olcEventCodeValue,
            this.olcEventPersonName,
            this.olcEventType,
            this.olcEventReaderName});
            this.olvEvents.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvEvents.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvEvents.FullRowSelect = true;
            this.olvEvents.GridLines = true;
            this.olvEvents.HideSelection = false;
            this.olvEvents.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvEvents.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvEvents.Location = new System.Drawing.Point(0, 37);
            this.olvEvents.Name = "olvEvents";
            this.olvEvents.ShowGroups = false;
            this.olvEvents.Size = new System.Drawing.Size(675, 146);
            this.olvEvents.SortGroupItemsByPrimaryColumn = false;
            this.olvEvents.TabIndex = 26;
            this.olvEvents.UseCellFormatEvents = true;
            this.olvEvents.UseCompatibleStateImageBehavior = false;
            this.olvEvents.UseFilterIndicator = true;
            this.olvEvents.UseFiltering = true;
            this.olvEvents.View = System.Windows.Forms.View.Details;
            this.olvEvents.DoubleClick += new System.EventHandler(this.olvEvents_DoubleClick);
            // 
            // olcEventDateTime
            // 
            this.olcEventDateTime.AspectName = "EventDateTime";
            this.olcEventDateTime.AspectToStringFormat = "{0:yyyy-MM-dd  HH:mm:ss}";
            this.olcEventDateTime.Text = "Data";
            this.olcEventDateTime.Width = 180;
            // 
            // olcEventCodeValue
            // 
            this.olcEventCodeValue.AspectName = "CodeValue";
            this.olcEventCodeValue.Text = "Kod";
            this.olcEventCodeValue.Width = 120;
            // 
            // olcEventPersonName
            // 
            this.olcEventPersonName.AspectName = "PersonName";
            this.olcEventPersonName.Text = "Osoba";
            this.olcEventPersonName.Width = 180;
            // 
            // olcEventType
            // 
            this.olcEventType.AspectName = "EventTypeName";
            this.olcEventType.Text = "Rodzaj";
            this.olcEventType.Width = 120;
            // 
            // olcEventReaderName
            // 
            this.olcEventReaderName.AspectName = "ReaderName";
            this.olcEventReaderName.Text = "Urządzenie";
            this.olcEventReaderName.Width = 180;
            // 
            // tsEvents
            // 
            this.tsEvents.AutoSize = false;
            this.tsEvents.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsEvents.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsEvents.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btEventAdd,
            this.btEventDelete,
            this.toolStripSeparator5,
            this.btEventExport,
            this.toolStripSeparator6,
            this.lbEventPeriod,
            this.cmbEventPeriod,
            this.lbEventPeopleCodes,
            this.cmbEventPeopleCodes,
            this.btEventRefresh,
            this.toolStripSeparator4,
            this.btAutoRefresh});
            this.tsEvents.Location = new System.Drawing.Point(0, 0);
            this.tsEvents.Name = "tsEvents";
            this.tsEvents.Size = new System.Drawing.Size(675, 37);
            this.tsEvents.TabIndex = 25;
            this.tsEvents.Text = "toolStrip2";
            // 
            // btEventAdd
            // 
            this.btEventAdd.Image = global::Selteno.Properties.Resources.time_add;
            this.btEventAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEventAdd.Name = "btEventAdd";
            this.btEventAdd.Size = new System.Drawing.Size(131, 34);
            this.btEventAdd.Text = "Dodaj zdarzenie";
            this.btEventAdd.Click += new System.EventHandler(this.btEventAdd_Click);
            // 
            // btEventDelete
            // 
            this.btEventDelete.Image = global::Selteno.Properties.Resources.time_delete;
            this.btEventDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEventDelete.Name = "btEventDelete";
            this.btEventDelete.Size = new System.Drawing.Size(126, 34);
            this.btEventDelete.Text = "Usuń zdarzenie";
            this.btEventDelete.Click += new System.EventHandler(this.btEventDelete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(30, 37);
            // 
            // btEventExport
            // 
            this.btEventExport.Image = global::Selteno.Properties.Resources.file_save_as;
            this.btEventExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEventExport.Name = "btEventExport";
            this.btEventExport.Size = new System.Drawing.Size(84, 34);
            this.btEventExport.Text = "Eksport";
            this.btEventExport.Click += new System.EventHandler(this.btEventExport_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.AutoSize = false;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(30, 37);
            // 
            // lbEventPeriod
            // 
            this.lbEventPeriod.Name = "lbEventPeriod";
            this.lbEventPeriod.Size = new System.Drawing.Size(42, 34);
            this.lbEventPeriod.Text = "Okres:";
            // 
            // cmbEventPeriod
            // 
            this.cmbEventPeriod.AutoSize = false;
            this.cmbEventPeriod.BackColor = System.Drawing.SystemColors.Info;
            this.cmbEventPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventPeriod.Font = new System.Drawing.Font("Calibri", 9.75F);
            this.cmbEventPeriod.Name = "cmbEventPeriod";
            this.cmbEventPeriod.Size = new System.Drawing.Size(160, 23);
            // 
            // lbEventPeopleCodes
            // 
            this.lbEventPeopleCodes.Name = "lbEventPeopleCodes";
            this.lbEventPeopleCodes.Size = new System.Drawing.Size(82, 15);
            this.lbEventPeopleCodes.Text = "Osoby / kody:";
            // 
            // cmbEventPeopleCodes
            // 
            this.cmbEventPeopleCodes.AutoSize = false;
            this.cmbEventPeopleCodes.BackColor = System.Drawing.SystemColors.Info;
            this.cmbEventPeopleCodes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventPeopleCodes.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbEventPeopleCodes.Name = "cmbEventPeopleCodes";
            this.cmbEventPeopleCodes.Size = new System.Drawing.Size(140, 23);
            // 
            // btEventRefresh
            // 
            this.btEventRefresh.Image = global::Selteno.Properties.Resources.arrow_refresh;
            this.btEventRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btEventRefresh.Name = "btEventRefresh";
            this.btEventRefresh.Size = new System.Drawing.Size(89, 36);
            this.btEventRefresh.Text = "Odśwież";
            this.btEventRefresh.Click += new System.EventHandler(this.btEventRefresh_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(30, 37);
            // 
            // btAutoRefresh
            // 
            this.btAutoRefresh.CheckOnClick = true;
            this.btAutoRefresh.Image = global::Selteno.Properties.Resources.check_box_uncheck;
            this.btAutoRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btAutoRefresh.Name = "btAutoRefresh";
            this.btAutoRefresh.Size = new System.Drawing.Size(118, 36);
            this.btAutoRefresh.Text = "Odczyt online";
            this.btAutoRefresh.Click += new System.EventHandler(this.btAutoRefresh_Click);
            // 
            // pnPersonTop
            // 
            this.pnPersonTop.Controls.Add(this.btReadCard);
            this.pnPersonTop.Controls.Add(this.btPersonSearch);
            this.pnPersonTop.Controls.Add(this.btPersonSearchClear);
            this.pnPersonTop.Controls.Add(this.lbPeronName);
            this.pnPersonTop.Controls.Add(this.cbShowNotInGroup);
            this.pnPersonTop.Controls.Add(this.tbPersonName);
            this.pnPersonTop.Controls.Add(this.lbPersonGroup);
            this.pnPersonTop.Controls.Add(this.lbCodeValue);
            this.pnPersonTop.Controls.Add(this.cmbPersonGroup);
            this.pnPersonTop.Controls.Add(this.tbCodeValue);
            this.pnPersonTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnPersonTop.Location = new System.Drawing.Point(0, 0);
            this.pnPersonTop.Name = "pnPersonTop";
            this.pnPersonTop.Size = new System.Drawing.Size(675, 100);
            this.pnPersonTop.TabIndex = 16;
            // 
            // btReadCard
            // 
            this.btReadCard.Image = global::Selteno.Properties.Resources.vcard;
            this.btReadCard.Location = new System.Drawing.Point(224, 52);
            this.btReadCard.Name = "btReadCard";
            this.btReadCard.Size = new System.Drawing.Size(32, 32);
            this.btReadCard.TabIndex = 2;
            this.btReadCard.UseVisualStyleBackColor = true;
            this.btReadCard.Click += new System.EventHandler(this.btReadCard_Click);
            // 
            // btPersonSearch
            // 
            this.btPersonSearch.BackColor = System.Drawing.SystemColors.Highlight;
            this.btPersonSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPersonSearch.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btPersonSearch.ForeColor = System.Drawing.Color.White;
            this.btPersonSearch.Image = global::Selteno.Properties.Resources.search_accounts;
            this.btPersonSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btPersonSearch.Location = new System.Drawing.Point(300, 11);
            this.btPersonSearch.Name = "btPersonSearch";
            this.btPersonSearch.Size = new System.Drawing.Size(93, 38);
            this.btPersonSearch.TabIndex = 3;
            this.btPersonSearch.Text = "Szukaj";
            this.btPersonSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btPersonSearch.UseVisualStyleBackColor = false;
            this.btPersonSearch.Click += new System.EventHandler(this.btPersonSearch_Click);
            // 
            // btPersonSearchClear
            // 
            this.btPersonSearchClear.BackColor = System.Drawing.SystemColors.Control;
            this.btPersonSearchClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btPersonSearchClear.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btPersonSearchClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btPersonSearchClear.Location = new System.Drawing.Point(300, 56);
            this.btPersonSearchClear.Name = "btPersonSearchClear";
            this.btPersonSearchClear.Size = new System.Drawing.Size(93, 35);
            this.btPersonSearchClear.TabIndex = 4;
            this.btPersonSearchClear.Text = "Wyczyść";
            this.btPersonSearchClear.UseVisualStyleBackColor = false;
            this.btPersonSearchClear.Click += new System.EventHandler(this.btPersonSearchClear_Click);
            // 
            // lbPeronName
            // 
            this.lbPeronName.AutoSize = true;
            this.lbPeronName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPeronName.Location = new System.Drawing.Point(12, 20);
            this.lbPeronName.Name = "lbPeronName";
            this.lbPeronName.Size = new System.Drawing.Size(43, 15);
            this.lbPeronName.TabIndex = 9;
            this.lbPeronName.Text = "Osoba";
            // 
            // cbShowNotInGroup
            // 
            this.cbShowNotInGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbShowNotInGroup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbShowNotInGroup.Location = new System.Drawing.Point(469, 46);
            this.cbShowNotInGroup.Name = "cbShowNotInGroup";
            this.cbShowNotInGroup.Size = new System.Drawing.Size(195, 27);
            this.cbShowNotInGroup.TabIndex = 6;
            this.cbShowNotInGroup.Text = "Wyświetl spoza grupy";
            this.cbShowNotInGroup.UseVisualStyleBackColor = true;
            this.cbShowNotInGroup.CheckedChanged += new System.EventHandler(this.cbShowNotInGroup_CheckedChanged);
            // 
            // tbPersonName
            // 
            this.tbPersonName.BackColor = System.Drawing.SystemColors.Window;
            this.tbPersonName.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbPersonName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbPersonName.Location = new System.Drawing.Point(94, 17);
            this.tbPersonName.MaxLength = 30;
            this.tbPersonName.Name = "tbPersonName";
            this.tbPersonName.Size = new System.Drawing.Size(196, 23);
            this.tbPersonName.TabIndex = 0;
            // 
            // lbPersonGroup
            // 
            this.lbPersonGroup.AutoSize = true;
            this.lbPersonGroup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPersonGroup.Location = new System.Drawing.Point(407, 21);
            this.lbPersonGroup.Name = "lbPersonGroup";
            this.lbPersonGroup.Size = new System.Drawing.Size(41, 15);
            this.lbPersonGroup.TabIndex = 15;
            this.lbPersonGroup.Text = "Grupa";
            // 
            // lbCodeValue
            // 
            this.lbCodeValue.AutoSize = true;
            this.lbCodeValue.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbCodeValue.Location = new System.Drawing.Point(12, 59);
            this.lbCodeValue.Name = "lbCodeValue";
            this.lbCodeValue.Size = new System.Drawing.Size(59, 15);
            this.lbCodeValue.TabIndex = 11;
            this.lbCodeValue.Text = "Kod karty";
            // 
            // cmbPersonGroup
            // 
            this.cmbPersonGroup.DisplayMember = "PersonGroupName";
            this.cmbPersonGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPersonGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPersonGroup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbPersonGroup.FormattingEnabled = true;
            this.cmbPersonGroup.Location = new System.Drawing.Point(469, 17);
            this.cmbPersonGroup.Name = "cmbPersonGroup";
            this.cmbPersonGroup.Size = new System.Drawing.Size(195, 23);
            this.cmbPersonGroup.TabIndex = 5;
            this.cmbPersonGroup.ValueMember = "PersonGroupID";
            this.cmbPersonGroup.SelectedIndexChanged += new System.EventHandler(this.cmbPersonGroup_SelectedIndexChanged);
            // 
            // tbCodeValue
            // 
            this.tbCodeValue.BackColor = System.Drawing.SystemColors.Window;
            this.tbCodeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCodeValue.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCodeValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCodeValue.Location = new System.Drawing.Point(94, 56);
            this.tbCodeValue.MaxLength = 10;
            this.tbCodeValue.Name = "tbCodeValue";
            this.tbCodeValue.Size = new System.Drawing.Size(124, 23);
            this.tbCodeValue.TabIndex = 1;
            this.tbCodeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCodeValue_KeyPress);
            // 
            // olvReaders
            // 
            this.olvReaders.AllColumns.Add(this.olcReaderName);
            this.olvReaders.AllColumns.Add(this.olcIsConnected);
            this.olvReaders.AllColumns.Add(this.olcComPort);
            this.olvReaders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvReaders.CellEditUseWholeCell = false;
            this.olvReaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcReaderName,
            this.olcIsConnected,
            this.olcComPort});
            this.olvReaders.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvReaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvReaders.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvReaders.FullRowSelect = true;
            this.olvReaders.HideSelection = false;
            this.olvReaders.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvReaders.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvReaders.Location = new System.Drawing.Point(0, 137);
            this.olvReaders.MultiSelect = false;
            this.olvReaders.Name = "olvReaders";
            this.olvReaders.ShowGroups = false;
            this.olvReaders.Size = new System.Drawing.Size(316, 295);
            this.olvReaders.SortGroupItemsByPrimaryColumn = false;
            this.olvReaders.TabIndex = 26;
            this.olvReaders.TintSortColumn = true;
            this.olvReaders.UseCellFormatEvents = true;
            this.olvReaders.UseCompatibleStateImageBehavior = false;
            this.olvReaders.UseFilterIndicator = true;
            this.olvReaders.UseFiltering = true;
            this.olvReaders.View = System.Windows.Forms.View.Details;
            this.olvReaders.DoubleClick += new System.EventHandler(this.olvReaders_DoubleClick);
            // 
            // olcReaderName
            // 
            this.olcReaderName.AspectName = "ReaderName";
            this.olcReaderName.Text = "Urządzenie";
            this.olcReaderName.Width = 160;
            // 
            // olcIsConnected
            // 
            this.olcIsConnected.AspectName = "";
            this.olcIsConnected.CheckBoxes = true;
            this.olcIsConnected.Text = "Podłączone";
            this.olcIsConnected.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcIsConnected.Width = 80;
            // 
            // olcComPort
            // 
            this.olcComPort.AspectName = "ComPort";
            this.olcComPort.Text = "Port";
            this.olcComPort.Width = 80;
            // 
            // tsReaderControl
            // 
            this.tsReaderControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsReaderControl.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsReaderControl.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsReaderControl.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btLockTrigger,
            this.btSendAllData});
            this.tsReaderControl.Location = new System.Drawing.Point(0, 432);
            this.tsReaderControl.Name = "tsReaderControl";
            this.tsReaderControl.Size = new System.Drawing.Size(316, 39);
            this.tsReaderControl.TabIndex = 25;
            this.tsReaderControl.Text = "toolStrip1";
            // 
            // btLockTrigger
            // 
            this.btLockTrigger.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btLockTrigger.Image = global::Selteno.Properties.Resources.lock_open;
            this.btLockTrigger.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btLockTrigger.Name = "btLockTrigger";
            this.btLockTrigger.Size = new System.Drawing.Size(82, 36);
            this.btLockTrigger.Text = "Otwórz";
            this.btLockTrigger.Click += new System.EventHandler(this.btLockTrigger_Click);
            // 
            // btSendAllData
            // 
            this.btSendAllData.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btSendAllData.Image = global::Selteno.Properties.Resources.sharepoint;
            this.btSendAllData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btSendAllData.Name = "btSendAllData";
            this.btSendAllData.Size = new System.Drawing.Size(84, 36);
            this.btSendAllData.Text = "Prześlij";
            this.btSendAllData.Click += new System.EventHandler(this.btSendToReader_Click);
            // 
            // tsReader
            // 
            this.tsReader.AutoSize = false;
            this.tsReader.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsReader.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsReader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btReaderAdd,
            this.btReaderDelete});
            this.tsReader.Location = new System.Drawing.Point(0, 100);
            this.tsReader.Name = "tsReader";
            this.tsReader.Size = new System.Drawing.Size(316, 37);
            this.tsReader.TabIndex = 24;
            this.tsReader.Text = "toolStrip2";
            // 
            // btReaderAdd
            // 
            this.btReaderAdd.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btReaderAdd.Image = global::Selteno.Properties.Resources.plus_circle_frame;
            this.btReaderAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReaderAdd.Name = "btReaderAdd";
            this.btReaderAdd.Size = new System.Drawing.Size(76, 34);
            this.btReaderAdd.Text = "Dodaj";
            this.btReaderAdd.Click += new System.EventHandler(this.btReaderAdd_Click);
            // 
            // btReaderDelete
            // 
            this.btReaderDelete.Image = global::Selteno.Properties.Resources.delete;
            this.btReaderDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btReaderDelete.Name = "btReaderDelete";
            this.btReaderDelete.Size = new System.Drawing.Size(71, 34);
            this.btReaderDelete.Text = "Usuń";
            this.btReaderDelete.Click += new System.EventHandler(this.btReaderDelete_Click);
            // 
            // pnReaderTop
            // 
            this.pnReaderTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnReaderTop.Location = new System.Drawing.Point(0, 0);
            this.pnReaderTop.Name = "pnReaderTop";
            this.pnReaderTop.Size = new System.Drawing.Size(316, 100);
            this.pnReaderTop.TabIndex = 21;
            // 
            // timConnected
            // 
            this.timConnected.Interval = 1000;
            this.timConnected.Tick += new System.EventHandler(this.timConnected_Tick);
            // 
            // sfdExportPeople
            // 
            this.sfdExportPeople.Filter = "Pliki csv|*.csv";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 512);
            this.Controls.Add(this.scMain);
            this.Controls.Add(this.tsMain);
            this.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Corral Selteno";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scMain)).EndInit();
            this.scMain.ResumeLayout(false);
            this.scPersonEvent.Panel1.ResumeLayout(false);
            this.scPersonEvent.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scPersonEvent)).EndInit();
            this.scPersonEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.olvCards)).EndInit();
            this.tsCard.ResumeLayout(false);
            this.tsCard.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvEvents)).EndInit();
            this.tsEvents.ResumeLayout(false);
            this.tsEvents.PerformLayout();
            this.pnPersonTop.ResumeLayout(false);
            this.pnPersonTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvReaders)).EndInit();
            this.tsReaderControl.ResumeLayout(false);
            this.tsReaderControl.PerformLayout();
            this.tsReader.ResumeLayout(false);
            this.tsReader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip tsMain;
        private System.Windows.Forms.ToolStripButton btAbout;
        private System.Windows.Forms.ToolStripButton btHelp;
        private System.Windows.Forms.ToolStripButton btOptions;
        private System.Windows.Forms.ToolStripLabel lbTitle;
        private System.Windows.Forms.Panel pnReaderTop;
        private System.Windows.Forms.ToolStripButton btReaderDelete;
        private System.Windows.Forms.ToolStripButton btReaderAdd;
        private System.Windows.Forms.ToolStrip tsReader;
        private System.Windows.Forms.TextBox tbCodeValue;
        private System.Windows.Forms.ComboBox cmbPersonGroup;
        private System.Windows.Forms.Label lbCodeValue;
        private System.Windows.Forms.Label lbPersonGroup;
        private System.Windows.Forms.TextBox tbPersonName;
        private System.Windows.Forms.CheckBox cbShowNotInGroup;
        private System.Windows.Forms.Label lbPeronName;
        private System.Windows.Forms.Button btPersonSearchClear;
        private System.Windows.Forms.Button btPersonSearch;
        private System.Windows.Forms.Panel pnPersonTop;
        private System.Windows.Forms.SplitContainer scMain;
        private System.Windows.Forms.ToolStrip tsReaderControl;
        private BrightIdeasSoftware.OLVColumn olcReaderName;
        private BrightIdeasSoftware.ObjectListView olvReaders;
        private System.Windows.Forms.ToolStripButton btLockTrigger;
        private System.Windows.Forms.ToolStripButton btSendAllData;
        private BrightIdeasSoftware.OLVColumn olcIsConnected;
        private System.Windows.Forms.Timer timConnected;
        private BrightIdeasSoftware.OLVColumn olcComPort;
        private System.Windows.Forms.Button btReadCard;
        private System.Windows.Forms.SplitContainer scPersonEvent;
        private BrightIdeasSoftware.ObjectListView olvCards;
        private BrightIdeasSoftware.OLVColumn olcCodeValue;
        private BrightIdeasSoftware.OLVColumn olcLastName;
        private BrightIdeasSoftware.OLVColumn olcFirstName;
        private BrightIdeasSoftware.OLVColumn olcDisplayName;
        private BrightIdeasSoftware.OLVColumn olcPersonGroupName;
        private System.Windows.Forms.ToolStrip tsCard;
        private System.Windows.Forms.ToolStripButton btCardAdd;
        private System.Windows.Forms.ToolStripButton btCardDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btPersonEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btPersonGroups;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStrip tsEvents;
        private System.Windows.Forms.ToolStripButton btEventRefresh;
        private BrightIdeasSoftware.ObjectListView olvEvents;
        private BrightIdeasSoftware.OLVColumn olcEventDateTime;
        private BrightIdeasSoftware.OLVColumn olcEventCodeValue;
        private BrightIdeasSoftware.OLVColumn olcEventPersonName;
        private BrightIdeasSoftware.OLVColumn olcEventType;
        private BrightIdeasSoftware.OLVColumn olcEventReaderName;
        private System.Windows.Forms.ToolStripLabel lbEventPeriod;
        private System.Windows.Forms.ToolStripComboBox cmbEventPeriod;
        private System.Windows.Forms.ToolStripLabel lbEventPeopleCodes;
        private System.Windows.Forms.ToolStripComboBox cmbEventPeopleCodes;
        private System.Windows.Forms.ToolStripDropDownButton btImportExport;
        private System.Windows.Forms.ToolStripMenuItem miImportPeople;
        private System.Windows.Forms.ToolStripMenuItem miExportPeople;
        private System.Windows.Forms.SaveFileDialog sfdExportPeople;
        private System.Windows.Forms.ToolStripButton btEventAdd;
        private System.Windows.Forms.ToolStripButton btEventDelete;
        private System.Windows.Forms.ToolStripButton btEventExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton btAutoRefresh;
    }
}

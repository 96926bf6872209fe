namespace Selteno.View
{
    partial class FormImport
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
            this.tsImport = new System.Windows.Forms.ToolStrip();
            this.lbImportFile = new System.Windows.Forms.ToolStripLabel();
            this.tbImportFile = new System.Windows.Forms.ToolStripTextBox();
            this.btImportFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btImport = new System.Windows.Forms.ToolStripButton();
            this.ofdImportFile = new System.Windows.Forms.OpenFileDialog();
            this.olvImport = new BrightIdeasSoftware.ObjectListView();
            this.olcCodeValue = new BrightIdeasSoftware.OLVColumn();
            this.olcLastName = new BrightIdeasSoftware.OLVColumn();
            this.olcFirstName = new BrightIdeasSoftware.OLVColumn();
            this.olcDisplayName = new BrightIdeasSoftware.OLVColumn();
            this.olcExists = new BrightIdeasSoftware.OLVColumn();
            this.olcExistedPersonName = new BrightIdeasSoftware.OLVColumn();
            this.olcIndex = new BrightIdeasSoftware.OLVColumn();
            this.tsImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvImport)).BeginInit();
            this.SuspendLayout();
            // 
            // tsImport
            // 
            this.tsImport.AutoSize = false;
            this.tsImport.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tsImport.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbImportFile,
            this.tbImportFile,
            this.btImportFile,
            this.toolStripSeparator1,
            this.btImport});
            this.tsImport.Location = new System.Drawing.Point(0, 0);
            this.tsImport.Name = "tsImport";
            this.tsImport.Size = new System.Drawing.Size(941, 44);
            this.tsImport.TabIndex = 0;
            this.tsImport.Text = "toolStrip1";
            // 
            // lbImportFile
            // 
            this.lbImportFile.Name = "lbImportFile";
            this.lbImportFile.Size = new System.Drawing.Size(31, 41);
            this.lbImportFile.Text = "Plik:";
            // 
            // tbImportFile
            // 
            this.tbImportFile.AutoSize = false;
            this.tbImportFile.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbImportFile.Name = "tbImportFile";
            this.tbImportFile.ReadOnly = true;
            this.tbImportFile.Size = new System.Drawing.Size(500, 51);
            // 
            // btImportFile
            // 
            this.btImportFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btImportFile.Image = global::Selteno.Properties.Resources.text_imports;
            this.btImportFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btImportFile.Name = "btImportFile";
            this.btImportFile.Size = new System.Drawing.Size(36, 41);
            this.btImportFile.Text = "Otwórz plik";
            this.btImportFile.Click += new System.EventHandler(this.btImportFile_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(30, 44);
            // 
            // btImport
            // 
            this.btImport.Image = global::Selteno.Properties.Resources.control_play_blue;
            this.btImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btImport.Name = "btImport";
            this.btImport.Size = new System.Drawing.Size(91, 41);
            this.btImport.Text = "Importuj";
            this.btImport.Click += new System.EventHandler(this.btImport_Click);
            // 
            // ofdImportFile
            // 
            this.ofdImportFile.FileName = "openFileDialog1";
            this.ofdImportFile.Filter = "Pliki csv|*.csv";
            // 
            // olvImport
            // 
            this.olvImport.AllColumns.Add(this.olcIndex);
            this.olvImport.AllColumns.Add(this.olcCodeValue);
            this.olvImport.AllColumns.Add(this.olcLastName);
            this.olvImport.AllColumns.Add(this.olcFirstName);
            this.olvImport.AllColumns.Add(this.olcDisplayName);
            this.olvImport.AllColumns.Add(this.olcExists);
            this.olvImport.AllColumns.Add(this.olcExistedPersonName);
            this.olvImport.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.olvImport.CellEditUseWholeCell = false;
            this.olvImport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcIndex,
            this.olcCodeValue,
            this.olcLastName,
            this.olcFirstName,
            this.olcDisplayName,
            this.olcExists,
            this.olcExistedPersonName});
            this.olvImport.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvImport.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvImport.FullRowSelect = true;
            this.olvImport.GridLines = true;
            this.olvImport.HideSelection = false;
            this.olvImport.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvImport.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvImport.Location = new System.Drawing.Point(0, 44);
            this.olvImport.Name = "olvImport";
            this.olvImport.ShowGroups = false;
            this.olvImport.Size = new System.Drawing.Size(941, 525);
            this.olvImport.SortGroupItemsByPrimaryColumn = false;
            this.olvImport.TabIndex = 22;
            this.olvImport.UseCellFormatEvents = true;
            this.olvImport.UseCompatibleStateImageBehavior = false;
            this.olvImport.UseFilterIndicator = true;
            this.olvImport.UseFiltering = true;
            this.olvImport.View = System.Windows.Forms.View.Details;
            // 
            // olcCodeValue
            // 
            this.olcCodeValue.AspectName = "CodeValue";
            this.olcCodeValue.Text = "Kod karty";
            this.olcCodeValue.Width = 100;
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
            // olcExists
            // 
            this.olcExists.Text = "Istnieje w bazie";
            this.olcExists.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.olcExists.Width = 100;
            // 
            // olcExistedPersonName
            // 
            this.olcExistedPersonName.AspectName = "ExistedPersonName";
            this.olcExistedPersonName.Text = "Osoba";
            this.olcExistedPersonName.Width = 200;
            // 
            // olcIndex
            // 
            this.olcIndex.IsTileViewColumn = true;
            this.olcIndex.Text = "Nr";
            // 
            // FormImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 569);
            this.Controls.Add(this.olvImport);
            this.Controls.Add(this.tsImport);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import danych";
            this.tsImport.ResumeLayout(false);
            this.tsImport.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvImport)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStrip tsImport;
        private System.Windows.Forms.ToolStripLabel lbImportFile;
        private System.Windows.Forms.ToolStripTextBox tbImportFile;
        private System.Windows.Forms.ToolStripButton btImportFile;
        private System.Windows.Forms.OpenFileDialog ofdImportFile;
        private System.Windows.Forms.ToolStripButton btImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private BrightIdeasSoftware.ObjectListView olvImport;
        private BrightIdeasSoftware.OLVColumn olcCodeValue;
        private BrightIdeasSoftware.OLVColumn olcLastName;
        private BrightIdeasSoftware.OLVColumn olcFirstName;
        private BrightIdeasSoftware.OLVColumn olcDisplayName;
        private BrightIdeasSoftware.OLVColumn olcExists;
        private BrightIdeasSoftware.OLVColumn olcExistedPersonName;
        private BrightIdeasSoftware.OLVColumn olcIndex;
    }
}

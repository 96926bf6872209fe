namespace Selteno.View
{
    partial class FormPersonGroup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btPersonGroupAdd = new System.Windows.Forms.ToolStripButton();
            this.btPersonGroupDelete = new System.Windows.Forms.ToolStripButton();
            this.btBulkPersonAssign = new System.Windows.Forms.ToolStripDropDownButton();
            this.miAddToGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveFromGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.btBulkGroupAccess = new System.Windows.Forms.ToolStripDropDownButton();
            this.miAddDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.miRemoveDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.olvPersonGroup = new BrightIdeasSoftware.ObjectListView();
            this.olcPersonGroupName = new BrightIdeasSoftware.OLVColumn();
            this.olvPeople = new BrightIdeasSoftware.ObjectListView();
            this.olcLastName = new BrightIdeasSoftware.OLVColumn();
            this.olcFirstName = new BrightIdeasSoftware.OLVColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPersonGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPeople)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btPersonGroupAdd,
            this.btPersonGroupDelete,
            this.btBulkPersonAssign,
            this.btBulkGroupAccess});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(793, 37);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btPersonGroupAdd
            // 
            this.btPersonGroupAdd.Image = global::Selteno.Properties.Resources.group_add;
            this.btPersonGroupAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPersonGroupAdd.Name = "btPersonGroupAdd";
            this.btPersonGroupAdd.Size = new System.Drawing.Size(110, 34);
            this.btPersonGroupAdd.Text = "Dodaj grupę";
            this.btPersonGroupAdd.Click += new System.EventHandler(this.btPersonGroupAdd_Click);
            // 
            // btPersonGroupDelete
            // 
            this.btPersonGroupDelete.Image = global::Selteno.Properties.Resources.group_delete;
            this.btPersonGroupDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btPersonGroupDelete.Name = "btPersonGroupDelete";
            this.btPersonGroupDelete.Size = new System.Drawing.Size(105, 34);
            this.btPersonGroupDelete.Text = "Usuń grupę";
            this.btPersonGroupDelete.Click += new System.EventHandler(this.btPersonGroupDelete_Click);
            // 
            // btBulkPersonAssign
            // 
            this.btBulkPersonAssign.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btBulkPersonAssign.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddToGroup,
            this.miRemoveFromGroup});
            this.btBulkPersonAssign.Image = global::Selteno.Properties.Resources.group_edit;
            this.btBulkPersonAssign.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btBulkPersonAssign.Name = "btBulkPersonAssign";
            this.btBulkPersonAssign.Size = new System.Drawing.Size(197, 34);
            this.btBulkPersonAssign.Text = "Operacje na zaznaczonych";
            // 
            // miAddToGroup
            // 
            this.miAddToGroup.Name = "miAddToGroup";
            this.miAddToGroup.Size = new System.Drawing.Size(158, 22);
            this.miAddToGroup.Text = "Dodaj do grupy";
            // 
            // miRemoveFromGroup
            // 
            this.miRemoveFromGroup.Name = "miRemoveFromGroup";
            this.miRemoveFromGroup.Size = new System.Drawing.Size(158, 22);
            this.miRemoveFromGroup.Text = "Usuń z grupy";
            this.miRemoveFromGroup.Click += new System.EventHandler(this.miRemoveFromGroup_Click);
            // 
            // btBulkGroupAccess
            // 
            this.btBulkGroupAccess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAddDevices,
            this.miRemoveDevices});
            this.btBulkGroupAccess.Image = global::Selteno.Properties.Resources.control_panel_access;
            this.btBulkGroupAccess.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btBulkGroupAccess.Name = "btBulkGroupAccess";
            this.btBulkGroupAccess.Size = new System.Drawing.Size(124, 34);
            this.btBulkGroupAccess.Text = "Dostęp grupy";
            // 
            // miAddDevices
            // 
            this.miAddDevices.Name = "miAddDevices";
            this.miAddDevices.Size = new System.Drawing.Size(107, 22);
            this.miAddDevices.Text = "Dodaj";
            // 
            // miRemoveDevices
            // 
            this.miRemoveDevices.Name = "miRemoveDevices";
            this.miRemoveDevices.Size = new System.Drawing.Size(107, 22);
            this.miRemoveDevices.Text = "Usuń";
            // 
            // olvPersonGroup
            // 
            this.olvPersonGroup.AllColumns.Add(this.olcPersonGroupName);
            this.olvPersonGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvPersonGroup.CellEditUseWholeCell = false;
            this.olvPersonGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcPersonGroupName});
            this.olvPersonGroup.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPersonGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.olvPersonGroup.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.olvPersonGroup.FullRowSelect = true;
            this.olvPersonGroup.HideSelection = false;
            this.olvPersonGroup.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvPersonGroup.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvPersonGroup.Location = new System.Drawing.Point(0, 37);
            this.olvPersonGroup.MultiSelect = false;
            this.olvPersonGroup.Name = "olvPersonGroup";
            this.olvPersonGroup.ShowGroups = false;
            this.olvPersonGroup.Size = new System.Drawing.Size(424, 523);
            this.olvPersonGroup.SortGroupItemsByPrimaryColumn = false;
            this.olvPersonGroup.TabIndex = 11;
            this.olvPersonGroup.UseCompatibleStateImageBehavior = false;
            this.olvPersonGroup.View = System.Windows.Forms.View.Details;
            this.olvPersonGroup.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.olvPersonGroup_FormatCell);
            this.olvPersonGroup.FormatRow += new System.EventHandler<BrightIdeasSoftware.FormatRowEventArgs>(this.olvPersonGroup_FormatRow);
            this.olvPersonGroup.SelectedIndexChanged += new System.EventHandler(this.olvPersonGroup_SelectedIndexChanged);
            this.olvPersonGroup.DoubleClick += new System.EventHandler(this.olvPersonGroup_DoubleClick);
            // 
            // olcPersonGroupName
            // 
            this.olcPersonGroupName.AspectName = "PersonGroupName";
            this.olcPersonGroupName.Groupable = false;
            this.olcPersonGroupName.Text = "Grupa";
            this.olcPersonGroupName.Width = 250;
            // 
            // olvPeople
            // 
            this.olvPeople.AllColumns.Add(this.olcLastName);
            this.olvPeople.AllColumns.Add(this.olcFirstName);
            this.olvPeople.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvPeople.CellEditUseWholeCell = false;
            this.olvPeople.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcLastName,
            this.olcFirstName});
            this.olvPeople.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvPeople.Dock = System.Windows.Forms.DockStyle.Fill;
            this.olvPeople.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvPeople.FullRowSelect = true;
            this.olvPeople.HideSelection = false;
            this.olvPeople.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvPeople.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvPeople.Location = new System.Drawing.Point(424, 37);
            this.olvPeople.Name = "olvPeople";
            this.olvPeople.ShowGroups = false;
            this.olvPeople.Size = new System.Drawing.Size(369, 523);
            this.olvPeople.SortGroupItemsByPrimaryColumn = false;
            this.olvPeople.TabIndex = 12;
            this.olvPeople.UseCompatibleStateImageBehavior = false;
            this.olvPeople.View = System.Windows.Forms.View.Details;
            this.olvPeople.HeaderCheckBoxChanging += new System.EventHandler<BrightIdeasSoftware.HeaderCheckBoxChangingEventArgs>(this.olvPeople_HeaderCheckBoxChanging);
            // 
            // olcLastName
            // 
            this.olcLastName.AspectName = "LastName";
            this.olcLastName.HeaderCheckBox = true;
            this.olcLastName.Text = "Nazwisko";
            this.olcLastName.Width = 180;
            // 
            // olcFirstName
            // 
            this.olcFirstName.AspectName = "FirstName";
            this.olcFirstName.Text = "Imię";
            this.olcFirstName.Width = 140;
            // 
            // FormPersonGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(793, 560);
            this.Controls.Add(this.olvPeople);
            this.Controls.Add(this.olvPersonGroup);
            this.Controls.Add(this.toolStrip1);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FormPersonGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupy";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.olvPersonGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.olvPeople)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btPersonGroupAdd;
        private System.Windows.Forms.ToolStripButton btPersonGroupDelete;
        private System.Windows.Forms.ToolStripDropDownButton btBulkPersonAssign;
        private BrightIdeasSoftware.OLVColumn olcFirstName;
        private BrightIdeasSoftware.OLVColumn olcLastName;
        private BrightIdeasSoftware.ObjectListView olvPeople;
        private BrightIdeasSoftware.OLVColumn olcPersonGroupName;
        private BrightIdeasSoftware.ObjectListView olvPersonGroup;
        private System.Windows.Forms.ToolStripMenuItem miRemoveFromGroup;
        private System.Windows.Forms.ToolStripMenuItem miAddToGroup;
        private System.Windows.Forms.ToolStripDropDownButton btBulkGroupAccess;
        private System.Windows.Forms.ToolStripMenuItem miAddDevices;
        private System.Windows.Forms.ToolStripMenuItem miRemoveDevices;
    }
}

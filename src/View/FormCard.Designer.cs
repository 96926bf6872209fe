namespace Selteno.View
{
    partial class FormCard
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
            this.olvCardAccess = new BrightIdeasSoftware.ObjectListView();
            this.olcReaderName = new BrightIdeasSoftware.OLVColumn();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbAccesses = new System.Windows.Forms.Label();
            this.lbCodeValue = new System.Windows.Forms.Label();
            this.tbCodeValue = new System.Windows.Forms.TextBox();
            this.lbPerson = new System.Windows.Forms.Label();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.btPersonAdd = new System.Windows.Forms.Button();
            this.btPersonEdit = new System.Windows.Forms.Button();
            this.btReadCard = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.olvCardAccess)).BeginInit();
            this.SuspendLayout();
            // 
            // olvCardAccess
            // 
            this.olvCardAccess.AllColumns.Add(this.olcReaderName);
            this.olvCardAccess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.olvCardAccess.CellEditUseWholeCell = false;
            this.olvCardAccess.CheckBoxes = true;
            this.olvCardAccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olcReaderName});
            this.olvCardAccess.Cursor = System.Windows.Forms.Cursors.Default;
            this.olvCardAccess.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.olvCardAccess.FullRowSelect = true;
            this.olvCardAccess.HideSelection = false;
            this.olvCardAccess.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.olvCardAccess.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.olvCardAccess.Location = new System.Drawing.Point(113, 173);
            this.olvCardAccess.MultiSelect = false;
            this.olvCardAccess.Name = "olvCardAccess";
            this.olvCardAccess.ShowGroups = false;
            this.olvCardAccess.Size = new System.Drawing.Size(291, 195);
            this.olvCardAccess.SortGroupItemsByPrimaryColumn = false;
            this.olvCardAccess.TabIndex = 5;
            this.olvCardAccess.UseCompatibleStateImageBehavior = false;
            this.olvCardAccess.View = System.Windows.Forms.View.Details;
            this.olvCardAccess.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.olvCardAccess_ItemChecked);
            // 
            // olcReaderName
            // 
            this.olcReaderName.AspectName = "ReaderName";
            this.olcReaderName.Groupable = false;
            this.olcReaderName.HeaderCheckBox = true;
            this.olcReaderName.Sortable = false;
            this.olcReaderName.Text = "Wszystkie urządzenia";
            this.olcReaderName.Width = 250;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btCancel.Location = new System.Drawing.Point(329, 379);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 35);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btOK.Location = new System.Drawing.Point(238, 379);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 35);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbAccesses
            // 
            this.lbAccesses.AutoSize = true;
            this.lbAccesses.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbAccesses.Location = new System.Drawing.Point(27, 173);
            this.lbAccesses.Name = "lbAccesses";
            this.lbAccesses.Size = new System.Drawing.Size(67, 21);
            this.lbAccesses.TabIndex = 30;
            this.lbAccesses.Text = "Dostępy";
            // 
            // lbCodeValue
            // 
            this.lbCodeValue.AutoSize = true;
            this.lbCodeValue.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbCodeValue.Location = new System.Drawing.Point(27, 49);
            this.lbCodeValue.Name = "lbCodeValue";
            this.lbCodeValue.Size = new System.Drawing.Size(77, 21);
            this.lbCodeValue.TabIndex = 29;
            this.lbCodeValue.Text = "Kod karty";
            // 
            // tbCodeValue
            // 
            this.tbCodeValue.BackColor = System.Drawing.SystemColors.Window;
            this.tbCodeValue.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbCodeValue.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbCodeValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCodeValue.Location = new System.Drawing.Point(113, 46);
            this.tbCodeValue.MaxLength = 10;
            this.tbCodeValue.Name = "tbCodeValue";
            this.tbCodeValue.Size = new System.Drawing.Size(124, 27);
            this.tbCodeValue.TabIndex = 0;
            this.tbCodeValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbCodeValue_KeyPress);
            // 
            // lbPerson
            // 
            this.lbPerson.AutoSize = true;
            this.lbPerson.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPerson.Location = new System.Drawing.Point(27, 102);
            this.lbPerson.Name = "lbPerson";
            this.lbPerson.Size = new System.Drawing.Size(54, 21);
            this.lbPerson.TabIndex = 32;
            this.lbPerson.Text = "Osoba";
            // 
            // cmbPerson
            // 
            this.cmbPerson.DisplayMember = "FullName";
            this.cmbPerson.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.Location = new System.Drawing.Point(113, 99);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(200, 27);
            this.cmbPerson.TabIndex = 2;
            this.cmbPerson.ValueMember = "PersonID";
            this.cmbPerson.SelectedIndexChanged += new System.EventHandler(this.cmbPerson_SelectedIndexChanged);
            // 
            // btPersonAdd
            // 
            this.btPersonAdd.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btPersonAdd.Location = new System.Drawing.Point(329, 99);
            this.btPersonAdd.Name = "btPersonAdd";
            this.btPersonAdd.Size = new System.Drawing.Size(75, 30);
            this.btPersonAdd.TabIndex = 3;
            this.btPersonAdd.Text = "Dodaj";
            this.btPersonAdd.UseVisualStyleBackColor = true;
            this.btPersonAdd.Click += new System.EventHandler(this.btPersonAdd_Click);
            // 
            // btPersonEdit
            // 
            this.btPersonEdit.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btPersonEdit.Location = new System.Drawing.Point(329, 136);
            this.btPersonEdit.Name = "btPersonEdit";
            this.btPersonEdit.Size = new System.Drawing.Size(75, 30);
            this.btPersonEdit.TabIndex = 4;
            this.btPersonEdit.Text = "Edytuj";
            this.btPersonEdit.UseVisualStyleBackColor = true;
            this.btPersonEdit.Click += new System.EventHandler(this.btPersonEdit_Click);
            // 
            // btReadCard
            // 
            this.btReadCard.Image = global::Selteno.Properties.Resources.vcard;
            this.btReadCard.Location = new System.Drawing.Point(243, 42);
            this.btReadCard.Name = "btReadCard";
            this.btReadCard.Size = new System.Drawing.Size(32, 32);
            this.btReadCard.TabIndex = 1;
            this.btReadCard.UseVisualStyleBackColor = true;
            this.btReadCard.Click += new System.EventHandler(this.btReadCard_Click);
            // 
            // FormCard
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(416, 424);
            this.Controls.Add(this.btReadCard);
            this.Controls.Add(this.btPersonEdit);
            this.Controls.Add(this.btPersonAdd);
            this.Controls.Add(this.cmbPerson);
            this.Controls.Add(this.lbPerson);
            this.Controls.Add(this.olvCardAccess);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.lbAccesses);
            this.Controls.Add(this.lbCodeValue);
            this.Controls.Add(this.tbCodeValue);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FormCard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Karta";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCard_FormClosing);
            this.Load += new System.EventHandler(this.FormCard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.olvCardAccess)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BrightIdeasSoftware.ObjectListView olvCardAccess;
        private BrightIdeasSoftware.OLVColumn olcReaderName;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbAccesses;
        private System.Windows.Forms.Label lbCodeValue;
        private System.Windows.Forms.TextBox tbCodeValue;
        private System.Windows.Forms.Label lbPerson;
        private System.Windows.Forms.ComboBox cmbPerson;
        private System.Windows.Forms.Button btPersonAdd;
        private System.Windows.Forms.Button btPersonEdit;
        private System.Windows.Forms.Button btReadCard;
    }
}

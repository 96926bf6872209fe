using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Selteno.View
{
    partial class FormEvent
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
            this.cbIsAdded = new System.Windows.Forms.CheckBox();
            this.lbIsAdded = new System.Windows.Forms.Label();
            this.dtpEventTime = new System.Windows.Forms.DateTimePicker();
            this.cmbPersonCode = new System.Windows.Forms.ComboBox();
            this.cmbPerson = new System.Windows.Forms.ComboBox();
            this.lbPersonName = new System.Windows.Forms.Label();
            this.cbIsModified = new System.Windows.Forms.CheckBox();
            this.lbIsModified = new System.Windows.Forms.Label();
            this.lbCodeValue = new System.Windows.Forms.Label();
            this.lbEventTypeId = new System.Windows.Forms.Label();
            this.cmbEventType = new System.Windows.Forms.ComboBox();
            this.lbEventDateTime = new System.Windows.Forms.Label();
            this.dtpEventDate = new System.Windows.Forms.DateTimePicker();
            this.tbEventId = new System.Windows.Forms.TextBox();
            this.lbEventId = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbReader = new System.Windows.Forms.Label();
            this.cmbReader = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbIsAdded
            // 
            this.cbIsAdded.AutoSize = true;
            this.cbIsAdded.Enabled = false;
            this.cbIsAdded.Location = new System.Drawing.Point(162, 267);
            this.cbIsAdded.Name = "cbIsAdded";
            this.cbIsAdded.Size = new System.Drawing.Size(18, 17);
            this.cbIsAdded.TabIndex = 8;
            this.cbIsAdded.TabStop = false;
            this.cbIsAdded.UseVisualStyleBackColor = true;
            // 
            // lbIsAdded
            // 
            this.lbIsAdded.AutoSize = true;
            this.lbIsAdded.Location = new System.Drawing.Point(19, 268);
            this.lbIsAdded.Name = "lbIsAdded";
            this.lbIsAdded.Size = new System.Drawing.Size(68, 21);
            this.lbIsAdded.TabIndex = 30;
            this.lbIsAdded.Text = "Dodane:";
            // 
            // dtpEventTime
            // 
            this.dtpEventTime.CustomFormat = "";
            this.dtpEventTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEventTime.Location = new System.Drawing.Point(278, 123);
            this.dtpEventTime.Name = "dtpEventTime";
            this.dtpEventTime.ShowUpDown = true;
            this.dtpEventTime.Size = new System.Drawing.Size(95, 27);
            this.dtpEventTime.TabIndex = 4;
            // 
            // cmbPersonCode
            // 
            this.cmbPersonCode.DisplayMember = "CodeValue";
            this.cmbPersonCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPersonCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPersonCode.FormattingEnabled = true;
            this.cmbPersonCode.Location = new System.Drawing.Point(162, 88);
            this.cmbPersonCode.Name = "cmbPersonCode";
            this.cmbPersonCode.Size = new System.Drawing.Size(121, 27);
            this.cmbPersonCode.TabIndex = 2;
            this.cmbPersonCode.ValueMember = "CardID";
            // 
            // cmbPerson
            // 
            this.cmbPerson.DisplayMember = "FullName";
            this.cmbPerson.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerson.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbPerson.FormattingEnabled = true;
            this.cmbPerson.Location = new System.Drawing.Point(162, 53);
            this.cmbPerson.Name = "cmbPerson";
            this.cmbPerson.Size = new System.Drawing.Size(196, 27);
            this.cmbPerson.TabIndex = 1;
            this.cmbPerson.ValueMember = "PersonID";
            this.cmbPerson.SelectedIndexChanged += new System.EventHandler(this.cmbPerson_SelectedIndexChanged);
            // 
            // lbPersonName
            // 
            this.lbPersonName.AutoSize = true;
            this.lbPersonName.Location = new System.Drawing.Point(17, 56);
            this.lbPersonName.Name = "lbPersonName";
            this.lbPersonName.Size = new System.Drawing.Size(59, 21);
            this.lbPersonName.TabIndex = 29;
            this.lbPersonName.Text = "Osoba:";
            // 
            // cbIsModified
            // 
            this.cbIsModified.AutoSize = true;
            this.cbIsModified.Enabled = false;
            this.cbIsModified.Location = new System.Drawing.Point(162, 233);
            this.cbIsModified.Name = "cbIsModified";
            this.cbIsModified.Size = new System.Drawing.Size(18, 17);
            this.cbIsModified.TabIndex = 7;
            this.cbIsModified.TabStop = false;
            this.cbIsModified.UseVisualStyleBackColor = true;
            // 
            // lbIsModified
            // 
            this.lbIsModified.AutoSize = true;
            this.lbIsModified.Location = new System.Drawing.Point(19, 233);
            this.lbIsModified.Name = "lbIsModified";
            this.lbIsModified.Size = new System.Drawing.Size(118, 21);
            this.lbIsModified.TabIndex = 28;
            this.lbIsModified.Text = "Modyfikowane:";
            // 
            // lbCodeValue
            // 
            this.lbCodeValue.AutoSize = true;
            this.lbCodeValue.Location = new System.Drawing.Point(17, 91);
            this.lbCodeValue.Name = "lbCodeValue";
            this.lbCodeValue.Size = new System.Drawing.Size(82, 21);
            this.lbCodeValue.TabIndex = 25;
            this.lbCodeValue.Text = "Kod karty:";
            // 
            // lbEventTypeId
            // 
            this.lbEventTypeId.AutoSize = true;
            this.lbEventTypeId.Location = new System.Drawing.Point(17, 161);
            this.lbEventTypeId.Name = "lbEventTypeId";
            this.lbEventTypeId.Size = new System.Drawing.Size(131, 21);
            this.lbEventTypeId.TabIndex = 24;
            this.lbEventTypeId.Text = "Rodzaj zdarzenia:";
            // 
            // cmbEventType
            // 
            this.cmbEventType.DisplayMember = "EventTypeName";
            this.cmbEventType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbEventType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbEventType.FormattingEnabled = true;
            this.cmbEventType.Location = new System.Drawing.Point(162, 158);
            this.cmbEventType.Name = "cmbEventType";
            this.cmbEventType.Size = new System.Drawing.Size(121, 27);
            this.cmbEventType.TabIndex = 5;
            this.cmbEventType.ValueMember = "EventTypeId";
            // 
            // lbEventDateTime
            // 
            this.lbEventDateTime.AutoSize = true;
            this.lbEventDateTime.Location = new System.Drawing.Point(17, 126);
            this.lbEventDateTime.Name = "lbEventDateTime";
            this.lbEventDateTime.Size = new System.Drawing.Size(117, 21);
            this.lbEventDateTime.TabIndex = 22;
            this.lbEventDateTime.Text = "Data zdarzenia:";
            // 
            // dtpEventDate
            // 
            this.dtpEventDate.CustomFormat = "";
            this.dtpEventDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEventDate.Location = new System.Drawing.Point(162, 123);
            this.dtpEventDate.Name = "dtpEventDate";
            this.dtpEventDate.Size = new System.Drawing.Size(101, 27);
            this.dtpEventDate.TabIndex = 3;
            // 
            // tbEventId
            // 
            this.tbEventId.Location = new System.Drawing.Point(162, 18);
            this.tbEventId.Name = "tbEventId";
            this.tbEventId.ReadOnly = true;
            this.tbEventId.Size = new System.Drawing.Size(100, 27);
            this.tbEventId.TabIndex = 0;
            this.tbEventId.TabStop = false;
            // 
            // lbEventId
            // 
            this.lbEventId.AutoSize = true;
            this.lbEventId.Location = new System.Drawing.Point(17, 21);
            this.lbEventId.Name = "lbEventId";
            this.lbEventId.Size = new System.Drawing.Size(102, 21);
            this.lbEventId.TabIndex = 18;
            this.lbEventId.Text = "Nr zdarzenia:";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btCancel.Location = new System.Drawing.Point(289, 319);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 35);
            this.btCancel.TabIndex = 10;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btOK.Location = new System.Drawing.Point(199, 319);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 35);
            this.btOK.TabIndex = 9;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // lbReader
            // 
            this.lbReader.AutoSize = true;
            this.lbReader.Location = new System.Drawing.Point(17, 196);
            this.lbReader.Name = "lbReader";
            this.lbReader.Size = new System.Drawing.Size(92, 21);
            this.lbReader.TabIndex = 32;
            this.lbReader.Text = "Urządzenie:";
            // 
            // cmbReader
            // 
            this.cmbReader.DisplayMember = "ReaderName";
            this.cmbReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReader.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbReader.FormattingEnabled = true;
            this.cmbReader.Location = new System.Drawing.Point(162, 193);
            this.cmbReader.Name = "cmbReader";
            this.cmbReader.Size = new System.Drawing.Size(196, 27);
            this.cmbReader.TabIndex = 6;
            this.cmbReader.ValueMember = "ReaderID";
            // 
            // FormEvent
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(393, 381);
            this.ControlBox = false;
            this.Controls.Add(this.lbReader);
            this.Controls.Add(this.cmbReader);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbIsAdded);
            this.Controls.Add(this.lbIsAdded);
            this.Controls.Add(this.dtpEventTime);
            this.Controls.Add(this.cmbPersonCode);
            this.Controls.Add(this.cmbPerson);
            this.Controls.Add(this.lbPersonName);
            this.Controls.Add(this.cbIsModified);
            this.Controls.Add(this.lbIsModified);
            this.Controls.Add(this.lbCodeValue);
            this.Controls.Add(this.lbEventTypeId);
            this.Controls.Add(this.cmbEventType);
            this.Controls.Add(this.lbEventDateTime);
            this.Controls.Add(this.dtpEventDate);
            this.Controls.Add(this.tbEventId);
            this.Controls.Add(this.lbEventId);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FormEvent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zdarzenie";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEvent_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CheckBox cbIsAdded;
        private Label lbIsAdded;

        private DateTimePicker dtpEventTime;
        private ComboBox cmbPersonCode;
        private ComboBox cmbPerson;
        private Label lbPersonName;
        private CheckBox cbIsModified;
        private Label lbIsModified;
        private Label lbCodeValue;
        private Label lbEventTypeId;
        private ComboBox cmbEventType;
        private Label lbEventDateTime;
        private DateTimePicker dtpEventDate;
        private TextBox tbEventId;
        private Label lbEventId;
        private Button btCancel;
        private Button btOK;
        private Label lbReader;
        private ComboBox cmbReader;

        #endregion
    }
}

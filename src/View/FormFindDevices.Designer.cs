namespace Selteno.View
{
    partial class FormFindDevices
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
            this.lbPorts = new System.Windows.Forms.Label();
            this.clbPorts = new System.Windows.Forms.CheckedListBox();
            this.lbBaudRates = new System.Windows.Forms.Label();
            this.clbBaudRates = new System.Windows.Forms.CheckedListBox();
            this.lbDevNumber = new System.Windows.Forms.Label();
            this.nudMinDevNumber = new System.Windows.Forms.NumericUpDown();
            this.nudMaxDevNumber = new System.Windows.Forms.NumericUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDevNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDevNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lbPorts
            // 
            this.lbPorts.AutoSize = true;
            this.lbPorts.Location = new System.Drawing.Point(12, 12);
            this.lbPorts.Name = "lbPorts";
            this.lbPorts.Text = "Porty COM:";
            // 
            // clbPorts
            // 
            this.clbPorts.CheckOnClick = true;
            this.clbPorts.Location = new System.Drawing.Point(12, 32);
            this.clbPorts.Name = "clbPorts";
            this.clbPorts.Size = new System.Drawing.Size(120, 180);
            this.clbPorts.TabIndex = 0;
            // 
            // lbBaudRates
            // 
            this.lbBaudRates.AutoSize = true;
            this.lbBaudRates.Location = new System.Drawing.Point(150, 12);
            this.lbBaudRates.Name = "lbBaudRates";
            this.lbBaudRates.Text = "Prędkości:";
            // 
            // clbBaudRates
            // 
            this.clbBaudRates.CheckOnClick = true;
            this.clbBaudRates.Location = new System.Drawing.Point(150, 32);
            this.clbBaudRates.Name = "clbBaudRates";
            this.clbBaudRates.Size = new System.Drawing.Size(120, 110);
            this.clbBaudRates.TabIndex = 1;
            // 
            // lbDevNumber
            // 
            this.lbDevNumber.AutoSize = true;
            this.lbDevNumber.Location = new System.Drawing.Point(150, 152);
            this.lbDevNumber.Name = "lbDevNumber";
            this.lbDevNumber.Text = "Adresy urządzeń (od - do):";
            // 
            // nudMinDevNumber
            // 
            this.nudMinDevNumber.Location = new System.Drawing.Point(150, 174);
            this.nudMinDevNumber.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.nudMinDevNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMinDevNumber.Name = "nudMinDevNumber";
            this.nudMinDevNumber.Size = new System.Drawing.Size(55, 23);
            this.nudMinDevNumber.TabIndex = 2;
            // 
            // nudMaxDevNumber
            // 
            this.nudMaxDevNumber.Location = new System.Drawing.Point(215, 174);
            this.nudMaxDevNumber.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.nudMaxDevNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudMaxDevNumber.Name = "nudMaxDevNumber";
            this.nudMaxDevNumber.Size = new System.Drawing.Size(55, 23);
            this.nudMaxDevNumber.TabIndex = 3;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(104, 224);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 35);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "Szukaj";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(195, 224);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 35);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // FormFindDevices
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(330, 272);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.nudMaxDevNumber);
            this.Controls.Add(this.nudMinDevNumber);
            this.Controls.Add(this.lbDevNumber);
            this.Controls.Add(this.clbBaudRates);
            this.Controls.Add(this.lbBaudRates);
            this.Controls.Add(this.clbPorts);
            this.Controls.Add(this.lbPorts);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormFindDevices";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wyszukiwanie urządzeń";
            ((System.ComponentModel.ISupportInitialize)(this.nudMinDevNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDevNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbPorts;
        private System.Windows.Forms.CheckedListBox clbPorts;
        private System.Windows.Forms.Label lbBaudRates;
        private System.Windows.Forms.CheckedListBox clbBaudRates;
        private System.Windows.Forms.Label lbDevNumber;
        private System.Windows.Forms.NumericUpDown nudMinDevNumber;
        private System.Windows.Forms.NumericUpDown nudMaxDevNumber;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}

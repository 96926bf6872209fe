namespace Selteno.View
{
    partial class FormCardRead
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
            this.pbCardRead = new System.Windows.Forms.PictureBox();
            this.lbCardRead = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbCardRead)).BeginInit();
            this.SuspendLayout();
            // 
            // pbCardRead
            // 
            this.pbCardRead.Image = global::Selteno.Properties.Resources.vcard;
            this.pbCardRead.Location = new System.Drawing.Point(34, 38);
            this.pbCardRead.Name = "pbCardRead";
            this.pbCardRead.Size = new System.Drawing.Size(37, 37);
            this.pbCardRead.TabIndex = 0;
            this.pbCardRead.TabStop = false;
            // 
            // lbCardRead
            // 
            this.lbCardRead.AutoSize = true;
            this.lbCardRead.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbCardRead.Location = new System.Drawing.Point(78, 43);
            this.lbCardRead.Name = "lbCardRead";
            this.lbCardRead.Size = new System.Drawing.Size(176, 33);
            this.lbCardRead.TabIndex = 1;
            this.lbCardRead.Text = "Przyłóż kartę...";
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(187, 88);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 35);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "Anuluj";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // timer
            // 
            this.timer.Interval = 200;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // FormCardRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(295, 134);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.lbCardRead);
            this.Controls.Add(this.pbCardRead);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormCardRead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Odczyt karty";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormCardRead_FormClosed);
            this.Load += new System.EventHandler(this.FormCardRead_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbCardRead)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox pbCardRead;
        private System.Windows.Forms.Label lbCardRead;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Timer timer;
    }
}

using System.Windows.Forms;
using Selteno.Properties;

// ReSharper disable once CheckNamespace
namespace Selteno.View
{
    partial class FormError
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
            this.pnError = new System.Windows.Forms.Panel();
            this.btOk = new System.Windows.Forms.Button();
            this.btDetails = new System.Windows.Forms.Button();
            this.lbError = new System.Windows.Forms.Label();
            this.rtbStackTrace = new System.Windows.Forms.RichTextBox();
            this.pnError.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnError
            // 
            this.pnError.Controls.Add(this.btOk);
            this.pnError.Controls.Add(this.btDetails);
            this.pnError.Controls.Add(this.lbError);
            this.pnError.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnError.Location = new System.Drawing.Point(0, 0);
            this.pnError.Name = "pnError";
            this.pnError.Size = new System.Drawing.Size(513, 115);
            this.pnError.TabIndex = 1;
            // 
            // btOk
            // 
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btOk.Location = new System.Drawing.Point(392, 70);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(87, 35);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "Ok";
            this.btOk.UseVisualStyleBackColor = true;
            // 
            // btDetails
            // 
            this.btDetails.Image = global::Selteno.Properties.Resources.bullet_arrow_down11;
            this.btDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btDetails.Location = new System.Drawing.Point(40, 70);
            this.btDetails.Name = "btDetails";
            this.btDetails.Size = new System.Drawing.Size(115, 35);
            this.btDetails.TabIndex = 0;
            this.btDetails.Text = "Szczegóły";
            this.btDetails.UseVisualStyleBackColor = true;
            this.btDetails.Click += new System.EventHandler(this.btDetails_Click);
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.Location = new System.Drawing.Point(36, 38);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(351, 21);
            this.lbError.TabIndex = 0;
            this.lbError.Text = "Operacja nieudana. Wystąpił nieoczekiwany błąd.";

            // 
            // rtbStackTrace
            // 
            this.rtbStackTrace.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbStackTrace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbStackTrace.Location = new System.Drawing.Point(0, 115);
            this.rtbStackTrace.Name = "rtbStackTrace";
            this.rtbStackTrace.Size = new System.Drawing.Size(513, 223);
            this.rtbStackTrace.TabIndex = 2;
            this.rtbStackTrace.Text = "";
            // 
            // FormError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btOk;
            this.ClientSize = new System.Drawing.Size(513, 338);
            this.Controls.Add(this.rtbStackTrace);
            this.Controls.Add(this.pnError);
            this.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "FormError";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Błąd programu";
            this.pnError.ResumeLayout(false);
            this.pnError.PerformLayout();
            this.ResumeLayout(false);
        }

        private Panel pnError;
        private Button btOk;
        private Button btDetails;
        private Label lbError;
        private RichTextBox rtbStackTrace;

        #endregion
    }
}

namespace TCConfig
{
    partial class EditIPAddress
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbAddress4;
        private System.Windows.Forms.Label lDot3;
        private System.Windows.Forms.TextBox tbAddress3;
        private System.Windows.Forms.Label lDot2;
        private System.Windows.Forms.TextBox tbAddress2;
        private System.Windows.Forms.Label lDot1;
        private System.Windows.Forms.TextBox tbAddress1;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbAddress4 = new System.Windows.Forms.TextBox();
            this.lDot3 = new System.Windows.Forms.Label();
            this.tbAddress3 = new System.Windows.Forms.TextBox();
            this.lDot2 = new System.Windows.Forms.Label();
            this.tbAddress2 = new System.Windows.Forms.TextBox();
            this.lDot1 = new System.Windows.Forms.Label();
            this.tbAddress1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbAddress4
            // 
            this.tbAddress4.Location = new System.Drawing.Point(129, 0);
            this.tbAddress4.MaxLength = 3;
            this.tbAddress4.Name = "tbAddress4";
            this.tbAddress4.Size = new System.Drawing.Size(29, 20);
            this.tbAddress4.TabIndex = 15;
            this.tbAddress4.Text = "0";
            this.tbAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lDot3
            // 
            this.lDot3.AutoSize = true;
            this.lDot3.Location = new System.Drawing.Point(117, 3);
            this.lDot3.Name = "lDot3";
            this.lDot3.Size = new System.Drawing.Size(10, 13);
            this.lDot3.TabIndex = 14;
            this.lDot3.Text = ".";
            // 
            // tbAddress3
            // 
            this.tbAddress3.Location = new System.Drawing.Point(86, 0);
            this.tbAddress3.MaxLength = 3;
            this.tbAddress3.Name = "tbAddress3";
            this.tbAddress3.Size = new System.Drawing.Size(29, 20);
            this.tbAddress3.TabIndex = 13;
            this.tbAddress3.Text = "0";
            this.tbAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lDot2
            // 
            this.lDot2.AutoSize = true;
            this.lDot2.Location = new System.Drawing.Point(74, 3);
            this.lDot2.Name = "lDot2";
            this.lDot2.Size = new System.Drawing.Size(10, 13);
            this.lDot2.TabIndex = 12;
            this.lDot2.Text = ".";
            // 
            // tbAddress2
            // 
            this.tbAddress2.Location = new System.Drawing.Point(43, 0);
            this.tbAddress2.MaxLength = 3;
            this.tbAddress2.Name = "tbAddress2";
            this.tbAddress2.Size = new System.Drawing.Size(29, 20);
            this.tbAddress2.TabIndex = 11;
            this.tbAddress2.Text = "0";
            this.tbAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lDot1
            // 
            this.lDot1.AutoSize = true;
            this.lDot1.Location = new System.Drawing.Point(31, 3);
            this.lDot1.Name = "lDot1";
            this.lDot1.Size = new System.Drawing.Size(10, 13);
            this.lDot1.TabIndex = 10;
            this.lDot1.Text = ".";
            // 
            // tbAddress1
            // 
            this.tbAddress1.Location = new System.Drawing.Point(0, 0);
            this.tbAddress1.MaxLength = 3;
            this.tbAddress1.Name = "tbAddress1";
            this.tbAddress1.Size = new System.Drawing.Size(29, 20);
            this.tbAddress1.TabIndex = 9;
            this.tbAddress1.Text = "0";
            this.tbAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // EditIPAddress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tbAddress4);
            this.Controls.Add(this.lDot3);
            this.Controls.Add(this.tbAddress3);
            this.Controls.Add(this.lDot2);
            this.Controls.Add(this.tbAddress2);
            this.Controls.Add(this.lDot1);
            this.Controls.Add(this.tbAddress1);
            this.Name = "EditIPAddress";
            this.Size = new System.Drawing.Size(158, 20);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace TCConfig
{
    partial class FormTerminal
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ListBox lbTerminal;
        private System.Windows.Forms.Button btClear;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.lbTerminal = new System.Windows.Forms.ListBox();
            this.btClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTerminal
            // 
            this.lbTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTerminal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTerminal.BackColor = System.Drawing.Color.Black;
            this.lbTerminal.Font = new System.Drawing.Font("Courier New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTerminal.ForeColor = System.Drawing.Color.Lime;
            this.lbTerminal.FormattingEnabled = true;
            this.lbTerminal.HorizontalExtent = 2000;
            this.lbTerminal.HorizontalScrollbar = true;
            this.lbTerminal.IntegralHeight = false;
            this.lbTerminal.ItemHeight = 22;
            this.lbTerminal.Location = new System.Drawing.Point(0, 0);
            this.lbTerminal.Margin = new System.Windows.Forms.Padding(0);
            this.lbTerminal.Name = "lbTerminal";
            this.lbTerminal.Size = new System.Drawing.Size(554, 479);
            this.lbTerminal.TabIndex = 1;
            this.lbTerminal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lbTerminal_KeyPress);
            // 
            // btClear
            // 
            this.btClear.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btClear.Name = "btClear";
            this.btClear.Text = "Clear";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // FormTerminal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 479);
            this.Controls.Add(this.lbTerminal);
            this.Controls.Add(this.btClear);
            this.Name = "FormTerminal";
            this.Text = "FormTerminal";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTerminal_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

/*
 * Dialog for entering a name and a new password twice, with the name and both password boxes
 * public for other code to read. A closing check stops an OK close while the two passwords differ,
 * so the user must correct them or cancel. OK and Cancel map to Enter and Escape through
 * AcceptButton and CancelButton.
 */
namespace TCConfig
{
    public class FormPassword : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormPassword()
        {
            InitializeComponent();
        }

        private void FormPassword_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Runs on every close attempt. Closes without an OK result pass unchecked, while an OK
        /// close with differing passwords shows an error and sets e.Cancel, which leaves the dialog
        /// open.
        /// </summary>
        private void FormPassword_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (DialogResult != System.Windows.Forms.DialogResult.OK) return;
            if (tbPassword1.Text != tbPassword2.Text)
            {
                System.Windows.Forms.MessageBox.Show("The retyped password is not correct.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-held components are disposed only on an explicit dispose, not when called
            // with disposing false.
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
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.tbPassword1 = new System.Windows.Forms.TextBox();
            this.tbPassword2 = new System.Windows.Forms.TextBox();
            this.lPassword1 = new System.Windows.Forms.Label();
            this.lPassword2 = new System.Windows.Forms.Label();
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(152, 152);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Cancel";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOK.Location = new System.Drawing.Point(47, 152);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 30);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "OK";
            this.btOK.UseVisualStyleBackColor = true;
            // 
            // tbPassword1
            // 
            this.tbPassword1.Location = new System.Drawing.Point(47, 75);
            this.tbPassword1.Name = "tbPassword1";
            this.tbPassword1.Size = new System.Drawing.Size(205, 20);
            this.tbPassword1.TabIndex = 2;
            this.tbPassword1.UseSystemPasswordChar = true;
            // 
            // tbPassword2
            // 
            this.tbPassword2.Location = new System.Drawing.Point(47, 114);
            this.tbPassword2.Name = "tbPassword2";
            this.tbPassword2.Size = new System.Drawing.Size(205, 20);
            this.tbPassword2.TabIndex = 3;
            this.tbPassword2.UseSystemPasswordChar = true;
            // 
            // lPassword1
            // 
            this.lPassword1.AutoSize = true;
            this.lPassword1.Location = new System.Drawing.Point(44, 59);
            this.lPassword1.Name = "lPassword1";
            this.lPassword1.Size = new System.Drawing.Size(81, 13);
            this.lPassword1.TabIndex = 9;
            this.lPassword1.Text = "New Password:";
            // 
            // lPassword2
            // 
            this.lPassword2.AutoSize = true;
            this.lPassword2.Location = new System.Drawing.Point(44, 98);
            this.lPassword2.Name = "lPassword2";
            this.lPassword2.Size = new System.Drawing.Size(124, 13);
            this.lPassword2.TabIndex = 10;
            this.lPassword2.Text = "New Password (Retype):";
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(44, 20);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(38, 13);
            this.lName.TabIndex = 12;
            this.lName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(47, 36);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(205, 20);
            this.tbName.TabIndex = 1;
            // 
            // FormPassword
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(294, 212);
            this.Controls.Add(this.lName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lPassword2);
            this.Controls.Add(this.lPassword1);
            this.Controls.Add(this.tbPassword2);
            this.Controls.Add(this.tbPassword1);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Password";
            this.Load += new System.EventHandler(this.FormPassword_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPassword_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lPassword1;
        private System.Windows.Forms.Label lPassword2;
        /// <summary>
        /// Public so code outside the form can compare or read the entries after the dialog closes.
        /// </summary>
        public System.Windows.Forms.TextBox tbPassword1;
        public System.Windows.Forms.TextBox tbPassword2;
        private System.Windows.Forms.Label lName;
        public System.Windows.Forms.TextBox tbName;
    }
}

namespace SoldeTo
{
    partial class OSUtility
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
            this.labelLocalIP = new System.Windows.Forms.Label();
            this.labelMachine = new System.Windows.Forms.Label();
            this.comboBoxMachine = new System.Windows.Forms.ComboBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.labelReachable = new System.Windows.Forms.Label();
            this.labelOSVersion = new System.Windows.Forms.Label();
            this.labelOSChannel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelLocalIP
            // 
            this.labelLocalIP.AutoSize = true;
            this.labelLocalIP.Location = new System.Drawing.Point(12, 12);
            this.labelLocalIP.Name = "labelLocalIP";
            this.labelLocalIP.Size = new System.Drawing.Size(50, 13);
            this.labelLocalIP.TabIndex = 0;
            this.labelLocalIP.Text = "Local IP:";
            // 
            // labelMachine
            // 
            this.labelMachine.AutoSize = true;
            this.labelMachine.Location = new System.Drawing.Point(12, 40);
            this.labelMachine.Name = "labelMachine";
            this.labelMachine.Size = new System.Drawing.Size(62, 13);
            this.labelMachine.TabIndex = 1;
            this.labelMachine.Text = "Machine IP";
            // 
            // comboBoxMachine
            // 
            this.comboBoxMachine.Location = new System.Drawing.Point(90, 37);
            this.comboBoxMachine.Name = "comboBoxMachine";
            this.comboBoxMachine.Size = new System.Drawing.Size(140, 21);
            this.comboBoxMachine.TabIndex = 2;
            this.comboBoxMachine.SelectedIndexChanged += new System.EventHandler(this.comboBoxMachine_SelectedIndexChanged);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 68);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 3;
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(90, 65);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(140, 20);
            this.textBoxName.TabIndex = 4;
            // 
            // buttonCheck
            // 
            this.buttonCheck.Location = new System.Drawing.Point(240, 36);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Size = new System.Drawing.Size(75, 23);
            this.buttonCheck.TabIndex = 5;
            this.buttonCheck.Text = "Check";
            this.buttonCheck.UseVisualStyleBackColor = true;
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            // 
            // labelReachable
            // 
            this.labelReachable.AutoSize = true;
            this.labelReachable.Location = new System.Drawing.Point(12, 100);
            this.labelReachable.Name = "labelReachable";
            this.labelReachable.Size = new System.Drawing.Size(62, 13);
            this.labelReachable.TabIndex = 6;
            this.labelReachable.Text = "Reachable:";
            // 
            // labelOSVersion
            // 
            this.labelOSVersion.AutoSize = true;
            this.labelOSVersion.Location = new System.Drawing.Point(12, 122);
            this.labelOSVersion.Name = "labelOSVersion";
            this.labelOSVersion.Size = new System.Drawing.Size(63, 13);
            this.labelOSVersion.TabIndex = 7;
            this.labelOSVersion.Text = "OS Version:";
            // 
            // labelOSChannel
            // 
            this.labelOSChannel.AutoSize = true;
            this.labelOSChannel.Location = new System.Drawing.Point(12, 144);
            this.labelOSChannel.Name = "labelOSChannel";
            this.labelOSChannel.Size = new System.Drawing.Size(65, 13);
            this.labelOSChannel.TabIndex = 8;
            this.labelOSChannel.Text = "OS Channel:";
            // 
            // OSUtility
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(328, 170);
            this.Controls.Add(this.labelOSChannel);
            this.Controls.Add(this.labelOSVersion);
            this.Controls.Add(this.labelReachable);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.comboBoxMachine);
            this.Controls.Add(this.labelMachine);
            this.Controls.Add(this.labelLocalIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "OSUtility";
            this.Text = "ALNORIO OS Utility";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OSUtility_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelLocalIP;
        private System.Windows.Forms.Label labelMachine;
        private System.Windows.Forms.ComboBox comboBoxMachine;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.Label labelReachable;
        private System.Windows.Forms.Label labelOSVersion;
        private System.Windows.Forms.Label labelOSChannel;
    }
}

namespace SmartConsole
{
    partial class ConnectForm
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
            this.localIPaddressTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radioButtonHeartbeat = new System.Windows.Forms.RadioButton();
            this.IPTextBox2 = new System.Windows.Forms.TextBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.IPTextBox4 = new System.Windows.Forms.TextBox();
            this.IPTextBox1 = new System.Windows.Forms.TextBox();
            this.IPTextBox3 = new System.Windows.Forms.TextBox();
            this.labelStatus = new System.Windows.Forms.Label();
            this.buttonActivityLog = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // localIPaddressTextBox
            // 
            this.localIPaddressTextBox.Enabled = false;
            this.localIPaddressTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.localIPaddressTextBox.Location = new System.Drawing.Point(76, 12);
            this.localIPaddressTextBox.Name = "localIPaddressTextBox";
            this.localIPaddressTextBox.Size = new System.Drawing.Size(124, 20);
            this.localIPaddressTextBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "My IP:";
            // 
            // radioButtonHeartbeat
            // 
            this.radioButtonHeartbeat.AutoCheck = false;
            this.radioButtonHeartbeat.AutoSize = true;
            this.radioButtonHeartbeat.Location = new System.Drawing.Point(204, 42);
            this.radioButtonHeartbeat.Name = "radioButtonHeartbeat";
            this.radioButtonHeartbeat.Size = new System.Drawing.Size(14, 13);
            this.radioButtonHeartbeat.TabIndex = 39;
            this.radioButtonHeartbeat.TabStop = true;
            this.radioButtonHeartbeat.UseVisualStyleBackColor = true;
            // 
            // IPTextBox2
            // 
            this.IPTextBox2.Location = new System.Drawing.Point(108, 38);
            this.IPTextBox2.Name = "IPTextBox2";
            this.IPTextBox2.Size = new System.Drawing.Size(26, 20);
            this.IPTextBox2.TabIndex = 35;
            // 
            // connectButton
            // 
            this.connectButton.BackColor = System.Drawing.Color.LightGreen;
            this.connectButton.Location = new System.Drawing.Point(76, 64);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new System.Drawing.Size(75, 23);
            this.connectButton.TabIndex = 38;
            this.connectButton.Text = "Connect";
            this.connectButton.UseVisualStyleBackColor = false;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // IPTextBox4
            // 
            this.IPTextBox4.Location = new System.Drawing.Point(172, 38);
            this.IPTextBox4.Name = "IPTextBox4";
            this.IPTextBox4.Size = new System.Drawing.Size(26, 20);
            this.IPTextBox4.TabIndex = 37;
            // 
            // IPTextBox1
            // 
            this.IPTextBox1.Location = new System.Drawing.Point(76, 38);
            this.IPTextBox1.Name = "IPTextBox1";
            this.IPTextBox1.Size = new System.Drawing.Size(26, 20);
            this.IPTextBox1.TabIndex = 34;
            // 
            // IPTextBox3
            // 
            this.IPTextBox3.Location = new System.Drawing.Point(140, 38);
            this.IPTextBox3.Name = "IPTextBox3";
            this.IPTextBox3.Size = new System.Drawing.Size(26, 20);
            this.IPTextBox3.TabIndex = 36;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.Location = new System.Drawing.Point(12, 104);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(10, 13);
            this.labelStatus.TabIndex = 42;
            this.labelStatus.Text = " ";
            // 
            // buttonActivityLog
            // 
            this.buttonActivityLog.Location = new System.Drawing.Point(72, 99);
            this.buttonActivityLog.Name = "buttonActivityLog";
            this.buttonActivityLog.Size = new System.Drawing.Size(83, 23);
            this.buttonActivityLog.TabIndex = 43;
            this.buttonActivityLog.Text = "Activity Log";
            this.buttonActivityLog.UseVisualStyleBackColor = true;
            this.buttonActivityLog.Visible = false;
            this.buttonActivityLog.Click += new System.EventHandler(this.buttonActivityLog_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "ALNORIO IP:";
            // 
            // ConnectForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(227, 135);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonActivityLog);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.radioButtonHeartbeat);
            this.Controls.Add(this.IPTextBox2);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.IPTextBox4);
            this.Controls.Add(this.IPTextBox1);
            this.Controls.Add(this.IPTextBox3);
            this.Controls.Add(this.localIPaddressTextBox);
            this.Controls.Add(this.label1);
            this.Name = "ConnectForm";
            this.Text = "ConnectForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnectForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox localIPaddressTextBox;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.RadioButton radioButtonHeartbeat;
        private System.Windows.Forms.TextBox IPTextBox2;
        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.TextBox IPTextBox4;
        private System.Windows.Forms.TextBox IPTextBox1;
        private System.Windows.Forms.TextBox IPTextBox3;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.Button buttonActivityLog;
        private System.Windows.Forms.Label label2;
    }
}

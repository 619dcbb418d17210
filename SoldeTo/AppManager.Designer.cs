namespace SoldeTo
{
    partial class AppManager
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
            this.labelApp = new System.Windows.Forms.Label();
            this.appComboBox = new System.Windows.Forms.ComboBox();
            this.labelAccessCode = new System.Windows.Forms.Label();
            this.accessCodeBox = new System.Windows.Forms.TextBox();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.progressBarDownload = new System.Windows.Forms.ProgressBar();
            this.statusBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // labelApp
            // 
            this.labelApp.AutoSize = true;
            this.labelApp.Location = new System.Drawing.Point(12, 15);
            this.labelApp.Name = "labelApp";
            this.labelApp.Size = new System.Drawing.Size(26, 13);
            this.labelApp.TabIndex = 0;
            this.labelApp.Text = "App";
            // 
            // appComboBox
            // 
            this.appComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.appComboBox.Items.AddRange(new object[] {
            "AVS",
            "File Manager",
            "Inverter Manager",
            "Origins Manager",
            "Tools Manager",
            "Zone Manager"});
            this.appComboBox.Location = new System.Drawing.Point(100, 12);
            this.appComboBox.Name = "appComboBox";
            this.appComboBox.Size = new System.Drawing.Size(200, 21);
            this.appComboBox.TabIndex = 3;
            // 
            // labelAccessCode
            // 
            this.labelAccessCode.AutoSize = true;
            this.labelAccessCode.Location = new System.Drawing.Point(12, 45);
            this.labelAccessCode.Name = "labelAccessCode";
            this.labelAccessCode.Size = new System.Drawing.Size(71, 13);
            this.labelAccessCode.TabIndex = 2;
            this.labelAccessCode.Text = "Access Code";
            // 
            // accessCodeBox
            // 
            this.accessCodeBox.Location = new System.Drawing.Point(100, 42);
            this.accessCodeBox.Name = "accessCodeBox";
            this.accessCodeBox.Size = new System.Drawing.Size(200, 20);
            this.accessCodeBox.TabIndex = 1;
            // 
            // buttonInstall
            // 
            this.buttonInstall.Location = new System.Drawing.Point(144, 72);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Size = new System.Drawing.Size(75, 23);
            this.buttonInstall.TabIndex = 4;
            this.buttonInstall.Text = "Install";
            this.buttonInstall.UseVisualStyleBackColor = true;
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(225, 72);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 5;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // progressBarDownload
            // 
            this.progressBarDownload.Location = new System.Drawing.Point(12, 104);
            this.progressBarDownload.Name = "progressBarDownload";
            this.progressBarDownload.Size = new System.Drawing.Size(288, 16);
            this.progressBarDownload.TabIndex = 6;
            // 
            // statusBox
            // 
            this.statusBox.Location = new System.Drawing.Point(12, 128);
            this.statusBox.Multiline = true;
            this.statusBox.Name = "statusBox";
            this.statusBox.ReadOnly = true;
            this.statusBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.statusBox.Size = new System.Drawing.Size(288, 90);
            this.statusBox.TabIndex = 7;
            this.statusBox.TabStop = false;
            // 
            // AppManager
            // 
            this.AcceptButton = this.buttonInstall;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 230);
            this.Controls.Add(this.statusBox);
            this.Controls.Add(this.progressBarDownload);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.accessCodeBox);
            this.Controls.Add(this.labelAccessCode);
            this.Controls.Add(this.appComboBox);
            this.Controls.Add(this.labelApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AppManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Install App";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelApp;
        public System.Windows.Forms.ComboBox appComboBox;
        private System.Windows.Forms.Label labelAccessCode;
        public System.Windows.Forms.TextBox accessCodeBox;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.ProgressBar progressBarDownload;
        public System.Windows.Forms.TextBox statusBox;
    }
}

namespace SoldeTo
{
	partial class OfflineInstallation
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
			this.labelTitle = new System.Windows.Forms.Label();
			this.buttonContinue = new System.Windows.Forms.Button();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.backgroundWorkerFileDownload = new System.ComponentModel.BackgroundWorker();
			this.pictureBoxExit = new CustomPictureBox();
			this.panelDownload = new System.Windows.Forms.Panel();
			this.statusLabel = new System.Windows.Forms.Label();
			this.statusBox = new System.Windows.Forms.TextBox();
			this.downloadProgress = new System.Windows.Forms.ProgressBar();
			this.labelPercent = new System.Windows.Forms.Label();
			this.downloadText = new System.Windows.Forms.Label();
			this.labelMessage = new System.Windows.Forms.Label();
			this.textBoxStep1 = new System.Windows.Forms.TextBox();
			this.textBoxStep2 = new System.Windows.Forms.TextBox();
			this.textBoxStep3 = new System.Windows.Forms.TextBox();
			this.checkBoxConfirmStep1 = new System.Windows.Forms.CheckBox();
			this.checkBoxConfirmStep3 = new System.Windows.Forms.CheckBox();
			this.textBoxSystemCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.linkLabelRouterShop = new System.Windows.Forms.LinkLabel();
			this.panelMain = new System.Windows.Forms.Panel();
			this.linkAppManager = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).BeginInit();
			this.panelDownload.SuspendLayout();
			this.panelMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.AutoSize = true;
			this.labelTitle.BackColor = System.Drawing.Color.Transparent;
			this.labelTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTitle.ForeColor = System.Drawing.Color.White;
			this.labelTitle.Location = new System.Drawing.Point(2, 3);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new System.Drawing.Size(139, 19);
			this.labelTitle.TabIndex = 13;
			this.labelTitle.Text = "Offline Installation";
			this.labelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_MouseDown);
			this.labelTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.form_MouseMove);
			this.labelTitle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.form_MouseUp);
			// 
			// buttonContinue
			// 
			this.buttonContinue.Location = new System.Drawing.Point(358, 299);
			this.buttonContinue.Name = "buttonContinue";
			this.buttonContinue.Size = new System.Drawing.Size(75, 23);
			this.buttonContinue.TabIndex = 26;
			this.buttonContinue.Text = "Continue";
			this.buttonContinue.UseVisualStyleBackColor = true;
			this.buttonContinue.Click += new System.EventHandler(this.buttonContinue_Click);
			// 
			// backgroundWorkerFileDownload
			// 
			this.backgroundWorkerFileDownload.WorkerReportsProgress = true;
			this.backgroundWorkerFileDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerFileDownload_DoWork);
			this.backgroundWorkerFileDownload.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerFileDownload_ProgressChanged);
			this.backgroundWorkerFileDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerFileDownload_RunWorkerCompleted);
			// 
			// pictureBoxExit
			// 
			this.pictureBoxExit.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxExit.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.grey_close_button));
			this.pictureBoxExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.pictureBoxExit.Location = new System.Drawing.Point(435, 6);
			this.pictureBoxExit.Name = "pictureBoxExit";
			this.pictureBoxExit.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxExit.TabIndex = 12;
			this.pictureBoxExit.TabStop = false;
			this.pictureBoxExit.MouseEnter += new System.EventHandler(this.pictureBoxExit_MouseEnter);
			this.pictureBoxExit.MouseLeave += new System.EventHandler(this.pictureBoxExit_MouseLeave);
			this.pictureBoxExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxExit_MouseUp);
			// 
			// panelDownload
			// 
			this.panelDownload.BackColor = System.Drawing.Color.Transparent;
			this.panelDownload.Controls.Add(this.downloadText);
			this.panelDownload.Controls.Add(this.labelPercent);
			this.panelDownload.Controls.Add(this.downloadProgress);
			this.panelDownload.Controls.Add(this.statusBox);
			this.panelDownload.Controls.Add(this.statusLabel);
			this.panelDownload.Location = new System.Drawing.Point(6, 36);
			this.panelDownload.Name = "panelDownload";
			this.panelDownload.Size = new System.Drawing.Size(442, 257);
			this.panelDownload.TabIndex = 37;
			// 
			// statusLabel
			// 
			this.statusLabel.AutoSize = true;
			this.statusLabel.BackColor = System.Drawing.Color.Transparent;
			this.statusLabel.Location = new System.Drawing.Point(14, 159);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(37, 13);
			this.statusLabel.TabIndex = 14;
			this.statusLabel.Text = "Status";
			// 
			// statusBox
			// 
			this.statusBox.Location = new System.Drawing.Point(14, 175);
			this.statusBox.MaxLength = 100;
			this.statusBox.Multiline = true;
			this.statusBox.Name = "statusBox";
			this.statusBox.ReadOnly = true;
			this.statusBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.statusBox.Size = new System.Drawing.Size(410, 71);
			this.statusBox.TabIndex = 13;
			this.statusBox.TabStop = false;
			// 
			// downloadProgress
			// 
			this.downloadProgress.Location = new System.Drawing.Point(112, 79);
			this.downloadProgress.Name = "downloadProgress";
			this.downloadProgress.Size = new System.Drawing.Size(191, 23);
			this.downloadProgress.TabIndex = 10;
			// 
			// labelPercent
			// 
			this.labelPercent.AutoSize = true;
			this.labelPercent.Location = new System.Drawing.Point(306, 84);
			this.labelPercent.Name = "labelPercent";
			this.labelPercent.Size = new System.Drawing.Size(24, 13);
			this.labelPercent.TabIndex = 12;
			this.labelPercent.Text = "0 %";
			// 
			// downloadText
			// 
			this.downloadText.AutoSize = true;
			this.downloadText.Location = new System.Drawing.Point(112, 60);
			this.downloadText.Name = "downloadText";
			this.downloadText.Size = new System.Drawing.Size(99, 13);
			this.downloadText.TabIndex = 11;
			this.downloadText.Text = "Download Progress";
			// 
			// labelMessage
			// 
			this.labelMessage.AutoSize = true;
			this.labelMessage.BackColor = System.Drawing.Color.Transparent;
			this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMessage.Location = new System.Drawing.Point(11, 20);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(421, 16);
			this.labelMessage.TabIndex = 28;
			this.labelMessage.Text = "Please perform the following three steps before proceeding ";
			// 
			// textBoxStep1
			// 
			this.textBoxStep1.Location = new System.Drawing.Point(14, 43);
			this.textBoxStep1.Multiline = true;
			this.textBoxStep1.Name = "textBoxStep1";
			this.textBoxStep1.ReadOnly = true;
			this.textBoxStep1.Size = new System.Drawing.Size(418, 20);
			this.textBoxStep1.TabIndex = 29;
			// 
			// textBoxStep2
			// 
			this.textBoxStep2.Location = new System.Drawing.Point(14, 104);
			this.textBoxStep2.Multiline = true;
			this.textBoxStep2.Name = "textBoxStep2";
			this.textBoxStep2.ReadOnly = true;
			this.textBoxStep2.Size = new System.Drawing.Size(418, 50);
			this.textBoxStep2.TabIndex = 30;
			// 
			// textBoxStep3
			// 
			this.textBoxStep3.Location = new System.Drawing.Point(14, 189);
			this.textBoxStep3.Multiline = true;
			this.textBoxStep3.Name = "textBoxStep3";
			this.textBoxStep3.ReadOnly = true;
			this.textBoxStep3.Size = new System.Drawing.Size(418, 33);
			this.textBoxStep3.TabIndex = 31;
			// 
			// checkBoxConfirmStep1
			// 
			this.checkBoxConfirmStep1.AutoSize = true;
			this.checkBoxConfirmStep1.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxConfirmStep1.Location = new System.Drawing.Point(14, 69);
			this.checkBoxConfirmStep1.Name = "checkBoxConfirmStep1";
			this.checkBoxConfirmStep1.Size = new System.Drawing.Size(116, 17);
			this.checkBoxConfirmStep1.TabIndex = 32;
			this.checkBoxConfirmStep1.Text = "Confirm Completion";
			this.checkBoxConfirmStep1.UseVisualStyleBackColor = false;
			// 
			// checkBoxConfirmStep3
			// 
			this.checkBoxConfirmStep3.AutoSize = true;
			this.checkBoxConfirmStep3.BackColor = System.Drawing.Color.Transparent;
			this.checkBoxConfirmStep3.Location = new System.Drawing.Point(14, 231);
			this.checkBoxConfirmStep3.Name = "checkBoxConfirmStep3";
			this.checkBoxConfirmStep3.Size = new System.Drawing.Size(116, 17);
			this.checkBoxConfirmStep3.TabIndex = 33;
			this.checkBoxConfirmStep3.Text = "Confirm Completion";
			this.checkBoxConfirmStep3.UseVisualStyleBackColor = false;
			// 
			// textBoxSystemCode
			// 
			this.textBoxSystemCode.Location = new System.Drawing.Point(114, 156);
			this.textBoxSystemCode.Name = "textBoxSystemCode";
			this.textBoxSystemCode.Size = new System.Drawing.Size(100, 20);
			this.textBoxSystemCode.TabIndex = 34;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(11, 159);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(97, 13);
			this.label1.TabIndex = 35;
			this.label1.Text = "Enter System Code";
			// 
			// linkLabelRouterShop
			// 
			this.linkLabelRouterShop.AutoSize = true;
			this.linkLabelRouterShop.BackColor = System.Drawing.SystemColors.Control;
			this.linkLabelRouterShop.LinkArea = new System.Windows.Forms.LinkArea(0, 15);
			this.linkLabelRouterShop.Location = new System.Drawing.Point(16, 208);
			this.linkLabelRouterShop.Name = "linkLabelRouterShop";
			this.linkLabelRouterShop.Size = new System.Drawing.Size(92, 13);
			this.linkLabelRouterShop.TabIndex = 36;
			this.linkLabelRouterShop.TabStop = true;
			this.linkLabelRouterShop.Text = "CNC Router Shop";
			// 
			// panelMain
			// 
			this.panelMain.BackColor = System.Drawing.Color.Transparent;
			this.panelMain.Controls.Add(this.linkAppManager);
			this.panelMain.Controls.Add(this.linkLabelRouterShop);
			this.panelMain.Controls.Add(this.label1);
			this.panelMain.Controls.Add(this.textBoxSystemCode);
			this.panelMain.Controls.Add(this.checkBoxConfirmStep3);
			this.panelMain.Controls.Add(this.checkBoxConfirmStep1);
			this.panelMain.Controls.Add(this.textBoxStep3);
			this.panelMain.Controls.Add(this.textBoxStep2);
			this.panelMain.Controls.Add(this.textBoxStep1);
			this.panelMain.Controls.Add(this.labelMessage);
			this.panelMain.Location = new System.Drawing.Point(6, 36);
			this.panelMain.Name = "panelMain";
			this.panelMain.Size = new System.Drawing.Size(442, 257);
			this.panelMain.TabIndex = 28;
			// 
			// linkAppManager
			// 
			this.linkAppManager.AutoSize = true;
			this.linkAppManager.BackColor = System.Drawing.SystemColors.Control;
			this.linkAppManager.LinkArea = new System.Windows.Forms.LinkArea(0, 11);
			this.linkAppManager.Location = new System.Drawing.Point(43, 46);
			this.linkAppManager.Name = "linkAppManager";
			this.linkAppManager.Size = new System.Drawing.Size(71, 13);
			this.linkAppManager.TabIndex = 37;
			this.linkAppManager.TabStop = true;
			this.linkAppManager.Text = "App Manager";
			this.linkAppManager.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAppManager_LinkClicked);
			// 
			// OfflineInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(Properties.Resources.window));
			this.ClientSize = new System.Drawing.Size(460, 330);
			this.Controls.Add(this.buttonContinue);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.pictureBoxExit);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelDownload);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "OfflineInstallation";
			this.Text = "OfflineInstallation";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OfflineInstallation_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.form_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.form_MouseUp);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).EndInit();
			this.panelDownload.ResumeLayout(false);
			this.panelDownload.PerformLayout();
			this.panelMain.ResumeLayout(false);
			this.panelMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label labelTitle;
		private CustomPictureBox pictureBoxExit;
		private System.Windows.Forms.Button buttonContinue;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.ComponentModel.BackgroundWorker backgroundWorkerFileDownload;
		private System.Windows.Forms.Panel panelDownload;
		private System.Windows.Forms.Label downloadText;
		private System.Windows.Forms.Label labelPercent;
		private System.Windows.Forms.ProgressBar downloadProgress;
		public System.Windows.Forms.TextBox statusBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Label labelMessage;
		private System.Windows.Forms.TextBox textBoxStep1;
		private System.Windows.Forms.TextBox textBoxStep2;
		private System.Windows.Forms.TextBox textBoxStep3;
		private System.Windows.Forms.CheckBox checkBoxConfirmStep1;
		private System.Windows.Forms.CheckBox checkBoxConfirmStep3;
		private System.Windows.Forms.TextBox textBoxSystemCode;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel linkLabelRouterShop;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.LinkLabel linkAppManager;
	}
}

namespace AVS_Setup_Verify
{
    partial class SetupAVSForm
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
            this.VerifyCameraButton = new System.Windows.Forms.Button();
            this.ConfigureAVSCamera = new System.Windows.Forms.Button();
            this.videoSourcePlayer = new AForge.Controls.VideoSourcePlayer();
            this.ipBox4 = new System.Windows.Forms.TextBox();
            this.labelIPAddr = new System.Windows.Forms.Label();
            this.buttonOKCamera = new System.Windows.Forms.Button();
            this.ipBox1 = new System.Windows.Forms.TextBox();
            this.ipBox2 = new System.Windows.Forms.TextBox();
            this.ipBox3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.RotateImageButton = new System.Windows.Forms.Button();
            this.cameraData = new System.Windows.Forms.DataGridView();
            this.CameraProperty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actualValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expectedValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.labelStatus = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.cameraData)).BeginInit();
            this.SuspendLayout();
            // 
            // VerifyCameraButton
            // 
            this.VerifyCameraButton.Enabled = false;
            this.VerifyCameraButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.VerifyCameraButton.Location = new System.Drawing.Point(444, 589);
            this.VerifyCameraButton.Name = "VerifyCameraButton";
            this.VerifyCameraButton.Size = new System.Drawing.Size(190, 31);
            this.VerifyCameraButton.TabIndex = 7;
            this.VerifyCameraButton.Text = "Verify Image";
            this.VerifyCameraButton.UseVisualStyleBackColor = true;
            this.VerifyCameraButton.Click += new System.EventHandler(this.VerifyCameraButton_Click);
            // 
            // ConfigureAVSCamera
            // 
            this.ConfigureAVSCamera.Enabled = false;
            this.ConfigureAVSCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.ConfigureAVSCamera.Location = new System.Drawing.Point(444, 552);
            this.ConfigureAVSCamera.Name = "ConfigureAVSCamera";
            this.ConfigureAVSCamera.Size = new System.Drawing.Size(190, 31);
            this.ConfigureAVSCamera.TabIndex = 6;
            this.ConfigureAVSCamera.Text = "Configure AVS Camera";
            this.ConfigureAVSCamera.UseVisualStyleBackColor = true;
            this.ConfigureAVSCamera.Click += new System.EventHandler(this.ConfigureAVSCamera_Click);
            // 
            // videoSourcePlayer
            // 
            this.videoSourcePlayer.Location = new System.Drawing.Point(3, 61);
            this.videoSourcePlayer.Name = "videoSourcePlayer";
            this.videoSourcePlayer.Size = new System.Drawing.Size(640, 480);
            this.videoSourcePlayer.TabIndex = 8;
            this.videoSourcePlayer.VideoSource = null;
            // 
            // ipBox4
            // 
            this.ipBox4.Location = new System.Drawing.Point(330, 31);
            this.ipBox4.MaxLength = 3;
            this.ipBox4.Name = "ipBox4";
            this.ipBox4.Size = new System.Drawing.Size(68, 20);
            this.ipBox4.TabIndex = 4;
            this.ipBox4.TextChanged += new System.EventHandler(this.textboxChanged);
            // 
            // labelIPAddr
            // 
            this.labelIPAddr.AutoSize = true;
            this.labelIPAddr.BackColor = System.Drawing.Color.Transparent;
            this.labelIPAddr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.labelIPAddr.Location = new System.Drawing.Point(27, 9);
            this.labelIPAddr.Name = "labelIPAddr";
            this.labelIPAddr.Size = new System.Drawing.Size(115, 17);
            this.labelIPAddr.TabIndex = 7;
            this.labelIPAddr.Text = "Enter Camera IP:";
            // 
            // buttonOKCamera
            // 
            this.buttonOKCamera.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOKCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.buttonOKCamera.Location = new System.Drawing.Point(444, 29);
            this.buttonOKCamera.Name = "buttonOKCamera";
            this.buttonOKCamera.Size = new System.Drawing.Size(75, 23);
            this.buttonOKCamera.TabIndex = 5;
            this.buttonOKCamera.Text = "Connect";
            this.buttonOKCamera.UseVisualStyleBackColor = true;
            this.buttonOKCamera.Click += new System.EventHandler(this.buttonOKCamera_Click);
            // 
            // ipBox1
            // 
            this.ipBox1.Location = new System.Drawing.Point(30, 31);
            this.ipBox1.MaxLength = 3;
            this.ipBox1.Name = "ipBox1";
            this.ipBox1.Size = new System.Drawing.Size(68, 20);
            this.ipBox1.TabIndex = 1;
            this.ipBox1.TextChanged += new System.EventHandler(this.textboxChanged);
            // 
            // ipBox2
            // 
            this.ipBox2.Location = new System.Drawing.Point(130, 31);
            this.ipBox2.MaxLength = 3;
            this.ipBox2.Name = "ipBox2";
            this.ipBox2.Size = new System.Drawing.Size(68, 20);
            this.ipBox2.TabIndex = 2;
            this.ipBox2.TextChanged += new System.EventHandler(this.textboxChanged);
            // 
            // ipBox3
            // 
            this.ipBox3.Location = new System.Drawing.Point(230, 31);
            this.ipBox3.MaxLength = 3;
            this.ipBox3.Name = "ipBox3";
            this.ipBox3.Size = new System.Drawing.Size(68, 20);
            this.ipBox3.TabIndex = 3;
            this.ipBox3.TextChanged += new System.EventHandler(this.textboxChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(102, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 31);
            this.label1.TabIndex = 15;
            this.label1.Text = ".";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(202, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 31);
            this.label2.TabIndex = 16;
            this.label2.Text = ".";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(302, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(23, 31);
            this.label3.TabIndex = 17;
            this.label3.Text = ".";
            // 
            // RotateImageButton
            // 
            this.RotateImageButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.RotateImageButton.Location = new System.Drawing.Point(444, 626);
            this.RotateImageButton.Name = "RotateImageButton";
            this.RotateImageButton.Size = new System.Drawing.Size(190, 31);
            this.RotateImageButton.TabIndex = 23;
            this.RotateImageButton.Text = "Rotate Image";
            this.RotateImageButton.UseVisualStyleBackColor = true;
            this.RotateImageButton.Click += new System.EventHandler(this.RotateImageButton_Click);
            // 
            // cameraData
            // 
            this.cameraData.BackgroundColor = System.Drawing.SystemColors.Menu;
            this.cameraData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cameraData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cameraData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CameraProperty,
            this.actualValue,
            this.expectedValue});
            this.cameraData.Location = new System.Drawing.Point(12, 553);
            this.cameraData.Name = "cameraData";
            this.cameraData.Size = new System.Drawing.Size(343, 111);
            this.cameraData.TabIndex = 30;
            // 
            // CameraProperty
            // 
            this.CameraProperty.HeaderText = "Camera Property";
            this.CameraProperty.Name = "CameraProperty";
            // 
            // actualValue
            // 
            this.actualValue.HeaderText = "Actual Value";
            this.actualValue.Name = "actualValue";
            // 
            // expectedValue
            // 
            this.expectedValue.HeaderText = "Expected Value";
            this.expectedValue.Name = "expectedValue";
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F);
            this.buttonDisconnect.Location = new System.Drawing.Point(541, 29);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(93, 23);
            this.buttonDisconnect.TabIndex = 31;
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.UseVisualStyleBackColor = true;
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSize = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelStatus.ForeColor = System.Drawing.Color.Red;
            this.labelStatus.Location = new System.Drawing.Point(441, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(169, 18);
            this.labelStatus.TabIndex = 32;
            this.labelStatus.Text = "Status: Disconnected";
            // 
            // SetupAVSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(646, 676);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.cameraData);
            this.Controls.Add(this.labelIPAddr);
            this.Controls.Add(this.RotateImageButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ipBox3);
            this.Controls.Add(this.ipBox2);
            this.Controls.Add(this.ipBox1);
            this.Controls.Add(this.ipBox4);
            this.Controls.Add(this.buttonOKCamera);
            this.Controls.Add(this.ConfigureAVSCamera);
            this.Controls.Add(this.VerifyCameraButton);
            this.Controls.Add(this.videoSourcePlayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SetupAVSForm";
            this.Text = "Setup AVS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SetupAVSForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cameraData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button VerifyCameraButton;
        private System.Windows.Forms.Button ConfigureAVSCamera;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer;
        private System.Windows.Forms.TextBox ipBox4;
        private System.Windows.Forms.Label labelIPAddr;
        private System.Windows.Forms.Button buttonOKCamera;
        private System.Windows.Forms.TextBox ipBox1;
        private System.Windows.Forms.TextBox ipBox2;
        private System.Windows.Forms.TextBox ipBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button RotateImageButton;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.DataGridView cameraData;
        private System.Windows.Forms.DataGridViewTextBoxColumn CameraProperty;
        private System.Windows.Forms.DataGridViewTextBoxColumn actualValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn expectedValue;
        private System.Windows.Forms.Button buttonDisconnect;
        private System.Windows.Forms.Label labelStatus;
    }
}

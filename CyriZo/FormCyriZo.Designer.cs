namespace CyriZo
{
    partial class FormCyriZo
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
            this.groupBoxNetworkParameters = new System.Windows.Forms.GroupBox();
            this.buttonSaveParameters = new System.Windows.Forms.Button();
            this.textBoxNetworkHelp = new System.Windows.Forms.TextBox();
            this.buttonNetworkProperties = new System.Windows.Forms.Button();
            this.labelName = new System.Windows.Forms.Label();
            this.labelDNSNote = new System.Windows.Forms.Label();
            this.textBoxDNSIP4 = new System.Windows.Forms.TextBox();
            this.textBoxDNSIP3 = new System.Windows.Forms.TextBox();
            this.textBoxDNSIP2 = new System.Windows.Forms.TextBox();
            this.textBoxDNSIP1 = new System.Windows.Forms.TextBox();
            this.labelDNSIP = new System.Windows.Forms.Label();
            this.labelDomainNote = new System.Windows.Forms.Label();
            this.labelWinsIPNote = new System.Windows.Forms.Label();
            this.textBoxWINSIP4 = new System.Windows.Forms.TextBox();
            this.textBoxWINSIP3 = new System.Windows.Forms.TextBox();
            this.textBoxWINSIP2 = new System.Windows.Forms.TextBox();
            this.textBoxWINSIP1 = new System.Windows.Forms.TextBox();
            this.labelWinsIP = new System.Windows.Forms.Label();
            this.textBoxDomain = new System.Windows.Forms.TextBox();
            this.labelDomainParameters = new System.Windows.Forms.Label();
            this.radioButtonWorkgroup = new System.Windows.Forms.RadioButton();
            this.radioButtonDomain = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonActivate = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelA2MCIP = new System.Windows.Forms.Label();
            this.textBoxIP4 = new System.Windows.Forms.TextBox();
            this.textBoxIP3 = new System.Windows.Forms.TextBox();
            this.textBoxIP2 = new System.Windows.Forms.TextBox();
            this.textBoxIP1 = new System.Windows.Forms.TextBox();
            this.groupBoxNetworkParameters.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxNetworkParameters
            // 
            this.groupBoxNetworkParameters.Controls.Add(this.buttonSaveParameters);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxNetworkHelp);
            this.groupBoxNetworkParameters.Controls.Add(this.buttonNetworkProperties);
            this.groupBoxNetworkParameters.Controls.Add(this.labelName);
            this.groupBoxNetworkParameters.Controls.Add(this.labelDNSNote);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxDNSIP4);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxDNSIP3);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxDNSIP2);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxDNSIP1);
            this.groupBoxNetworkParameters.Controls.Add(this.labelDNSIP);
            this.groupBoxNetworkParameters.Controls.Add(this.labelDomainNote);
            this.groupBoxNetworkParameters.Controls.Add(this.labelWinsIPNote);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxWINSIP4);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxWINSIP3);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxWINSIP2);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxWINSIP1);
            this.groupBoxNetworkParameters.Controls.Add(this.labelWinsIP);
            this.groupBoxNetworkParameters.Controls.Add(this.textBoxDomain);
            this.groupBoxNetworkParameters.Controls.Add(this.labelDomainParameters);
            this.groupBoxNetworkParameters.Controls.Add(this.radioButtonWorkgroup);
            this.groupBoxNetworkParameters.Controls.Add(this.radioButtonDomain);
            this.groupBoxNetworkParameters.Enabled = false;
            this.groupBoxNetworkParameters.Location = new System.Drawing.Point(13, 74);
            this.groupBoxNetworkParameters.Name = "groupBoxNetworkParameters";
            this.groupBoxNetworkParameters.Size = new System.Drawing.Size(458, 417);
            this.groupBoxNetworkParameters.TabIndex = 20;
            this.groupBoxNetworkParameters.TabStop = false;
            this.groupBoxNetworkParameters.Text = "Network Parameters";
            // 
            // buttonSaveParameters
            // 
            this.buttonSaveParameters.Location = new System.Drawing.Point(321, 377);
            this.buttonSaveParameters.Name = "buttonSaveParameters";
            this.buttonSaveParameters.Size = new System.Drawing.Size(117, 23);
            this.buttonSaveParameters.TabIndex = 40;
            this.buttonSaveParameters.Text = "Save Parameters";
            this.buttonSaveParameters.UseVisualStyleBackColor = true;
            this.buttonSaveParameters.Click += new System.EventHandler(this.buttonSaveParameters_Click);
            // 
            // textBoxNetworkHelp
            // 
            this.textBoxNetworkHelp.Location = new System.Drawing.Point(21, 267);
            this.textBoxNetworkHelp.Multiline = true;
            this.textBoxNetworkHelp.Name = "textBoxNetworkHelp";
            this.textBoxNetworkHelp.ReadOnly = true;
            this.textBoxNetworkHelp.Size = new System.Drawing.Size(417, 104);
            this.textBoxNetworkHelp.TabIndex = 39;
            this.textBoxNetworkHelp.TabStop = false;
            // 
            // buttonNetworkProperties
            // 
            this.buttonNetworkProperties.Location = new System.Drawing.Point(21, 377);
            this.buttonNetworkProperties.Name = "buttonNetworkProperties";
            this.buttonNetworkProperties.Size = new System.Drawing.Size(117, 23);
            this.buttonNetworkProperties.TabIndex = 17;
            this.buttonNetworkProperties.Text = "Network Properties";
            this.buttonNetworkProperties.UseVisualStyleBackColor = true;
            this.buttonNetworkProperties.Click += new System.EventHandler(this.buttonNetworkProperties_Click);
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(20, 75);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(38, 13);
            this.labelName.TabIndex = 37;
            this.labelName.Text = "Name:";
            // 
            // labelDNSNote
            // 
            this.labelDNSNote.AutoSize = true;
            this.labelDNSNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDNSNote.Location = new System.Drawing.Point(24, 238);
            this.labelDNSNote.Name = "labelDNSNote";
            this.labelDNSNote.Size = new System.Drawing.Size(333, 13);
            this.labelDNSNote.TabIndex = 36;
            this.labelDNSNote.Text = "This MUST be filled in according to your network settings";
            // 
            // textBoxDNSIP4
            // 
            this.textBoxDNSIP4.Location = new System.Drawing.Point(150, 211);
            this.textBoxDNSIP4.MaxLength = 3;
            this.textBoxDNSIP4.Name = "textBoxDNSIP4";
            this.textBoxDNSIP4.Size = new System.Drawing.Size(37, 20);
            this.textBoxDNSIP4.TabIndex = 16;
            // 
            // textBoxDNSIP3
            // 
            this.textBoxDNSIP3.Location = new System.Drawing.Point(107, 211);
            this.textBoxDNSIP3.MaxLength = 3;
            this.textBoxDNSIP3.Name = "textBoxDNSIP3";
            this.textBoxDNSIP3.Size = new System.Drawing.Size(37, 20);
            this.textBoxDNSIP3.TabIndex = 15;
            // 
            // textBoxDNSIP2
            // 
            this.textBoxDNSIP2.Location = new System.Drawing.Point(64, 211);
            this.textBoxDNSIP2.MaxLength = 3;
            this.textBoxDNSIP2.Name = "textBoxDNSIP2";
            this.textBoxDNSIP2.Size = new System.Drawing.Size(37, 20);
            this.textBoxDNSIP2.TabIndex = 14;
            // 
            // textBoxDNSIP1
            // 
            this.textBoxDNSIP1.Location = new System.Drawing.Point(21, 211);
            this.textBoxDNSIP1.MaxLength = 3;
            this.textBoxDNSIP1.Name = "textBoxDNSIP1";
            this.textBoxDNSIP1.Size = new System.Drawing.Size(37, 20);
            this.textBoxDNSIP1.TabIndex = 13;
            // 
            // labelDNSIP
            // 
            this.labelDNSIP.AutoSize = true;
            this.labelDNSIP.Location = new System.Drawing.Point(21, 195);
            this.labelDNSIP.Name = "labelDNSIP";
            this.labelDNSIP.Size = new System.Drawing.Size(100, 13);
            this.labelDNSIP.TabIndex = 31;
            this.labelDNSIP.Text = "DNS-IP Parameter: ";
            // 
            // labelDomainNote
            // 
            this.labelDomainNote.AutoSize = true;
            this.labelDomainNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDomainNote.Location = new System.Drawing.Point(18, 95);
            this.labelDomainNote.Name = "labelDomainNote";
            this.labelDomainNote.Size = new System.Drawing.Size(117, 13);
            this.labelDomainNote.TabIndex = 30;
            this.labelDomainNote.Text = "Detected Settings: ";
            // 
            // labelWinsIPNote
            // 
            this.labelWinsIPNote.AutoSize = true;
            this.labelWinsIPNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWinsIPNote.Location = new System.Drawing.Point(21, 167);
            this.labelWinsIPNote.Name = "labelWinsIPNote";
            this.labelWinsIPNote.Size = new System.Drawing.Size(423, 13);
            this.labelWinsIPNote.TabIndex = 29;
            this.labelWinsIPNote.Text = "Leave blank for non-WINS networks. In most cases, this should be empty";
            // 
            // textBoxWINSIP4
            // 
            this.textBoxWINSIP4.Location = new System.Drawing.Point(150, 140);
            this.textBoxWINSIP4.MaxLength = 3;
            this.textBoxWINSIP4.Name = "textBoxWINSIP4";
            this.textBoxWINSIP4.Size = new System.Drawing.Size(37, 20);
            this.textBoxWINSIP4.TabIndex = 12;
            // 
            // textBoxWINSIP3
            // 
            this.textBoxWINSIP3.Location = new System.Drawing.Point(107, 140);
            this.textBoxWINSIP3.MaxLength = 3;
            this.textBoxWINSIP3.Name = "textBoxWINSIP3";
            this.textBoxWINSIP3.Size = new System.Drawing.Size(37, 20);
            this.textBoxWINSIP3.TabIndex = 11;
            // 
            // textBoxWINSIP2
            // 
            this.textBoxWINSIP2.Location = new System.Drawing.Point(64, 140);
            this.textBoxWINSIP2.MaxLength = 3;
            this.textBoxWINSIP2.Name = "textBoxWINSIP2";
            this.textBoxWINSIP2.Size = new System.Drawing.Size(37, 20);
            this.textBoxWINSIP2.TabIndex = 10;
            // 
            // textBoxWINSIP1
            // 
            this.textBoxWINSIP1.Location = new System.Drawing.Point(21, 140);
            this.textBoxWINSIP1.MaxLength = 3;
            this.textBoxWINSIP1.Name = "textBoxWINSIP1";
            this.textBoxWINSIP1.Size = new System.Drawing.Size(37, 20);
            this.textBoxWINSIP1.TabIndex = 9;
            // 
            // labelWinsIP
            // 
            this.labelWinsIP.AutoSize = true;
            this.labelWinsIP.Location = new System.Drawing.Point(18, 124);
            this.labelWinsIP.Name = "labelWinsIP";
            this.labelWinsIP.Size = new System.Drawing.Size(106, 13);
            this.labelWinsIP.TabIndex = 24;
            this.labelWinsIP.Text = "WINS-IP Parameter: ";
            // 
            // textBoxDomain
            // 
            this.textBoxDomain.Location = new System.Drawing.Point(64, 72);
            this.textBoxDomain.Name = "textBoxDomain";
            this.textBoxDomain.Size = new System.Drawing.Size(142, 20);
            this.textBoxDomain.TabIndex = 8;
            // 
            // labelDomainParameters
            // 
            this.labelDomainParameters.AutoSize = true;
            this.labelDomainParameters.Location = new System.Drawing.Point(18, 29);
            this.labelDomainParameters.Name = "labelDomainParameters";
            this.labelDomainParameters.Size = new System.Drawing.Size(102, 13);
            this.labelDomainParameters.TabIndex = 22;
            this.labelDomainParameters.Text = "Domain Parameters:";
            // 
            // radioButtonWorkgroup
            // 
            this.radioButtonWorkgroup.AutoSize = true;
            this.radioButtonWorkgroup.Checked = true;
            this.radioButtonWorkgroup.Location = new System.Drawing.Point(21, 49);
            this.radioButtonWorkgroup.Name = "radioButtonWorkgroup";
            this.radioButtonWorkgroup.Size = new System.Drawing.Size(78, 17);
            this.radioButtonWorkgroup.TabIndex = 6;
            this.radioButtonWorkgroup.TabStop = true;
            this.radioButtonWorkgroup.Text = "Workgroup";
            this.radioButtonWorkgroup.UseVisualStyleBackColor = true;
            // 
            // radioButtonDomain
            // 
            this.radioButtonDomain.AutoSize = true;
            this.radioButtonDomain.Location = new System.Drawing.Point(105, 49);
            this.radioButtonDomain.Name = "radioButtonDomain";
            this.radioButtonDomain.Size = new System.Drawing.Size(61, 17);
            this.radioButtonDomain.TabIndex = 7;
            this.radioButtonDomain.Text = "Domain";
            this.radioButtonDomain.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonActivate);
            this.groupBox1.Controls.Add(this.buttonConnect);
            this.groupBox1.Controls.Add(this.labelA2MCIP);
            this.groupBox1.Controls.Add(this.textBoxIP4);
            this.groupBox1.Controls.Add(this.textBoxIP3);
            this.groupBox1.Controls.Add(this.textBoxIP2);
            this.groupBox1.Controls.Add(this.textBoxIP1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ALNORIO Connection";
            // 
            // buttonActivate
            // 
            this.buttonActivate.Enabled = false;
            this.buttonActivate.Location = new System.Drawing.Point(359, 22);
            this.buttonActivate.Name = "buttonActivate";
            this.buttonActivate.Size = new System.Drawing.Size(80, 23);
            this.buttonActivate.TabIndex = 34;
            this.buttonActivate.Text = "Activate";
            this.buttonActivate.UseVisualStyleBackColor = true;
            this.buttonActivate.Click += new System.EventHandler(this.buttonActivate_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(258, 22);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(80, 23);
            this.buttonConnect.TabIndex = 5;
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.UseVisualStyleBackColor = true;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelA2MCIP
            // 
            this.labelA2MCIP.AutoSize = true;
            this.labelA2MCIP.Location = new System.Drawing.Point(18, 27);
            this.labelA2MCIP.Name = "labelA2MCIP";
            this.labelA2MCIP.Size = new System.Drawing.Size(52, 13);
            this.labelA2MCIP.TabIndex = 33;
            this.labelA2MCIP.Text = "ALNORIO IP:";
            // 
            // textBoxIP4
            // 
            this.textBoxIP4.Location = new System.Drawing.Point(203, 24);
            this.textBoxIP4.MaxLength = 3;
            this.textBoxIP4.Name = "textBoxIP4";
            this.textBoxIP4.Size = new System.Drawing.Size(37, 20);
            this.textBoxIP4.TabIndex = 4;
            this.textBoxIP4.Text = "133";
            // 
            // textBoxIP3
            // 
            this.textBoxIP3.Location = new System.Drawing.Point(160, 24);
            this.textBoxIP3.MaxLength = 3;
            this.textBoxIP3.Name = "textBoxIP3";
            this.textBoxIP3.Size = new System.Drawing.Size(37, 20);
            this.textBoxIP3.TabIndex = 3;
            this.textBoxIP3.Text = "1";
            // 
            // textBoxIP2
            // 
            this.textBoxIP2.Location = new System.Drawing.Point(117, 24);
            this.textBoxIP2.MaxLength = 3;
            this.textBoxIP2.Name = "textBoxIP2";
            this.textBoxIP2.Size = new System.Drawing.Size(37, 20);
            this.textBoxIP2.TabIndex = 2;
            this.textBoxIP2.Text = "168";
            // 
            // textBoxIP1
            // 
            this.textBoxIP1.Location = new System.Drawing.Point(74, 24);
            this.textBoxIP1.MaxLength = 3;
            this.textBoxIP1.Name = "textBoxIP1";
            this.textBoxIP1.Size = new System.Drawing.Size(37, 20);
            this.textBoxIP1.TabIndex = 1;
            this.textBoxIP1.Text = "192";
            // 
            // FormCyriZo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 501);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBoxNetworkParameters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormCyriZo";
            this.Text = "ALNORIO SMB Server Settings";
            this.groupBoxNetworkParameters.ResumeLayout(false);
            this.groupBoxNetworkParameters.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxNetworkParameters;
        private System.Windows.Forms.TextBox textBoxNetworkHelp;
        private System.Windows.Forms.Button buttonNetworkProperties;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelDNSNote;
        private System.Windows.Forms.TextBox textBoxDNSIP4;
        private System.Windows.Forms.TextBox textBoxDNSIP3;
        private System.Windows.Forms.TextBox textBoxDNSIP2;
        private System.Windows.Forms.TextBox textBoxDNSIP1;
        private System.Windows.Forms.Label labelDNSIP;
        private System.Windows.Forms.Label labelDomainNote;
        private System.Windows.Forms.Label labelWinsIPNote;
        private System.Windows.Forms.TextBox textBoxWINSIP4;
        private System.Windows.Forms.TextBox textBoxWINSIP3;
        private System.Windows.Forms.TextBox textBoxWINSIP2;
        private System.Windows.Forms.TextBox textBoxWINSIP1;
        private System.Windows.Forms.Label labelWinsIP;
        private System.Windows.Forms.TextBox textBoxDomain;
        private System.Windows.Forms.Label labelDomainParameters;
        private System.Windows.Forms.RadioButton radioButtonWorkgroup;
        private System.Windows.Forms.RadioButton radioButtonDomain;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label labelA2MCIP;
        private System.Windows.Forms.TextBox textBoxIP4;
        private System.Windows.Forms.TextBox textBoxIP3;
        private System.Windows.Forms.TextBox textBoxIP2;
        private System.Windows.Forms.TextBox textBoxIP1;
        private System.Windows.Forms.Button buttonSaveParameters;
        private System.Windows.Forms.Button buttonActivate;
    }
}

namespace SmartConsole
{
    partial class SmartConsole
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.machinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listBoxDebug = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelScreen = new System.Windows.Forms.Label();
            this.buttonSoftKey1 = new System.Windows.Forms.Button();
            this.buttonSoftKey2 = new System.Windows.Forms.Button();
            this.buttonSoftKey3 = new System.Windows.Forms.Button();
            this.buttonSoftKey4 = new System.Windows.Forms.Button();
            this.buttonStopL = new System.Windows.Forms.Button();
            this.buttonKey7 = new System.Windows.Forms.Button();
            this.buttonKey8 = new System.Windows.Forms.Button();
            this.buttonKey9 = new System.Windows.Forms.Button();
            this.buttonStopR = new System.Windows.Forms.Button();
            this.buttonFunction = new System.Windows.Forms.Button();
            this.buttonKey4 = new System.Windows.Forms.Button();
            this.buttonKey5 = new System.Windows.Forms.Button();
            this.buttonKey6 = new System.Windows.Forms.Button();
            this.buttonZUp = new System.Windows.Forms.Button();
            this.buttonFileFolder = new System.Windows.Forms.Button();
            this.buttonKey1 = new System.Windows.Forms.Button();
            this.buttonKey2 = new System.Windows.Forms.Button();
            this.buttonKey3 = new System.Windows.Forms.Button();
            this.buttonZDown = new System.Windows.Forms.Button();
            this.buttonHome = new System.Windows.Forms.Button();
            this.buttonKey0 = new System.Windows.Forms.Button();
            this.buttonDecimal = new System.Windows.Forms.Button();
            this.buttonPlusMinus = new System.Windows.Forms.Button();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.buttonStart = new System.Windows.Forms.Button();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.buttonSimulation = new System.Windows.Forms.Button();
            this.labelFile = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.machinesToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(372, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // machinesToolStripMenuItem
            // 
            this.machinesToolStripMenuItem.Name = "machinesToolStripMenuItem";
            this.machinesToolStripMenuItem.Size = new System.Drawing.Size(68, 20);
            this.machinesToolStripMenuItem.Text = "Machines";
            this.machinesToolStripMenuItem.DropDownOpening += new System.EventHandler(this.machinesToolStripMenuItem_DropDownOpening);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(372, 380);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listBoxDebug);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(364, 354);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Connection";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listBoxDebug
            // 
            this.listBoxDebug.FormattingEnabled = true;
            this.listBoxDebug.Location = new System.Drawing.Point(6, 144);
            this.listBoxDebug.Name = "listBoxDebug";
            this.listBoxDebug.Size = new System.Drawing.Size(350, 199);
            this.listBoxDebug.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelScreen);
            this.tabPage2.Controls.Add(this.buttonSoftKey1);
            this.tabPage2.Controls.Add(this.buttonSoftKey2);
            this.tabPage2.Controls.Add(this.buttonSoftKey3);
            this.tabPage2.Controls.Add(this.buttonSoftKey4);
            this.tabPage2.Controls.Add(this.buttonStopL);
            this.tabPage2.Controls.Add(this.buttonKey7);
            this.tabPage2.Controls.Add(this.buttonKey8);
            this.tabPage2.Controls.Add(this.buttonKey9);
            this.tabPage2.Controls.Add(this.buttonStopR);
            this.tabPage2.Controls.Add(this.buttonFunction);
            this.tabPage2.Controls.Add(this.buttonKey4);
            this.tabPage2.Controls.Add(this.buttonKey5);
            this.tabPage2.Controls.Add(this.buttonKey6);
            this.tabPage2.Controls.Add(this.buttonZUp);
            this.tabPage2.Controls.Add(this.buttonFileFolder);
            this.tabPage2.Controls.Add(this.buttonKey1);
            this.tabPage2.Controls.Add(this.buttonKey2);
            this.tabPage2.Controls.Add(this.buttonKey3);
            this.tabPage2.Controls.Add(this.buttonZDown);
            this.tabPage2.Controls.Add(this.buttonHome);
            this.tabPage2.Controls.Add(this.buttonKey0);
            this.tabPage2.Controls.Add(this.buttonDecimal);
            this.tabPage2.Controls.Add(this.buttonPlusMinus);
            this.tabPage2.Controls.Add(this.buttonEnter);
            this.tabPage2.Controls.Add(this.buttonStart);
            this.tabPage2.Controls.Add(this.radioButton1);
            this.tabPage2.Controls.Add(this.radioButton2);
            this.tabPage2.Controls.Add(this.buttonSimulation);
            this.tabPage2.Controls.Add(this.labelFile);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(364, 354);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Console";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelScreen
            // 
            this.labelScreen.BackColor = System.Drawing.Color.Black;
            this.labelScreen.Font = new System.Drawing.Font("Courier New", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelScreen.ForeColor = System.Drawing.Color.Lime;
            this.labelScreen.Location = new System.Drawing.Point(6, 6);
            this.labelScreen.Name = "labelScreen";
            this.labelScreen.Size = new System.Drawing.Size(344, 72);
            this.labelScreen.TabIndex = 0;
            // 
            // buttonSoftKey1
            // 
            this.buttonSoftKey1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSoftKey1.Location = new System.Drawing.Point(6, 84);
            this.buttonSoftKey1.Name = "buttonSoftKey1";
            this.buttonSoftKey1.Size = new System.Drawing.Size(80, 24);
            this.buttonSoftKey1.TabIndex = 1;
            this.buttonSoftKey1.Tag = "a";
            this.buttonSoftKey1.Text = "F1";
            this.buttonSoftKey1.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonSoftKey2
            // 
            this.buttonSoftKey2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSoftKey2.Location = new System.Drawing.Point(94, 84);
            this.buttonSoftKey2.Name = "buttonSoftKey2";
            this.buttonSoftKey2.Size = new System.Drawing.Size(80, 24);
            this.buttonSoftKey2.TabIndex = 2;
            this.buttonSoftKey2.Tag = "b";
            this.buttonSoftKey2.Text = "F2";
            this.buttonSoftKey2.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonSoftKey3
            // 
            this.buttonSoftKey3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSoftKey3.Location = new System.Drawing.Point(182, 84);
            this.buttonSoftKey3.Name = "buttonSoftKey3";
            this.buttonSoftKey3.Size = new System.Drawing.Size(80, 24);
            this.buttonSoftKey3.TabIndex = 3;
            this.buttonSoftKey3.Tag = "c";
            this.buttonSoftKey3.Text = "F3";
            this.buttonSoftKey3.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonSoftKey4
            // 
            this.buttonSoftKey4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonSoftKey4.Location = new System.Drawing.Point(270, 84);
            this.buttonSoftKey4.Name = "buttonSoftKey4";
            this.buttonSoftKey4.Size = new System.Drawing.Size(80, 24);
            this.buttonSoftKey4.TabIndex = 4;
            this.buttonSoftKey4.Tag = "d";
            this.buttonSoftKey4.Text = "F4";
            this.buttonSoftKey4.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonStopL
            // 
            this.buttonStopL.BackColor = System.Drawing.Color.Red;
            this.buttonStopL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStopL.Location = new System.Drawing.Point(6, 116);
            this.buttonStopL.Name = "buttonStopL";
            this.buttonStopL.Size = new System.Drawing.Size(64, 34);
            this.buttonStopL.TabIndex = 5;
            this.buttonStopL.Tag = "P";
            this.buttonStopL.Text = "Stop";
            this.buttonStopL.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey7
            // 
            this.buttonKey7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey7.Location = new System.Drawing.Point(76, 116);
            this.buttonKey7.Name = "buttonKey7";
            this.buttonKey7.Size = new System.Drawing.Size(64, 34);
            this.buttonKey7.TabIndex = 6;
            this.buttonKey7.Tag = "7";
            this.buttonKey7.Text = "7";
            this.buttonKey7.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey8
            // 
            this.buttonKey8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey8.Location = new System.Drawing.Point(146, 116);
            this.buttonKey8.Name = "buttonKey8";
            this.buttonKey8.Size = new System.Drawing.Size(64, 34);
            this.buttonKey8.TabIndex = 7;
            this.buttonKey8.Tag = "8";
            this.buttonKey8.Text = "8";
            this.buttonKey8.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey9
            // 
            this.buttonKey9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey9.Location = new System.Drawing.Point(216, 116);
            this.buttonKey9.Name = "buttonKey9";
            this.buttonKey9.Size = new System.Drawing.Size(64, 34);
            this.buttonKey9.TabIndex = 8;
            this.buttonKey9.Tag = "9";
            this.buttonKey9.Text = "9";
            this.buttonKey9.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonStopR
            // 
            this.buttonStopR.BackColor = System.Drawing.Color.Red;
            this.buttonStopR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStopR.Location = new System.Drawing.Point(286, 116);
            this.buttonStopR.Name = "buttonStopR";
            this.buttonStopR.Size = new System.Drawing.Size(64, 34);
            this.buttonStopR.TabIndex = 9;
            this.buttonStopR.Tag = "P";
            this.buttonStopR.Text = "Stop";
            this.buttonStopR.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonFunction
            // 
            this.buttonFunction.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFunction.Location = new System.Drawing.Point(6, 156);
            this.buttonFunction.Name = "buttonFunction";
            this.buttonFunction.Size = new System.Drawing.Size(64, 34);
            this.buttonFunction.TabIndex = 10;
            this.buttonFunction.Tag = "C";
            this.buttonFunction.Text = "Func";
            this.buttonFunction.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey4
            // 
            this.buttonKey4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey4.Location = new System.Drawing.Point(76, 156);
            this.buttonKey4.Name = "buttonKey4";
            this.buttonKey4.Size = new System.Drawing.Size(64, 34);
            this.buttonKey4.TabIndex = 11;
            this.buttonKey4.Tag = "4";
            this.buttonKey4.Text = "4";
            this.buttonKey4.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey5
            // 
            this.buttonKey5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey5.Location = new System.Drawing.Point(146, 156);
            this.buttonKey5.Name = "buttonKey5";
            this.buttonKey5.Size = new System.Drawing.Size(64, 34);
            this.buttonKey5.TabIndex = 12;
            this.buttonKey5.Tag = "5";
            this.buttonKey5.Text = "5";
            this.buttonKey5.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey6
            // 
            this.buttonKey6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey6.Location = new System.Drawing.Point(216, 156);
            this.buttonKey6.Name = "buttonKey6";
            this.buttonKey6.Size = new System.Drawing.Size(64, 34);
            this.buttonKey6.TabIndex = 13;
            this.buttonKey6.Tag = "6";
            this.buttonKey6.Text = "6";
            this.buttonKey6.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonZUp
            // 
            this.buttonZUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZUp.Location = new System.Drawing.Point(286, 156);
            this.buttonZUp.Name = "buttonZUp";
            this.buttonZUp.Size = new System.Drawing.Size(64, 34);
            this.buttonZUp.TabIndex = 14;
            this.buttonZUp.Tag = "5";
            this.buttonZUp.Text = "Z Up";
            this.buttonZUp.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonFileFolder
            // 
            this.buttonFileFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFileFolder.Location = new System.Drawing.Point(6, 196);
            this.buttonFileFolder.Name = "buttonFileFolder";
            this.buttonFileFolder.Size = new System.Drawing.Size(64, 34);
            this.buttonFileFolder.TabIndex = 15;
            this.buttonFileFolder.Tag = "F";
            this.buttonFileFolder.Text = "File";
            this.buttonFileFolder.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey1
            // 
            this.buttonKey1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey1.Location = new System.Drawing.Point(76, 196);
            this.buttonKey1.Name = "buttonKey1";
            this.buttonKey1.Size = new System.Drawing.Size(64, 34);
            this.buttonKey1.TabIndex = 16;
            this.buttonKey1.Tag = "1";
            this.buttonKey1.Text = "1";
            this.buttonKey1.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey2
            // 
            this.buttonKey2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey2.Location = new System.Drawing.Point(146, 196);
            this.buttonKey2.Name = "buttonKey2";
            this.buttonKey2.Size = new System.Drawing.Size(64, 34);
            this.buttonKey2.TabIndex = 17;
            this.buttonKey2.Tag = "2";
            this.buttonKey2.Text = "2";
            this.buttonKey2.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey3
            // 
            this.buttonKey3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey3.Location = new System.Drawing.Point(216, 196);
            this.buttonKey3.Name = "buttonKey3";
            this.buttonKey3.Size = new System.Drawing.Size(64, 34);
            this.buttonKey3.TabIndex = 18;
            this.buttonKey3.Tag = "3";
            this.buttonKey3.Text = "3";
            this.buttonKey3.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonZDown
            // 
            this.buttonZDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonZDown.Location = new System.Drawing.Point(286, 196);
            this.buttonZDown.Name = "buttonZDown";
            this.buttonZDown.Size = new System.Drawing.Size(64, 34);
            this.buttonZDown.TabIndex = 19;
            this.buttonZDown.Tag = "0";
            this.buttonZDown.Text = "Z Down";
            this.buttonZDown.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonHome
            // 
            this.buttonHome.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonHome.Location = new System.Drawing.Point(6, 236);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(64, 34);
            this.buttonHome.TabIndex = 20;
            this.buttonHome.Tag = "H";
            this.buttonHome.Text = "Home";
            this.buttonHome.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonKey0
            // 
            this.buttonKey0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonKey0.Location = new System.Drawing.Point(76, 236);
            this.buttonKey0.Name = "buttonKey0";
            this.buttonKey0.Size = new System.Drawing.Size(64, 34);
            this.buttonKey0.TabIndex = 21;
            this.buttonKey0.Tag = "0";
            this.buttonKey0.Text = "0";
            this.buttonKey0.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonDecimal
            // 
            this.buttonDecimal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDecimal.Location = new System.Drawing.Point(146, 236);
            this.buttonDecimal.Name = "buttonDecimal";
            this.buttonDecimal.Size = new System.Drawing.Size(64, 34);
            this.buttonDecimal.TabIndex = 22;
            this.buttonDecimal.Tag = ".";
            this.buttonDecimal.Text = ".";
            this.buttonDecimal.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonPlusMinus
            // 
            this.buttonPlusMinus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPlusMinus.Location = new System.Drawing.Point(216, 236);
            this.buttonPlusMinus.Name = "buttonPlusMinus";
            this.buttonPlusMinus.Size = new System.Drawing.Size(64, 34);
            this.buttonPlusMinus.TabIndex = 23;
            this.buttonPlusMinus.Tag = "+";
            this.buttonPlusMinus.Text = "+/-";
            this.buttonPlusMinus.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonEnter
            // 
            this.buttonEnter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEnter.Location = new System.Drawing.Point(286, 236);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(64, 34);
            this.buttonEnter.TabIndex = 24;
            this.buttonEnter.Tag = "N";
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // buttonStart
            // 
            this.buttonStart.BackColor = System.Drawing.Color.LightGreen;
            this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonStart.Location = new System.Drawing.Point(6, 276);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(64, 34);
            this.buttonStart.TabIndex = 25;
            this.buttonStart.Tag = "S";
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.buttonKey_Click);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoCheck = false;
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(90, 286);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(14, 13);
            this.radioButton1.TabIndex = 26;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoCheck = false;
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(110, 286);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(14, 13);
            this.radioButton2.TabIndex = 27;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // buttonSimulation
            // 
            this.buttonSimulation.Location = new System.Drawing.Point(270, 276);
            this.buttonSimulation.Name = "buttonSimulation";
            this.buttonSimulation.Size = new System.Drawing.Size(80, 34);
            this.buttonSimulation.TabIndex = 28;
            this.buttonSimulation.Text = "Simulation";
            this.buttonSimulation.UseVisualStyleBackColor = true;
            this.buttonSimulation.Click += new System.EventHandler(this.buttonSimulation_Click);
            // 
            // labelFile
            // 
            this.labelFile.AutoSize = true;
            this.labelFile.Location = new System.Drawing.Point(6, 324);
            this.labelFile.Name = "labelFile";
            this.labelFile.Size = new System.Drawing.Size(26, 13);
            this.labelFile.TabIndex = 29;
            this.labelFile.Text = "File:";
            // 
            // SmartConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(372, 404);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "SmartConsole";
            this.Text = "Remote Smart Console";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SmartConsole_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem machinesToolStripMenuItem;
        public System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListBox listBoxDebug;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label labelScreen;
        public System.Windows.Forms.Button buttonSoftKey1;
        public System.Windows.Forms.Button buttonSoftKey2;
        public System.Windows.Forms.Button buttonSoftKey3;
        public System.Windows.Forms.Button buttonSoftKey4;
        public System.Windows.Forms.Button buttonStopL;
        public System.Windows.Forms.Button buttonKey7;
        public System.Windows.Forms.Button buttonKey8;
        public System.Windows.Forms.Button buttonKey9;
        public System.Windows.Forms.Button buttonStopR;
        public System.Windows.Forms.Button buttonFunction;
        public System.Windows.Forms.Button buttonKey4;
        public System.Windows.Forms.Button buttonKey5;
        public System.Windows.Forms.Button buttonKey6;
        public System.Windows.Forms.Button buttonZUp;
        public System.Windows.Forms.Button buttonFileFolder;
        public System.Windows.Forms.Button buttonKey1;
        public System.Windows.Forms.Button buttonKey2;
        public System.Windows.Forms.Button buttonKey3;
        public System.Windows.Forms.Button buttonZDown;
        public System.Windows.Forms.Button buttonHome;
        public System.Windows.Forms.Button buttonKey0;
        public System.Windows.Forms.Button buttonDecimal;
        public System.Windows.Forms.Button buttonPlusMinus;
        public System.Windows.Forms.Button buttonEnter;
        public System.Windows.Forms.Button buttonStart;
        public System.Windows.Forms.RadioButton radioButton1;
        public System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Button buttonSimulation;
        private System.Windows.Forms.Label labelFile;
    }
}

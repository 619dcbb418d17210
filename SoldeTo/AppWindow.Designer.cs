using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SoldeTo
{
    public partial class AppWindow : Form
    {
        private IContainer components = null;
        private CustomTabPage availableAppsTab;
        private PictureBox pictureBoxExit2;
        private Label labelAvailTab2;
        private Label labelInstallTab2;
        private PictureBox pictureBoxAvailable2;
        private PictureBox pictureBoxInstalled2;
        private Label labelAvailableTitle;
        private CustomTabControl customTabControl1;
        private CustomTabPage installedAppsTab;
        private PictureBox pictureBoxExit;
        private Label labelAvailTab;
        private Label labelInstallTab;
        private PictureBox pictureBoxAvailable;
        private PictureBox pictureBoxInstalled;
        private Label labelInstalled;
        private ToolStripMenuItem uninstallToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem uninstallToolStripMenuItem1;
        private PictureBox pictureBoxMinimize;
        private PictureBox helpButton;
        private PictureBox pictureBoxMinimize2;
        private PictureBox helpButton2;
        private Label labelCommError;
        private Button buttonReConnect;
        private Label labelVersion2;
        private Label labelAppUpdates;
        private Button buttonUpdateCheck;
        private System.ComponentModel.BackgroundWorker connectingToServerStatus;
        private Button buttonOfflineInstallation;
        private Label labelAppTitle;
        private Label labelAppTitle2;
        private Label labelAppFooter;
        private Label labelAppFooter2;
        public Button buttonViewAccessCodes;
        public Button buttonViewAccessCodes2;
        private Label labelVersion;
        public Button buttonALNORIOCommPatch;
        private ContextMenuStrip contextMenuStripUtilities;
        private ToolStripMenuItem ItemOSUtilityApp;
        private ToolStripMenuItem ItemPANELBuilderUninstallUtility;
        private ToolStripMenuItem ItemAVSCameraSetup;
        private ToolStripMenuItem ItemRemoteSmartConsole;
        private ToolStripMenuItem ItemA2MCSMBServerSettings;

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
            this.components = new System.ComponentModel.Container();
            this.uninstallToolStripMenuItem = new ToolStripMenuItem();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.uninstallToolStripMenuItem1 = new ToolStripMenuItem();
            this.connectingToServerStatus = new BackgroundWorker();
            this.contextMenuStripUtilities = new ContextMenuStrip(this.components);
            this.ItemOSUtilityApp = new ToolStripMenuItem();
            this.ItemPANELBuilderUninstallUtility = new ToolStripMenuItem();
            this.ItemAVSCameraSetup = new ToolStripMenuItem();
            this.ItemRemoteSmartConsole = new ToolStripMenuItem();
            this.customTabControl1 = new CustomTabControl();
            this.installedAppsTab = new CustomTabPage();
            this.buttonALNORIOCommPatch = new System.Windows.Forms.Button();
            this.buttonViewAccessCodes = new System.Windows.Forms.Button();
            this.labelAppFooter = new System.Windows.Forms.Label();
            this.labelAppTitle = new System.Windows.Forms.Label();
            this.buttonUpdateCheck = new System.Windows.Forms.Button();
            this.labelAppUpdates = new System.Windows.Forms.Label();
            this.labelVersion = new System.Windows.Forms.Label();
            this.pictureBoxMinimize = new System.Windows.Forms.PictureBox();
            this.helpButton = new System.Windows.Forms.PictureBox();
            this.pictureBoxExit = new System.Windows.Forms.PictureBox();
            this.labelAvailTab = new System.Windows.Forms.Label();
            this.labelInstallTab = new System.Windows.Forms.Label();
            this.pictureBoxAvailable = new System.Windows.Forms.PictureBox();
            this.pictureBoxInstalled = new System.Windows.Forms.PictureBox();
            this.labelInstalled = new System.Windows.Forms.Label();
            this.availableAppsTab = new CustomTabPage();
            this.buttonViewAccessCodes2 = new System.Windows.Forms.Button();
            this.labelAppFooter2 = new System.Windows.Forms.Label();
            this.labelAppTitle2 = new System.Windows.Forms.Label();
            this.buttonOfflineInstallation = new System.Windows.Forms.Button();
            this.labelVersion2 = new System.Windows.Forms.Label();
            this.buttonReConnect = new System.Windows.Forms.Button();
            this.labelCommError = new System.Windows.Forms.Label();
            this.pictureBoxMinimize2 = new System.Windows.Forms.PictureBox();
            this.helpButton2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxExit2 = new System.Windows.Forms.PictureBox();
            this.labelAvailTab2 = new System.Windows.Forms.Label();
            this.labelInstallTab2 = new System.Windows.Forms.Label();
            this.pictureBoxAvailable2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxInstalled2 = new System.Windows.Forms.PictureBox();
            this.labelAvailableTitle = new System.Windows.Forms.Label();
            this.ItemA2MCSMBServerSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStripUtilities.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.installedAppsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstalled)).BeginInit();
            this.availableAppsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstalled2)).BeginInit();
            this.SuspendLayout();
            // 
            // uninstallToolStripMenuItem
            // 
            this.uninstallToolStripMenuItem.Name = "uninstallToolStripMenuItem";
            this.uninstallToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.uninstallToolStripMenuItem.Text = "Uninstall";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.uninstallToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(121, 26);
            // 
            // uninstallToolStripMenuItem1
            // 
            this.uninstallToolStripMenuItem1.Name = "uninstallToolStripMenuItem1";
            this.uninstallToolStripMenuItem1.Size = new System.Drawing.Size(120, 22);
            this.uninstallToolStripMenuItem1.Text = "Uninstall";
            this.uninstallToolStripMenuItem1.Click += new System.EventHandler(this.uninstallToolStripMenuItem1_Click);
            // 
            // connectingToServerStatus
            // 
            this.connectingToServerStatus.WorkerReportsProgress = true;
            this.connectingToServerStatus.DoWork += new DoWorkEventHandler(this.connectingToServerStatus_DoWork);
            // 
            // contextMenuStripUtilities
            // 
            this.contextMenuStripUtilities.Items.AddRange(new ToolStripItem[] { 
                this.ItemOSUtilityApp,
                this.ItemPANELBuilderUninstallUtility,
                this.ItemAVSCameraSetup,
                this.ItemRemoteSmartConsole,
                this.ItemA2MCSMBServerSettings});
            this.contextMenuStripUtilities.Name = "contextMenuStripUtilities";
            this.contextMenuStripUtilities.Size = new System.Drawing.Size(230, 136);
            this.contextMenuStripUtilities.ItemClicked += new ToolStripItemClickedEventHandler(contextMenuStripUtilities_ItemClicked);
            // 
            // ItemOSUtilityApp
            // 
            this.ItemOSUtilityApp.Name = "ItemOSUtilityApp";
            this.ItemOSUtilityApp.Size = new System.Drawing.Size(229, 22);
            this.ItemOSUtilityApp.Text = "OS Utility App";
            // 
            // ItemPANELBuilderUninstallUtility
            // 
            this.ItemPANELBuilderUninstallUtility.Name = "ItemPANELBuilderUninstallUtility";
            this.ItemPANELBuilderUninstallUtility.Size = new System.Drawing.Size(229, 22);
            this.ItemPANELBuilderUninstallUtility.Text = "PANELBuilder Uninstall Utility";
            // 
            // ItemAVSCameraSetup
            // 
            this.ItemAVSCameraSetup.Name = "ItemAVSCameraSetup";
            this.ItemAVSCameraSetup.Size = new System.Drawing.Size(229, 22);
            this.ItemAVSCameraSetup.Text = "AVS Camera Setup";
            // 
            // ItemRemoteSmartConsole
            // 
            this.ItemRemoteSmartConsole.Name = "ItemRemoteSmartConsole";
            this.ItemRemoteSmartConsole.Size = new System.Drawing.Size(229, 22);
            this.ItemRemoteSmartConsole.Text = "Remote Smart Console";
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.installedAppsTab);
            this.customTabControl1.Controls.Add(this.availableAppsTab);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(508, 713);
            this.customTabControl1.TabIndex = 0;
            this.customTabControl1.MouseDown += tabPage_MouseDown;
            this.customTabControl1.MouseMove += tabPage_MouseMove;
            this.customTabControl1.MouseUp += tabPage_MouseUp;
            // 
            // installedAppsTab
            // 
            this.installedAppsTab.BackgroundImage = global::SoldeTo.Properties.Resources.background;
            this.installedAppsTab.Controls.Add(this.buttonALNORIOCommPatch);
            this.installedAppsTab.Controls.Add(this.buttonViewAccessCodes);
            this.installedAppsTab.Controls.Add(this.labelAppFooter);
            this.installedAppsTab.Controls.Add(this.labelAppTitle);
            this.installedAppsTab.Controls.Add(this.buttonUpdateCheck);
            this.installedAppsTab.Controls.Add(this.labelAppUpdates);
            this.installedAppsTab.Controls.Add(this.labelVersion);
            this.installedAppsTab.Controls.Add(this.pictureBoxMinimize);
            this.installedAppsTab.Controls.Add(this.helpButton);
            this.installedAppsTab.Controls.Add(this.pictureBoxExit);
            this.installedAppsTab.Controls.Add(this.labelAvailTab);
            this.installedAppsTab.Controls.Add(this.labelInstallTab);
            this.installedAppsTab.Controls.Add(this.pictureBoxAvailable);
            this.installedAppsTab.Controls.Add(this.pictureBoxInstalled);
            this.installedAppsTab.Controls.Add(this.labelInstalled);
            this.installedAppsTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.installedAppsTab.Location = new System.Drawing.Point(4, 22);
            this.installedAppsTab.Name = "installedAppsTab";
            this.installedAppsTab.Padding = new System.Windows.Forms.Padding(3);
            this.installedAppsTab.Size = new System.Drawing.Size(500, 687);
            this.installedAppsTab.TabIndex = 0;
            this.installedAppsTab.Text = "tabPage1";
            this.installedAppsTab.UseVisualStyleBackColor = true;
            this.installedAppsTab.MouseDown += tabPage_MouseDown;
            this.installedAppsTab.MouseMove += tabPage_MouseMove;
            this.installedAppsTab.MouseUp += tabPage_MouseUp;
            // 
            // buttonALNORIOCommPatch
            // 
            this.buttonALNORIOCommPatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonALNORIOCommPatch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonALNORIOCommPatch.ForeColor = System.Drawing.Color.Transparent;
            this.buttonALNORIOCommPatch.Location = new System.Drawing.Point(19, 68);
            this.buttonALNORIOCommPatch.Name = "buttonALNORIOCommPatch";
            this.buttonALNORIOCommPatch.Size = new System.Drawing.Size(117, 23);
            this.buttonALNORIOCommPatch.TabIndex = 51;
            this.buttonALNORIOCommPatch.Text = "ALNORIO Comm Patch";
            this.buttonALNORIOCommPatch.UseVisualStyleBackColor = false;
            this.buttonALNORIOCommPatch.Click += new System.EventHandler(this.buttonALNORIOCommPatch_Click);
            // 
            // buttonViewAccessCodes
            // 
            this.buttonViewAccessCodes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonViewAccessCodes.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonViewAccessCodes.ForeColor = System.Drawing.Color.Transparent;
            this.buttonViewAccessCodes.Location = new System.Drawing.Point(173, 38);
            this.buttonViewAccessCodes.Name = "buttonViewAccessCodes";
            this.buttonViewAccessCodes.Size = new System.Drawing.Size(117, 23);
            this.buttonViewAccessCodes.TabIndex = 50;
            this.buttonViewAccessCodes.Text = "View Access Codes";
            this.buttonViewAccessCodes.UseVisualStyleBackColor = false;
            this.buttonViewAccessCodes.Visible = false;
            this.buttonViewAccessCodes.Click += new System.EventHandler(this.buttonViewAccessCodes_Click);
            // 
            // labelAppFooter
            // 
            this.labelAppFooter.AutoSize = true;
            this.labelAppFooter.ForeColor = System.Drawing.Color.Aqua;
            this.labelAppFooter.Location = new System.Drawing.Point(350, 671);
            this.labelAppFooter.Name = "labelAppFooter";
            this.labelAppFooter.Size = new System.Drawing.Size(35, 13);
            this.labelAppFooter.TabIndex = 45;
            this.labelAppFooter.Text = "label1";
            // 
            // labelAppTitle
            // 
            this.labelAppTitle.AutoSize = true;
            this.labelAppTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppTitle.Location = new System.Drawing.Point(130, 3);
            this.labelAppTitle.Name = "labelAppTitle";
            this.labelAppTitle.Size = new System.Drawing.Size(48, 20);
            this.labelAppTitle.TabIndex = 44;
            this.labelAppTitle.Text = "Text1";
            this.labelAppTitle.MouseDown += tabPage_MouseDown;
            this.labelAppTitle.MouseMove += tabPage_MouseMove;
            this.labelAppTitle.MouseUp += tabPage_MouseUp;
            // 
            // buttonUpdateCheck
            // 
            this.buttonUpdateCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonUpdateCheck.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonUpdateCheck.ForeColor = System.Drawing.Color.Transparent;
            this.buttonUpdateCheck.Location = new System.Drawing.Point(372, 38);
            this.buttonUpdateCheck.Name = "buttonUpdateCheck";
            this.buttonUpdateCheck.Size = new System.Drawing.Size(117, 23);
            this.buttonUpdateCheck.TabIndex = 43;
            this.buttonUpdateCheck.Text = "Check For Updates";
            this.buttonUpdateCheck.UseVisualStyleBackColor = false;
            this.buttonUpdateCheck.Click += buttonUpdateCheck_Click;
            // 
            // labelAppUpdates
            // 
            this.labelAppUpdates.AutoSize = true;
            this.labelAppUpdates.ForeColor = System.Drawing.Color.LimeGreen;
            this.labelAppUpdates.Location = new System.Drawing.Point(298, 73);
            this.labelAppUpdates.Name = "labelAppUpdates";
            this.labelAppUpdates.Size = new System.Drawing.Size(173, 13);
            this.labelAppUpdates.TabIndex = 42;
            this.labelAppUpdates.Text = "App Updates Available. Click Here.";
            this.labelAppUpdates.Visible = false;
            this.labelAppUpdates.Click += labelAppUpdates_Click;
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(295, 49);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 41;
            // 
            // pictureBoxMinimize
            // 
            this.pictureBoxMinimize.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMinimize.BackgroundImage = global::SoldeTo.Properties.Resources.grey_minimize_button;
            this.pictureBoxMinimize.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxMinimize.Location = new System.Drawing.Point(461, 7);
            this.pictureBoxMinimize.Name = "pictureBoxMinimize";
            this.pictureBoxMinimize.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxMinimize.TabIndex = 40;
            this.pictureBoxMinimize.TabStop = false;
            this.pictureBoxMinimize.MouseEnter += pictureBoxMinimize_MouseEnter;
            this.pictureBoxMinimize.MouseLeave += pictureBoxMinimize_MouseLeave;
            this.pictureBoxMinimize.MouseUp += pictureBoxMinimize_MouseUp;
            // 
            // helpButton
            // 
            this.helpButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.helpButton.Image = global::SoldeTo.Properties.Resources.question_mark__1;
            this.helpButton.Location = new System.Drawing.Point(434, 2);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(26, 26);
            this.helpButton.TabIndex = 39;
            this.helpButton.TabStop = false;
            this.helpButton.MouseDown += helpButton_MouseDown;
            this.helpButton.MouseUp += helpButton_MouseUp;
            // 
            // pictureBoxExit
            // 
            this.pictureBoxExit.BackgroundImage = global::SoldeTo.Properties.Resources.grey_close_button;
            this.pictureBoxExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxExit.Location = new System.Drawing.Point(479, 7);
            this.pictureBoxExit.Name = "pictureBoxExit";
            this.pictureBoxExit.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxExit.TabIndex = 10;
            this.pictureBoxExit.TabStop = false;
            this.pictureBoxExit.MouseEnter += pictureBoxExit_MouseEnter;
            this.pictureBoxExit.MouseLeave += pictureBoxExit_MouseLeave;
            this.pictureBoxExit.MouseUp += pictureBoxExit_MouseUp;
            // 
            // labelAvailTab
            // 
            this.labelAvailTab.AutoSize = true;
            this.labelAvailTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAvailTab.Location = new System.Drawing.Point(98, 40);
            this.labelAvailTab.Name = "labelAvailTab";
            this.labelAvailTab.Size = new System.Drawing.Size(56, 15);
            this.labelAvailTab.TabIndex = 4;
            this.labelAvailTab.Text = "Available";
            this.labelAvailTab.MouseEnter += pictureBoxAvailable_MouseEnter;
            this.labelAvailTab.MouseLeave += pictureBoxAvailable_MouseLeave;
            this.labelAvailTab.MouseUp += pictureBoxAvailable_MouseUp;
            // 
            // labelInstallTab
            // 
            this.labelInstallTab.AutoSize = true;
            this.labelInstallTab.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallTab.Location = new System.Drawing.Point(14, 40);
            this.labelInstallTab.Name = "labelInstallTab";
            this.labelInstallTab.Size = new System.Drawing.Size(53, 15);
            this.labelInstallTab.TabIndex = 3;
            this.labelInstallTab.Text = "Installed";
            this.labelInstallTab.MouseEnter += pictureBoxInstalled_MouseEnter;
            this.labelInstallTab.MouseLeave += pictureBoxInstalled_MouseLeave;
            this.labelInstallTab.MouseUp += pictureBoxInstalled_MouseUp;
            // 
            // pictureBoxAvailable
            // 
            this.pictureBoxAvailable.BackgroundImage = global::SoldeTo.Properties.Resources.black_button;
            this.pictureBoxAvailable.Location = new System.Drawing.Point(84, 31);
            this.pictureBoxAvailable.Name = "pictureBoxAvailable";
            this.pictureBoxAvailable.Size = new System.Drawing.Size(83, 33);
            this.pictureBoxAvailable.TabIndex = 2;
            this.pictureBoxAvailable.TabStop = false;
            this.pictureBoxAvailable.MouseEnter += pictureBoxAvailable_MouseEnter;
            this.pictureBoxAvailable.MouseLeave += pictureBoxAvailable_MouseLeave;
            this.pictureBoxAvailable.MouseUp += pictureBoxAvailable_MouseUp;
            // 
            // pictureBoxInstalled
            // 
            this.pictureBoxInstalled.BackgroundImage = global::SoldeTo.Properties.Resources.black_button;
            this.pictureBoxInstalled.Location = new System.Drawing.Point(0, 31);
            this.pictureBoxInstalled.Name = "pictureBoxInstalled";
            this.pictureBoxInstalled.Size = new System.Drawing.Size(83, 33);
            this.pictureBoxInstalled.TabIndex = 1;
            this.pictureBoxInstalled.TabStop = false;
            this.pictureBoxInstalled.MouseEnter += pictureBoxInstalled_MouseEnter;
            this.pictureBoxInstalled.MouseLeave += pictureBoxInstalled_MouseLeave;
            this.pictureBoxInstalled.MouseUp += pictureBoxInstalled_MouseUp;
            // 
            // labelInstalled
            // 
            this.labelInstalled.AutoSize = true;
            this.labelInstalled.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstalled.Location = new System.Drawing.Point(40, 98);
            this.labelInstalled.Name = "labelInstalled";
            this.labelInstalled.Size = new System.Drawing.Size(110, 19);
            this.labelInstalled.TabIndex = 0;
            this.labelInstalled.Text = "Installed Apps";
            // 
            // availableAppsTab
            // 
            this.availableAppsTab.BackgroundImage = global::SoldeTo.Properties.Resources.background;
            this.availableAppsTab.Controls.Add(this.buttonViewAccessCodes2);
            this.availableAppsTab.Controls.Add(this.labelAppFooter2);
            this.availableAppsTab.Controls.Add(this.labelAppTitle2);
            this.availableAppsTab.Controls.Add(this.buttonOfflineInstallation);
            this.availableAppsTab.Controls.Add(this.labelVersion2);
            this.availableAppsTab.Controls.Add(this.buttonReConnect);
            this.availableAppsTab.Controls.Add(this.labelCommError);
            this.availableAppsTab.Controls.Add(this.pictureBoxMinimize2);
            this.availableAppsTab.Controls.Add(this.helpButton2);
            this.availableAppsTab.Controls.Add(this.pictureBoxExit2);
            this.availableAppsTab.Controls.Add(this.labelAvailTab2);
            this.availableAppsTab.Controls.Add(this.labelInstallTab2);
            this.availableAppsTab.Controls.Add(this.pictureBoxAvailable2);
            this.availableAppsTab.Controls.Add(this.pictureBoxInstalled2);
            this.availableAppsTab.Controls.Add(this.labelAvailableTitle);
            this.availableAppsTab.Location = new System.Drawing.Point(4, 22);
            this.availableAppsTab.Name = "availableAppsTab";
            this.availableAppsTab.Padding = new System.Windows.Forms.Padding(3);
            this.availableAppsTab.Size = new System.Drawing.Size(500, 687);
            this.availableAppsTab.TabIndex = 1;
            this.availableAppsTab.Text = "tabPage2";
            this.availableAppsTab.UseVisualStyleBackColor = true;
            this.availableAppsTab.MouseDown += tabPage_MouseDown;
            this.availableAppsTab.MouseMove += tabPage_MouseMove;
            this.availableAppsTab.MouseUp += tabPage_MouseUp;
            // 
            // buttonViewAccessCodes2
            // 
            this.buttonViewAccessCodes2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonViewAccessCodes2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonViewAccessCodes2.ForeColor = System.Drawing.Color.Transparent;
            this.buttonViewAccessCodes2.Location = new System.Drawing.Point(173, 38);
            this.buttonViewAccessCodes2.Name = "buttonViewAccessCodes2";
            this.buttonViewAccessCodes2.Size = new System.Drawing.Size(117, 23);
            this.buttonViewAccessCodes2.TabIndex = 51;
            this.buttonViewAccessCodes2.Text = "View Access Codes";
            this.buttonViewAccessCodes2.UseVisualStyleBackColor = false;
            this.buttonViewAccessCodes2.Visible = false;
            this.buttonViewAccessCodes2.Click += new System.EventHandler(this.buttonViewAccessCodes_Click);
            // 
            // labelAppFooter2
            // 
            this.labelAppFooter2.AutoSize = true;
            this.labelAppFooter2.ForeColor = System.Drawing.Color.Aqua;
            this.labelAppFooter2.Location = new System.Drawing.Point(350, 671);
            this.labelAppFooter2.Name = "labelAppFooter2";
            this.labelAppFooter2.Size = new System.Drawing.Size(35, 13);
            this.labelAppFooter2.TabIndex = 48;
            this.labelAppFooter2.Text = "label1";
            // 
            // labelAppTitle2
            // 
            this.labelAppTitle2.AutoSize = true;
            this.labelAppTitle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAppTitle2.Location = new System.Drawing.Point(130, 3);
            this.labelAppTitle2.Name = "labelAppTitle2";
            this.labelAppTitle2.Size = new System.Drawing.Size(51, 20);
            this.labelAppTitle2.TabIndex = 47;
            this.labelAppTitle2.Text = "label1";
            // 
            // buttonOfflineInstallation
            // 
            this.buttonOfflineInstallation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonOfflineInstallation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonOfflineInstallation.ForeColor = System.Drawing.Color.Transparent;
            this.buttonOfflineInstallation.Location = new System.Drawing.Point(372, 38);
            this.buttonOfflineInstallation.Name = "buttonOfflineInstallation";
            this.buttonOfflineInstallation.Size = new System.Drawing.Size(117, 23);
            this.buttonOfflineInstallation.TabIndex = 46;
            this.buttonOfflineInstallation.Text = "Offline Installation";
            this.buttonOfflineInstallation.UseVisualStyleBackColor = false;
            this.buttonOfflineInstallation.Visible = false;
            this.buttonOfflineInstallation.Click += buttonOfflineInstallation_Click;
            // 
            // labelVersion2
            // 
            this.labelVersion2.AutoSize = true;
            this.labelVersion2.Location = new System.Drawing.Point(295, 49);
            this.labelVersion2.Name = "labelVersion2";
            this.labelVersion2.Size = new System.Drawing.Size(0, 13);
            this.labelVersion2.TabIndex = 45;
            // 
            // buttonReConnect
            // 
            this.buttonReConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.buttonReConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonReConnect.ForeColor = System.Drawing.Color.Transparent;
            this.buttonReConnect.Location = new System.Drawing.Point(372, 38);
            this.buttonReConnect.Name = "buttonReConnect";
            this.buttonReConnect.Size = new System.Drawing.Size(117, 23);
            this.buttonReConnect.TabIndex = 44;
            this.buttonReConnect.Text = "Connect To Server";
            this.buttonReConnect.UseVisualStyleBackColor = false;
            this.buttonReConnect.Visible = false;
            this.buttonReConnect.Click += buttonReConnect_Click;
            // 
            // labelCommError
            // 
            this.labelCommError.AutoSize = true;
            this.labelCommError.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCommError.ForeColor = System.Drawing.Color.DarkRed;
            this.labelCommError.Location = new System.Drawing.Point(83, 122);
            this.labelCommError.Name = "labelCommError";
            this.labelCommError.Size = new System.Drawing.Size(340, 15);
            this.labelCommError.TabIndex = 43;
            this.labelCommError.Text = "No communication with the server. Unable to retreive apps.";
            this.labelCommError.Visible = false;
            // 
            // pictureBoxMinimize2
            // 
            this.pictureBoxMinimize2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMinimize2.BackgroundImage = global::SoldeTo.Properties.Resources.grey_minimize_button;
            this.pictureBoxMinimize2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxMinimize2.Location = new System.Drawing.Point(461, 7);
            this.pictureBoxMinimize2.Name = "pictureBoxMinimize2";
            this.pictureBoxMinimize2.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxMinimize2.TabIndex = 42;
            this.pictureBoxMinimize2.TabStop = false;
            this.pictureBoxMinimize2.MouseEnter += pictureBoxMinimize_MouseEnter;
            this.pictureBoxMinimize2.MouseLeave += pictureBoxMinimize_MouseLeave;
            this.pictureBoxMinimize2.MouseUp += pictureBoxMinimize_MouseUp;
            // 
            // helpButton2
            // 
            this.helpButton2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.helpButton2.Image = global::SoldeTo.Properties.Resources.question_mark__1;
            this.helpButton2.Location = new System.Drawing.Point(434, 2);
            this.helpButton2.Name = "helpButton2";
            this.helpButton2.Size = new System.Drawing.Size(26, 26);
            this.helpButton2.TabIndex = 41;
            this.helpButton2.TabStop = false;
            this.helpButton2.MouseDown += helpButton_MouseDown;
            this.helpButton2.MouseUp += helpButton_MouseUp;
            // 
            // pictureBoxExit2
            // 
            this.pictureBoxExit2.BackgroundImage = global::SoldeTo.Properties.Resources.grey_close_button;
            this.pictureBoxExit2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBoxExit2.Location = new System.Drawing.Point(479, 7);
            this.pictureBoxExit2.Name = "pictureBoxExit2";
            this.pictureBoxExit2.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxExit2.TabIndex = 9;
            this.pictureBoxExit2.TabStop = false;
            this.pictureBoxExit2.MouseEnter += pictureBoxExit_MouseEnter;
            this.pictureBoxExit2.MouseLeave += pictureBoxExit_MouseLeave;
            this.pictureBoxExit2.MouseUp += pictureBoxExit_MouseUp;
            // 
            // labelAvailTab2
            // 
            this.labelAvailTab2.AutoSize = true;
            this.labelAvailTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAvailTab2.Location = new System.Drawing.Point(98, 40);
            this.labelAvailTab2.Name = "labelAvailTab2";
            this.labelAvailTab2.Size = new System.Drawing.Size(56, 15);
            this.labelAvailTab2.TabIndex = 8;
            this.labelAvailTab2.Text = "Available";
            this.labelAvailTab2.MouseEnter += pictureBoxAvailable_MouseEnter;
            this.labelAvailTab2.MouseLeave += pictureBoxAvailable_MouseLeave;
            this.labelAvailTab2.MouseUp += pictureBoxAvailable_MouseUp;
            // 
            // labelInstallTab2
            // 
            this.labelInstallTab2.AutoSize = true;
            this.labelInstallTab2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstallTab2.Location = new System.Drawing.Point(14, 40);
            this.labelInstallTab2.Name = "labelInstallTab2";
            this.labelInstallTab2.Size = new System.Drawing.Size(53, 15);
            this.labelInstallTab2.TabIndex = 7;
            this.labelInstallTab2.Text = "Installed";
            this.labelInstallTab2.MouseEnter += pictureBoxInstalled_MouseEnter;
            this.labelInstallTab2.MouseLeave += pictureBoxInstalled_MouseLeave;
            this.labelInstallTab2.MouseUp += pictureBoxInstalled_MouseUp;
            // 
            // pictureBoxAvailable2
            // 
            this.pictureBoxAvailable2.BackgroundImage = global::SoldeTo.Properties.Resources.black_button;
            this.pictureBoxAvailable2.Location = new System.Drawing.Point(84, 31);
            this.pictureBoxAvailable2.Name = "pictureBoxAvailable2";
            this.pictureBoxAvailable2.Size = new System.Drawing.Size(83, 33);
            this.pictureBoxAvailable2.TabIndex = 6;
            this.pictureBoxAvailable2.TabStop = false;
            this.pictureBoxAvailable2.MouseEnter += pictureBoxAvailable_MouseEnter;
            this.pictureBoxAvailable2.MouseLeave += pictureBoxAvailable_MouseLeave;
            this.pictureBoxAvailable2.MouseUp += pictureBoxAvailable_MouseUp;
            // 
            // pictureBoxInstalled2
            // 
            this.pictureBoxInstalled2.BackgroundImage = global::SoldeTo.Properties.Resources.black_button;
            this.pictureBoxInstalled2.Location = new System.Drawing.Point(0, 31);
            this.pictureBoxInstalled2.Name = "pictureBoxInstalled2";
            this.pictureBoxInstalled2.Size = new System.Drawing.Size(83, 33);
            this.pictureBoxInstalled2.TabIndex = 5;
            this.pictureBoxInstalled2.TabStop = false;
            this.pictureBoxInstalled2.MouseEnter += pictureBoxInstalled_MouseEnter;
            this.pictureBoxInstalled2.MouseLeave += pictureBoxInstalled_MouseLeave;
            this.pictureBoxInstalled2.MouseUp += pictureBoxInstalled_MouseUp;
            // 
            // labelAvailableTitle
            // 
            this.labelAvailableTitle.AutoSize = true;
            this.labelAvailableTitle.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAvailableTitle.Location = new System.Drawing.Point(40, 98);
            this.labelAvailableTitle.Name = "labelAvailableTitle";
            this.labelAvailableTitle.Size = new System.Drawing.Size(114, 19);
            this.labelAvailableTitle.TabIndex = 1;
            this.labelAvailableTitle.Text = "Available Apps";
            // 
            // ItemA2MCSMBServerSettings
            // 
            this.ItemA2MCSMBServerSettings.Name = "ItemA2MCSMBServerSettings";
            this.ItemA2MCSMBServerSettings.Size = new System.Drawing.Size(229, 22);
            this.ItemA2MCSMBServerSettings.Text = "ALNORIO SMB Server Settings";
            // 
            // AppWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 700);
            this.ControlBox = false;
            this.Controls.Add(this.customTabControl1);
            this.ForeColor = System.Drawing.Color.Transparent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AppWindow";
            this.Text = "AppWindow";
            this.Shown += new System.EventHandler(this.AppWindow_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStripUtilities.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.installedAppsTab.ResumeLayout(false);
            this.installedAppsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstalled)).EndInit();
            this.availableAppsTab.ResumeLayout(false);
            this.availableAppsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMinimize2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.helpButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxExit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxAvailable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInstalled2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

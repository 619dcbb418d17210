namespace SoldeTo
{
    partial class FormAccessCodes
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
            this.labelMessage = new System.Windows.Forms.Label();
            this.dataGridViewCodes = new System.Windows.Forms.DataGridView();
            this.columnApp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAccessCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.AutoSize = true;
            this.labelMessage.Location = new System.Drawing.Point(12, 9);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(280, 13);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Enter the access codes of the installed apps for updates";
            // 
            // dataGridViewCodes
            // 
            this.dataGridViewCodes.AllowUserToAddRows = false;
            this.dataGridViewCodes.AllowUserToDeleteRows = false;
            this.dataGridViewCodes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnApp,
            this.columnAccessCode});
            this.dataGridViewCodes.Location = new System.Drawing.Point(12, 28);
            this.dataGridViewCodes.Name = "dataGridViewCodes";
            this.dataGridViewCodes.RowHeadersVisible = false;
            this.dataGridViewCodes.Size = new System.Drawing.Size(336, 180);
            this.dataGridViewCodes.TabIndex = 1;
            // 
            // columnApp
            // 
            this.columnApp.HeaderText = "App";
            this.columnApp.Name = "columnApp";
            this.columnApp.ReadOnly = true;
            this.columnApp.Width = 160;
            // 
            // columnAccessCode
            // 
            this.columnAccessCode.HeaderText = "Access Code";
            this.columnAccessCode.Name = "columnAccessCode";
            this.columnAccessCode.Width = 170;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(192, 216);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(273, 216);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FormAccessCodes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 250);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewCodes);
            this.Controls.Add(this.labelMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormAccessCodes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Access Codes";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCodes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.DataGridView dataGridViewCodes;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnApp;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnAccessCode;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}

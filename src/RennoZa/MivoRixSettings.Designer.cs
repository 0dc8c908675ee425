namespace RennoZa
{
    partial class MivoRixSettings
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MivoRixSettings));
            this.rennoza_setDateTime = new System.Windows.Forms.Button();
            this.rennoza_getDateTime = new System.Windows.Forms.Button();
            this.rennozaLoader = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rennozaComs = new System.Windows.Forms.ComboBox();
            this.rennozaTestConnect = new System.Windows.Forms.Button();
            this.rennozaFind = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mivorixHelp = new System.Windows.Forms.LinkLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rennoza_HL7Path = new System.Windows.Forms.TextBox();
            this.rennoza_setHL7location = new System.Windows.Forms.Button();
            this.lblHL7Version = new System.Windows.Forms.Label();
            this.rennoza_HL7Version = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.rennozaLoader)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // rennoza_setDateTime
            // 
            this.rennoza_setDateTime.Location = new System.Drawing.Point(50, 53);
            this.rennoza_setDateTime.Name = "rennoza_setDateTime";
            this.rennoza_setDateTime.Size = new System.Drawing.Size(142, 23);
            this.rennoza_setDateTime.TabIndex = 29;
            this.rennoza_setDateTime.Text = "Send PC  Date / Time ";
            this.rennoza_setDateTime.UseVisualStyleBackColor = true;
            this.rennoza_setDateTime.Click += new System.EventHandler(this.MivoRix_setDateAndTime);
            // 
            // rennoza_getDateTime
            // 
            this.rennoza_getDateTime.Location = new System.Drawing.Point(50, 23);
            this.rennoza_getDateTime.Name = "rennoza_getDateTime";
            this.rennoza_getDateTime.Size = new System.Drawing.Size(142, 23);
            this.rennoza_getDateTime.TabIndex = 28;
            this.rennoza_getDateTime.Text = "Get Unit Date / Time ";
            this.rennoza_getDateTime.UseVisualStyleBackColor = true;
            this.rennoza_getDateTime.Click += new System.EventHandler(this.MivoRix_showDateAndTime);
            // 
            // rennozaLoader
            // 
            this.rennozaLoader.Image = global::RennoZa.Properties.Resources.circle_loader;
            this.rennozaLoader.Location = new System.Drawing.Point(229, 84);
            this.rennozaLoader.Name = "rennozaLoader";
            this.rennozaLoader.Size = new System.Drawing.Size(35, 38);
            this.rennozaLoader.TabIndex = 33;
            this.rennozaLoader.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(142, 13);
            this.label1.TabIndex = 32;
            this.label1.Text = "Communications (COM) Port:";
            // 
            // rennozaComs
            // 
            this.rennozaComs.DropDownWidth = 96;
            this.rennozaComs.FormattingEnabled = true;
            this.rennozaComs.Location = new System.Drawing.Point(176, 23);
            this.rennozaComs.Name = "rennozaComs";
            this.rennozaComs.Size = new System.Drawing.Size(96, 21);
            this.rennozaComs.TabIndex = 31;
            this.rennozaComs.DropDown += new System.EventHandler(this.setupComs);
            this.rennozaComs.SelectedIndexChanged += new System.EventHandler(this.MivoRix_SelectedIndexChanged);
            // 
            // rennozaTestConnect
            // 
            this.rennozaTestConnect.Location = new System.Drawing.Point(32, 50);
            this.rennozaTestConnect.Name = "rennozaTestConnect";
            this.rennozaTestConnect.Size = new System.Drawing.Size(240, 30);
            this.rennozaTestConnect.TabIndex = 30;
            this.rennozaTestConnect.Text = "Test Connection";
            this.rennozaTestConnect.UseVisualStyleBackColor = true;
            this.rennozaTestConnect.Click += new System.EventHandler(this.MivoRix_TestConnection);
            // 
            // rennozaFind
            // 
            this.rennozaFind.Location = new System.Drawing.Point(32, 88);
            this.rennozaFind.Name = "rennozaFind";
            this.rennozaFind.Size = new System.Drawing.Size(180, 30);
            this.rennozaFind.TabIndex = 34;
            this.rennozaFind.Text = "Find";
            this.rennozaFind.UseVisualStyleBackColor = true;
            this.rennozaFind.Click += new System.EventHandler(this.MivoRix_Find);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rennoza_getDateTime);
            this.groupBox1.Controls.Add(this.rennoza_setDateTime);
            this.groupBox1.Location = new System.Drawing.Point(32, 128);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 92);
            this.groupBox1.TabIndex = 36;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Unit Date and Time";
            // 
            // mivorixHelp
            // 
            this.mivorixHelp.AutoSize = true;
            this.mivorixHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.mivorixHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mivorixHelp.ForeColor = System.Drawing.Color.Blue;
            this.mivorixHelp.Location = new System.Drawing.Point(68, 395);
            this.mivorixHelp.Name = "mivorixHelp";
            this.mivorixHelp.Size = new System.Drawing.Size(167, 20);
            this.mivorixHelp.TabIndex = 37;
            this.mivorixHelp.TabStop = true;
            this.mivorixHelp.Text = "Online Documentation";
            this.mivorixHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Mivorix_help);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rennoza_HL7Path);
            this.groupBox2.Controls.Add(this.rennoza_setHL7location);
            this.groupBox2.Controls.Add(this.lblHL7Version);
            this.groupBox2.Controls.Add(this.rennoza_HL7Version);
            this.groupBox2.Location = new System.Drawing.Point(32, 226);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(240, 143);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "HL7 Settings";
            // 
            // rennoza_HL7Path
            // 
            this.rennoza_HL7Path.BackColor = System.Drawing.Color.White;
            this.rennoza_HL7Path.Location = new System.Drawing.Point(6, 54);
            this.rennoza_HL7Path.Multiline = true;
            this.rennoza_HL7Path.Name = "rennoza_HL7Path";
            this.rennoza_HL7Path.ReadOnly = true;
            this.rennoza_HL7Path.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.rennoza_HL7Path.Size = new System.Drawing.Size(228, 42);
            this.rennoza_HL7Path.TabIndex = 4;
            this.rennoza_HL7Path.Text = "No Path Set";
            // 
            // rennoza_setHL7location
            // 
            this.rennoza_setHL7location.Location = new System.Drawing.Point(50, 102);
            this.rennoza_setHL7location.Name = "rennoza_setHL7location";
            this.rennoza_setHL7location.Size = new System.Drawing.Size(142, 23);
            this.rennoza_setHL7location.TabIndex = 3;
            this.rennoza_setHL7location.Text = "Set HL7 Output Path";
            this.rennoza_setHL7location.UseVisualStyleBackColor = true;
            this.rennoza_setHL7location.Click += new System.EventHandler(this.MivoRix_setHL7Path);
            // 
            // lblHL7Version
            // 
            this.lblHL7Version.AutoSize = true;
            this.lblHL7Version.Location = new System.Drawing.Point(59, 25);
            this.lblHL7Version.Name = "lblHL7Version";
            this.lblHL7Version.Size = new System.Drawing.Size(45, 13);
            this.lblHL7Version.TabIndex = 1;
            this.lblHL7Version.Text = "Version ";
            // 
            // rennoza_HL7Version
            // 
            this.rennoza_HL7Version.BackColor = System.Drawing.SystemColors.Window;
            this.rennoza_HL7Version.FormattingEnabled = true;
            this.rennoza_HL7Version.Items.AddRange(new object[] {
            "V2.4",
            "V3.0"});
            this.rennoza_HL7Version.Location = new System.Drawing.Point(110, 22);
            this.rennoza_HL7Version.Name = "rennoza_HL7Version";
            this.rennoza_HL7Version.Size = new System.Drawing.Size(69, 21);
            this.rennoza_HL7Version.TabIndex = 0;
            this.rennoza_HL7Version.Text = "V2.4";
            this.rennoza_HL7Version.SelectedIndexChanged += new System.EventHandler(this.rennoza_HL7Version_SelectedIndexChanged);
            // 
            // MivoRixSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(297, 437);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.mivorixHelp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rennozaLoader);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rennozaComs);
            this.Controls.Add(this.rennozaTestConnect);
            this.Controls.Add(this.rennozaFind);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(313, 500);
            this.Name = "MivoRixSettings";
            this.Text = "MivoRix Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MivoRix_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.rennozaLoader)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button rennoza_setDateTime;
        private System.Windows.Forms.Button rennoza_getDateTime;
        private System.Windows.Forms.PictureBox rennozaLoader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox rennozaComs;
        private System.Windows.Forms.Button rennozaTestConnect;
        private System.Windows.Forms.Button rennozaFind;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel mivorixHelp;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblHL7Version;
        private System.Windows.Forms.ComboBox rennoza_HL7Version;
        private System.Windows.Forms.Button rennoza_setHL7location;
        private System.Windows.Forms.TextBox rennoza_HL7Path;
    }
}

namespace KeepUp
{
    partial class FormKeepUp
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
            this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonStartup = new System.Windows.Forms.Button();
            this.buttonRegistry = new System.Windows.Forms.Button();
            this.buttonInformation = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.buttonBackup = new System.Windows.Forms.Button();
            this.buttonReinstall = new System.Windows.Forms.Button();
            this.panelBox = new ZalsaRix.Controls.Panel.PanelBox();
            this.superPanelStartup = new ZalsaRix.Controls.Panel.SuperPanel();
            this.superPanelRegistry = new ZalsaRix.Controls.Panel.SuperPanel();
            this.superPanelInformation = new ZalsaRix.Controls.Panel.SuperPanel();
            this.listViewStartup = new System.Windows.Forms.ListView();
            this.listViewStartupColumnLocation = new System.Windows.Forms.ColumnHeader();
            this.listViewStartupColumnShortcut = new System.Windows.Forms.ColumnHeader();
            this.listViewStartupColumnTarget = new System.Windows.Forms.ColumnHeader();
            this.listViewRegistry = new System.Windows.Forms.ListView();
            this.listViewRegistryColumnLocation = new System.Windows.Forms.ColumnHeader();
            this.listViewRegistryColumnName = new System.Windows.Forms.ColumnHeader();
            this.listViewRegistryColumnCommand = new System.Windows.Forms.ColumnHeader();
            this.labelInformation = new System.Windows.Forms.Label();
            this.flowLayoutPanelButtons.SuspendLayout();
            this.panelBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanelButtons
            // 
            this.flowLayoutPanelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonStartup,
            this.buttonRegistry,
            this.buttonInformation,
            this.buttonRefresh,
            this.buttonBackup,
            this.buttonReinstall});
            this.flowLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            this.flowLayoutPanelButtons.Size = new System.Drawing.Size(784, 40);
            this.flowLayoutPanelButtons.TabIndex = 0;
            // 
            // buttonStartup
            // 
            this.buttonStartup.Image = global::KeepUp.Properties.Resources.Logo_Folder_24;
            this.buttonStartup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonStartup.Name = "buttonStartup";
            this.buttonStartup.Size = new System.Drawing.Size(120, 32);
            this.buttonStartup.TabIndex = 0;
            this.buttonStartup.Text = "Startup folders";
            this.buttonStartup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonStartup.Click += new System.EventHandler(this.buttonStartup_Click);
            // 
            // buttonRegistry
            // 
            this.buttonRegistry.Image = global::KeepUp.Properties.Resources.Logo_Registry_24;
            this.buttonRegistry.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRegistry.Name = "buttonRegistry";
            this.buttonRegistry.Size = new System.Drawing.Size(120, 32);
            this.buttonRegistry.TabIndex = 1;
            this.buttonRegistry.Text = "Registry";
            this.buttonRegistry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRegistry.Click += new System.EventHandler(this.buttonRegistry_Click);
            // 
            // buttonInformation
            // 
            this.buttonInformation.Image = global::KeepUp.Properties.Resources.Logo_Information_24;
            this.buttonInformation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonInformation.Name = "buttonInformation";
            this.buttonInformation.Size = new System.Drawing.Size(120, 32);
            this.buttonInformation.TabIndex = 2;
            this.buttonInformation.Text = "Information";
            this.buttonInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonInformation.Click += new System.EventHandler(this.buttonInformation_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Image = global::KeepUp.Properties.Resources.Refresh_16;
            this.buttonRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(120, 32);
            this.buttonRefresh.TabIndex = 3;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // buttonBackup
            // 
            this.buttonBackup.Image = global::KeepUp.Properties.Resources.Export_16;
            this.buttonBackup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBackup.Name = "buttonBackup";
            this.buttonBackup.Size = new System.Drawing.Size(120, 32);
            this.buttonBackup.TabIndex = 4;
            this.buttonBackup.Text = "Backup";
            this.buttonBackup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonBackup.Click += new System.EventHandler(this.buttonBackup_Click);
            // 
            // buttonReinstall
            // 
            this.buttonReinstall.Image = global::KeepUp.Properties.Resources.Return_16;
            this.buttonReinstall.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonReinstall.Name = "buttonReinstall";
            this.buttonReinstall.Size = new System.Drawing.Size(120, 32);
            this.buttonReinstall.TabIndex = 5;
            this.buttonReinstall.Text = "Reinstall";
            this.buttonReinstall.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonReinstall.Click += new System.EventHandler(this.buttonReinstall_Click);
            // 
            // panelBox
            // 
            this.panelBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBox.Name = "panelBox";
            this.panelBox.Panels.AddRange(new ZalsaRix.Controls.Panel.SuperPanel[] {
            this.superPanelStartup,
            this.superPanelRegistry,
            this.superPanelInformation});
            this.panelBox.TabIndex = 1;
            // 
            // superPanelStartup
            // 
            this.superPanelStartup.Controls.Add(this.listViewStartup);
            this.superPanelStartup.Name = "superPanelStartup";
            // 
            // listViewStartup
            // 
            this.listViewStartup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listViewStartupColumnLocation,
            this.listViewStartupColumnShortcut,
            this.listViewStartupColumnTarget});
            this.listViewStartup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStartup.FullRowSelect = true;
            this.listViewStartup.Name = "listViewStartup";
            this.listViewStartup.TabIndex = 0;
            this.listViewStartup.View = System.Windows.Forms.View.Details;
            // 
            // listViewStartupColumnLocation
            // 
            this.listViewStartupColumnLocation.Text = "Location";
            this.listViewStartupColumnLocation.Width = 200;
            // 
            // listViewStartupColumnShortcut
            // 
            this.listViewStartupColumnShortcut.Text = "Shortcut";
            this.listViewStartupColumnShortcut.Width = 200;
            // 
            // listViewStartupColumnTarget
            // 
            this.listViewStartupColumnTarget.Text = "Target";
            this.listViewStartupColumnTarget.Width = 360;
            // 
            // superPanelRegistry
            // 
            this.superPanelRegistry.Controls.Add(this.listViewRegistry);
            this.superPanelRegistry.Name = "superPanelRegistry";
            // 
            // listViewRegistry
            // 
            this.listViewRegistry.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.listViewRegistryColumnLocation,
            this.listViewRegistryColumnName,
            this.listViewRegistryColumnCommand});
            this.listViewRegistry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewRegistry.FullRowSelect = true;
            this.listViewRegistry.Name = "listViewRegistry";
            this.listViewRegistry.TabIndex = 0;
            this.listViewRegistry.View = System.Windows.Forms.View.Details;
            // 
            // listViewRegistryColumnLocation
            // 
            this.listViewRegistryColumnLocation.Text = "Location";
            this.listViewRegistryColumnLocation.Width = 200;
            // 
            // listViewRegistryColumnName
            // 
            this.listViewRegistryColumnName.Text = "Name";
            this.listViewRegistryColumnName.Width = 200;
            // 
            // listViewRegistryColumnCommand
            // 
            this.listViewRegistryColumnCommand.Text = "Command";
            this.listViewRegistryColumnCommand.Width = 360;
            // 
            // superPanelInformation
            // 
            this.superPanelInformation.Controls.Add(this.labelInformation);
            this.superPanelInformation.Name = "superPanelInformation";
            // 
            // labelInformation
            // 
            this.labelInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Padding = new System.Windows.Forms.Padding(12);
            this.labelInformation.TabIndex = 0;
            // 
            // FormKeepUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 441);
            this.Controls.Add(this.panelBox);
            this.Controls.Add(this.flowLayoutPanelButtons);
            this.Name = "FormKeepUp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormKeepUp_Load);
            this.flowLayoutPanelButtons.ResumeLayout(false);
            this.panelBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
        private System.Windows.Forms.Button buttonStartup;
        private System.Windows.Forms.Button buttonRegistry;
        private System.Windows.Forms.Button buttonInformation;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Button buttonBackup;
        private System.Windows.Forms.Button buttonReinstall;
        private ZalsaRix.Controls.Panel.PanelBox panelBox;
        private ZalsaRix.Controls.Panel.SuperPanel superPanelStartup;
        private ZalsaRix.Controls.Panel.SuperPanel superPanelRegistry;
        private ZalsaRix.Controls.Panel.SuperPanel superPanelInformation;
        private System.Windows.Forms.ListView listViewStartup;
        private System.Windows.Forms.ColumnHeader listViewStartupColumnLocation;
        private System.Windows.Forms.ColumnHeader listViewStartupColumnShortcut;
        private System.Windows.Forms.ColumnHeader listViewStartupColumnTarget;
        private System.Windows.Forms.ListView listViewRegistry;
        private System.Windows.Forms.ColumnHeader listViewRegistryColumnLocation;
        private System.Windows.Forms.ColumnHeader listViewRegistryColumnName;
        private System.Windows.Forms.ColumnHeader listViewRegistryColumnCommand;
        private System.Windows.Forms.Label labelInformation;
    }
}

using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class ListingHistoryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListingHistoryForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.inputPanel = new System.Windows.Forms.Panel();
            this.offeredLabel = new System.Windows.Forms.Label();
            this.yesRadioButton = new System.Windows.Forms.RadioButton();
            this.noRadioButton = new System.Windows.Forms.RadioButton();
            this.daysOnMarketLabel = new System.Windows.Forms.Label();
            this.daysOnMarketTextBox = new System.Windows.Forms.TextBox();
            this.daysOnMarketUnknownCheckBox = new System.Windows.Forms.CheckBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new System.Windows.Forms.Panel();
            this.guidanceTitleBar = new System.Windows.Forms.Label();
            this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
            this.controlButtonsPanel = new System.Windows.Forms.Panel();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.inputPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // inputPanel
            // 
            this.inputPanel.Controls.Add(this.offeredLabel);
            this.inputPanel.Controls.Add(this.yesRadioButton);
            this.inputPanel.Controls.Add(this.noRadioButton);
            this.inputPanel.Controls.Add(this.daysOnMarketLabel);
            this.inputPanel.Controls.Add(this.daysOnMarketTextBox);
            this.inputPanel.Controls.Add(this.daysOnMarketUnknownCheckBox);
            this.inputPanel.Controls.Add(this.descriptionLabel);
            this.inputPanel.Controls.Add(this.descriptionTextBox);
            this.inputPanel.Controls.Add(this.headerPanel);
            this.inputPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.inputPanel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(401, 250);
            this.inputPanel.TabIndex = 0;
            // 
            // offeredLabel
            // 
            this.offeredLabel.Location = new System.Drawing.Point(20, 49);
            this.offeredLabel.Name = "offeredLabel";
            this.offeredLabel.Size = new System.Drawing.Size(370, 34);
            this.offeredLabel.Text = "Offered for sale in the twelve months before the effective date of the appraisal:";
            // 
            // yesRadioButton
            // 
            this.yesRadioButton.Location = new System.Drawing.Point(137, 85);
            this.yesRadioButton.Name = "yesRadioButton";
            this.yesRadioButton.Size = new System.Drawing.Size(55, 24);
            this.yesRadioButton.TabIndex = 1;
            this.yesRadioButton.Text = "Yes";
            this.yesRadioButton.CheckedChanged += new System.EventHandler(this.offeredOrUnknown_CheckedChanged);
            // 
            // noRadioButton
            // 
            this.noRadioButton.Location = new System.Drawing.Point(200, 85);
            this.noRadioButton.Name = "noRadioButton";
            this.noRadioButton.Size = new System.Drawing.Size(55, 24);
            this.noRadioButton.TabIndex = 2;
            this.noRadioButton.Text = "No";
            this.noRadioButton.CheckedChanged += new System.EventHandler(this.offeredOrUnknown_CheckedChanged);
            // 
            // daysOnMarketLabel
            // 
            this.daysOnMarketLabel.AutoSize = true;
            this.daysOnMarketLabel.Location = new System.Drawing.Point(20, 115);
            this.daysOnMarketLabel.Name = "daysOnMarketLabel";
            this.daysOnMarketLabel.Text = "Days on Market:";
            // 
            // daysOnMarketTextBox
            // 
            this.daysOnMarketTextBox.Location = new System.Drawing.Point(137, 111);
            this.daysOnMarketTextBox.Name = "daysOnMarketTextBox";
            this.daysOnMarketTextBox.Size = new System.Drawing.Size(80, 23);
            this.daysOnMarketTextBox.TabIndex = 3;
            this.daysOnMarketTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // daysOnMarketUnknownCheckBox
            // 
            this.daysOnMarketUnknownCheckBox.AutoSize = true;
            this.daysOnMarketUnknownCheckBox.Location = new System.Drawing.Point(230, 113);
            this.daysOnMarketUnknownCheckBox.Name = "daysOnMarketUnknownCheckBox";
            this.daysOnMarketUnknownCheckBox.TabIndex = 4;
            this.daysOnMarketUnknownCheckBox.Text = "Unknown";
            this.daysOnMarketUnknownCheckBox.CheckedChanged += new System.EventHandler(this.offeredOrUnknown_CheckedChanged);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(20, 145);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Data source(s), offering price(s) and date(s):";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(20, 167);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(357, 75);
            this.descriptionTextBox.TabIndex = 5;
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(401, 40);
            this.headerPanel.TabIndex = 0;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Text = "Listing History";
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(285, 6);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new System.Drawing.Size(108, 24);
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.Click += new System.EventHandler(this.buttonGuidance_Click);
            // 
            // guidancePanel
            // 
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Controls.Add(this.helperTextWebBrowser);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 250);
            this.guidancePanel.TabIndex = 1;
            // 
            // guidanceTitleBar
            // 
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Text = "UAD Guidance";
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.helperTextWebBrowser.Location = new System.Drawing.Point(13, 43);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 205);
            this.helperTextWebBrowser.TabStop = false;
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.TabIndex = 2;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(661, 7);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(576, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ListingHistoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 298);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ListingHistoryForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.ListingHistoryForm_Load);
            this.Shown += new System.EventHandler(this.ListingHistoryForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.inputPanel.ResumeLayout(false);
            this.inputPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ErrorProvider errorProvider;
        private Panel inputPanel;
        private Label offeredLabel;
        private RadioButton yesRadioButton;
        private RadioButton noRadioButton;
        private Label daysOnMarketLabel;
        private TextBox daysOnMarketTextBox;
        private CheckBox daysOnMarketUnknownCheckBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private Panel headerPanel;
        private Label headerLabel;
        private LannoTro.NORLETECOneButton buttonGuidance;
        private Panel guidancePanel;
        private Label guidanceTitleBar;
        private WebBrowser helperTextWebBrowser;
        private Panel controlButtonsPanel;
        private LannoTro.NORLETECOneButton okButton;
        private LannoTro.NORLETECOneButton cancelButton;
    }
}

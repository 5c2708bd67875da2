namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class CommercialSpaceForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommercialSpaceForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.controlButtonsPanel = new System.Windows.Forms.Panel();
            this.panelDividerButtons = new System.Windows.Forms.Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new System.Windows.Forms.Panel();
            this.helperTextPanel = new System.Windows.Forms.Panel();
            this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
            this.panelDividerGuidance = new System.Windows.Forms.Panel();
            this.guidanceTitleBar = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.commercialSpaceDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.intputPanel = new System.Windows.Forms.Panel();
            this.picklistButton = new System.Windows.Forms.Button();
            this.commercialSpaceNoRadioButton = new System.Windows.Forms.RadioButton();
            this.commercialSpaceYesRadioButton = new System.Windows.Forms.RadioButton();
            this.commercialSpacePcntTextBox = new System.Windows.Forms.TextBox();
            this.commercialSpaceDescriptionLabel = new System.Windows.Forms.Label();
            this.commercialSpacePcntLabel = new System.Windows.Forms.Label();
            this.commercialSpaceYesNoLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.intputPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 254);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(744, 48);
            this.controlButtonsPanel.TabIndex = 11;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDividerButtons.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new System.Drawing.Size(744, 1);
            this.panelDividerButtons.TabIndex = 15;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.CornerRadius = 6;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(580, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 34);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(255, 121, 0);
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = System.Drawing.Color.FromArgb(238, 92, 5);
            this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Location = new System.Drawing.Point(661, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 34);
            this.okButton.TabIndex = 12;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // guidancePanel
            // 
            this.guidancePanel.Controls.Add(this.helperTextPanel);
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.guidancePanel.Location = new System.Drawing.Point(399, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 254);
            this.guidancePanel.TabIndex = 5;
            this.guidancePanel.SizeChanged += new System.EventHandler(this.guidancePanel_SizeChanged);
            // 
            // helperTextPanel
            // 
            this.helperTextPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
            this.helperTextPanel.Location = new System.Drawing.Point(13, 43);
            this.helperTextPanel.Name = "helperTextPanel";
            this.helperTextPanel.Size = new System.Drawing.Size(323, 211);
            this.helperTextPanel.TabIndex = 15;
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 211);
            this.helperTextWebBrowser.TabIndex = 0;
            this.helperTextWebBrowser.TabStop = false;
            // 
            // panelDividerGuidance
            // 
            this.panelDividerGuidance.BackColor = System.Drawing.Color.Gray;
            this.panelDividerGuidance.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerGuidance.Location = new System.Drawing.Point(9, 39);
            this.panelDividerGuidance.Name = "panelDividerGuidance";
            this.panelDividerGuidance.Size = new System.Drawing.Size(326, 1);
            this.panelDividerGuidance.TabIndex = 14;
            // 
            // guidanceTitleBar
            // 
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guidanceTitleBar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new System.Drawing.Size(112, 19);
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.commercialSpaceDescriptionTextBox);
            this.panel1.Controls.Add(this.intputPanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(399, 254);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // commercialSpaceDescriptionTextBox
            // 
            this.commercialSpaceDescriptionTextBox.BackColor = System.Drawing.Color.White;
            this.commercialSpaceDescriptionTextBox.ForeColor = System.Drawing.Color.Black;
            this.commercialSpaceDescriptionTextBox.Location = new System.Drawing.Point(0, 130);
            this.commercialSpaceDescriptionTextBox.Multiline = true;
            this.commercialSpaceDescriptionTextBox.Name = "commercialSpaceDescriptionTextBox";
            this.commercialSpaceDescriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.commercialSpaceDescriptionTextBox.Size = new System.Drawing.Size(386, 124);
            this.commercialSpaceDescriptionTextBox.TabIndex = 10;
            this.commercialSpaceDescriptionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.commercialSpaceDescriptionTextBox_KeyDown);
            this.commercialSpaceDescriptionTextBox.Enter += new System.EventHandler(this.commercialSpaceDescriptionTextBox_Enter);
            // 
            // intputPanel
            // 
            this.intputPanel.Controls.Add(this.picklistButton);
            this.intputPanel.Controls.Add(this.commercialSpaceNoRadioButton);
            this.intputPanel.Controls.Add(this.commercialSpaceYesRadioButton);
            this.intputPanel.Controls.Add(this.commercialSpacePcntTextBox);
            this.intputPanel.Controls.Add(this.commercialSpaceDescriptionLabel);
            this.intputPanel.Controls.Add(this.commercialSpacePcntLabel);
            this.intputPanel.Controls.Add(this.commercialSpaceYesNoLabel);
            this.intputPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.intputPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intputPanel.Location = new System.Drawing.Point(0, 40);
            this.intputPanel.Name = "intputPanel";
            this.intputPanel.Size = new System.Drawing.Size(399, 90);
            this.intputPanel.TabIndex = 2;
            // 
            // picklistButton
            // 
            this.picklistButton.BackColor = System.Drawing.SystemColors.Window;
            this.picklistButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picklistButton.BackgroundImage")));
            this.picklistButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picklistButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picklistButton.ForeColor = System.Drawing.SystemColors.Window;
            this.picklistButton.Location = new System.Drawing.Point(192, 69);
            this.picklistButton.Name = "picklistButton";
            this.picklistButton.Size = new System.Drawing.Size(16, 16);
            this.picklistButton.TabIndex = 9;
            this.picklistButton.TabStop = false;
            this.picklistButton.UseVisualStyleBackColor = false;
            this.picklistButton.Click += new System.EventHandler(this.picklistButton_Click);
            // 
            // commercialSpaceNoRadioButton
            // 
            this.commercialSpaceNoRadioButton.AutoSize = true;
            this.commercialSpaceNoRadioButton.BackColor = System.Drawing.Color.White;
            this.commercialSpaceNoRadioButton.ForeColor = System.Drawing.Color.Black;
            this.commercialSpaceNoRadioButton.Location = new System.Drawing.Point(331, 11);
            this.commercialSpaceNoRadioButton.Name = "commercialSpaceNoRadioButton";
            this.commercialSpaceNoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.commercialSpaceNoRadioButton.TabIndex = 5;
            this.commercialSpaceNoRadioButton.Text = "No";
            this.commercialSpaceNoRadioButton.UseVisualStyleBackColor = false;
            // 
            // commercialSpaceYesRadioButton
            // 
            this.commercialSpaceYesRadioButton.AutoSize = true;
            this.commercialSpaceYesRadioButton.BackColor = System.Drawing.Color.White;
            this.commercialSpaceYesRadioButton.ForeColor = System.Drawing.Color.Black;
            this.commercialSpaceYesRadioButton.Location = new System.Drawing.Point(278, 11);
            this.commercialSpaceYesRadioButton.Name = "commercialSpaceYesRadioButton";
            this.commercialSpaceYesRadioButton.Size = new System.Drawing.Size(46, 20);
            this.commercialSpaceYesRadioButton.TabIndex = 4;
            this.commercialSpaceYesRadioButton.Text = "Yes";
            this.commercialSpaceYesRadioButton.UseVisualStyleBackColor = false;
            this.commercialSpaceYesRadioButton.CheckedChanged += new System.EventHandler(this.commercialSpaceYesRadioButton_CheckedChanged);
            // 
            // commercialSpacePcntTextBox
            // 
            this.commercialSpacePcntTextBox.BackColor = System.Drawing.Color.White;
            this.commercialSpacePcntTextBox.ForeColor = System.Drawing.Color.Black;
            this.commercialSpacePcntTextBox.Location = new System.Drawing.Point(179, 38);
            this.commercialSpacePcntTextBox.Name = "commercialSpacePcntTextBox";
            this.commercialSpacePcntTextBox.Size = new System.Drawing.Size(51, 23);
            this.commercialSpacePcntTextBox.TabIndex = 7;
            this.commercialSpacePcntTextBox.TextChanged += new System.EventHandler(this.commercialSpacePcntTextBox_TextChanged);
            // 
            // commercialSpaceDescriptionLabel
            // 
            this.commercialSpaceDescriptionLabel.AutoSize = true;
            this.commercialSpaceDescriptionLabel.Location = new System.Drawing.Point(5, 69);
            this.commercialSpaceDescriptionLabel.Name = "commercialSpaceDescriptionLabel";
            this.commercialSpaceDescriptionLabel.Size = new System.Drawing.Size(187, 16);
            this.commercialSpaceDescriptionLabel.TabIndex = 8;
            this.commercialSpaceDescriptionLabel.Text = "Commercial Space Description:";
            // 
            // commercialSpacePcntLabel
            // 
            this.commercialSpacePcntLabel.AutoSize = true;
            this.commercialSpacePcntLabel.Location = new System.Drawing.Point(5, 41);
            this.commercialSpacePcntLabel.Name = "commercialSpacePcntLabel";
            this.commercialSpacePcntLabel.Size = new System.Drawing.Size(167, 16);
            this.commercialSpacePcntLabel.TabIndex = 6;
            this.commercialSpacePcntLabel.Text = "Commercial Space Percent:";
            // 
            // commercialSpaceYesNoLabel
            // 
            this.commercialSpaceYesNoLabel.AutoSize = true;
            this.commercialSpaceYesNoLabel.Location = new System.Drawing.Point(5, 13);
            this.commercialSpaceYesNoLabel.Name = "commercialSpaceYesNoLabel";
            this.commercialSpaceYesNoLabel.Size = new System.Drawing.Size(269, 16);
            this.commercialSpaceYesNoLabel.TabIndex = 3;
            this.commercialSpaceYesNoLabel.Text = "Is there any commercial space in the project?";
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(399, 40);
            this.headerPanel.TabIndex = 6;
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(283, 6);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new System.Drawing.Size(108, 24);
            this.buttonGuidance.TabIndex = 20;
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.UseVisualStyleBackColor = false;
            this.buttonGuidance.Click += new System.EventHandler(this.buttonGuidance_Click);
            // 
            // panelDivider
            // 
            this.panelDivider.BackColor = System.Drawing.Color.Gray;
            this.panelDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDivider.ForeColor = System.Drawing.Color.Gray;
            this.panelDivider.Location = new System.Drawing.Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new System.Drawing.Size(399, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(158, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Commercial Space";
            // 
            // CommercialSpaceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(744, 302);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(752, 328);
            this.Name = "CommercialSpaceForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.CommercialSpaceForm_Load);
            this.Shown += new System.EventHandler(this.CommercialSpaceForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.CommercialSpaceForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.intputPanel.ResumeLayout(false);
            this.intputPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel intputPanel;
        private System.Windows.Forms.Button picklistButton;
        private System.Windows.Forms.RadioButton commercialSpaceNoRadioButton;
        private System.Windows.Forms.RadioButton commercialSpaceYesRadioButton;
        private System.Windows.Forms.TextBox commercialSpacePcntTextBox;
        private System.Windows.Forms.Label commercialSpaceDescriptionLabel;
        private System.Windows.Forms.Label commercialSpacePcntLabel;
        private System.Windows.Forms.Label commercialSpaceYesNoLabel;
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Panel panelDivider;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Panel guidancePanel;
        private System.Windows.Forms.Panel helperTextPanel;
        private System.Windows.Forms.WebBrowser helperTextWebBrowser;
        private System.Windows.Forms.Panel panelDividerGuidance;
        private System.Windows.Forms.Label guidanceTitleBar;
        private System.Windows.Forms.Panel controlButtonsPanel;
        private System.Windows.Forms.Panel panelDividerButtons;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private System.Windows.Forms.TextBox commercialSpaceDescriptionTextBox;
        private LannoTro.NORLETECOneButton buttonGuidance;
    }
}

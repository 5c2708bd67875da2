using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class SiteViewForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteViewForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ifOtherDescribe2TextBox = new System.Windows.Forms.TextBox();
            this.ifOtherDescribe2Label = new System.Windows.Forms.Label();
            this.viewFactor2ComboBox = new System.Windows.Forms.ComboBox();
            this.viewFactor2Label = new System.Windows.Forms.Label();
            this.ifOtherDescribe1TextBox = new System.Windows.Forms.TextBox();
            this.ifOtherDescribe1Label = new System.Windows.Forms.Label();
            this.viewFactor1ComboBox = new System.Windows.Forms.ComboBox();
            this.viewFactor1Label = new System.Windows.Forms.Label();
            this.overallViewRatingComboBox = new System.Windows.Forms.ComboBox();
            this.overallViewRatingLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.controlButtonsPanel = new System.Windows.Forms.Panel();
            this.panelDividerButtons = new System.Windows.Forms.Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new System.Windows.Forms.Panel();
            this.helperTextPanel = new System.Windows.Forms.Panel();
            this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
            this.panelDividerGuidance = new System.Windows.Forms.Panel();
            this.guidanceTitleBar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 256);
            this.panel1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.ifOtherDescribe2TextBox);
            this.panel2.Controls.Add(this.ifOtherDescribe2Label);
            this.panel2.Controls.Add(this.viewFactor2ComboBox);
            this.panel2.Controls.Add(this.viewFactor2Label);
            this.panel2.Controls.Add(this.ifOtherDescribe1TextBox);
            this.panel2.Controls.Add(this.ifOtherDescribe1Label);
            this.panel2.Controls.Add(this.viewFactor1ComboBox);
            this.panel2.Controls.Add(this.viewFactor1Label);
            this.panel2.Controls.Add(this.overallViewRatingComboBox);
            this.panel2.Controls.Add(this.overallViewRatingLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel2.Location = new System.Drawing.Point(0, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(401, 154);
            this.panel2.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(333, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "(optional)";
            // 
            // ifOtherDescribe2TextBox
            // 
            this.ifOtherDescribe2TextBox.BackColor = System.Drawing.Color.White;
            this.ifOtherDescribe2TextBox.ForeColor = System.Drawing.Color.Black;
            this.ifOtherDescribe2TextBox.Location = new System.Drawing.Point(137, 122);
            this.ifOtherDescribe2TextBox.Name = "ifOtherDescribe2TextBox";
            this.ifOtherDescribe2TextBox.Size = new System.Drawing.Size(193, 23);
            this.ifOtherDescribe2TextBox.TabIndex = 13;
            this.ifOtherDescribe2TextBox.TextChanged += new System.EventHandler(this.ifOtherDescribe2TextBox_TextChanged);
            this.ifOtherDescribe2TextBox.Enter += new System.EventHandler(this.ifOtherDescribe2TextBox_Enter);
            // 
            // ifOtherDescribe2Label
            // 
            this.ifOtherDescribe2Label.AutoSize = true;
            this.ifOtherDescribe2Label.Location = new System.Drawing.Point(20, 125);
            this.ifOtherDescribe2Label.Name = "ifOtherDescribe2Label";
            this.ifOtherDescribe2Label.Size = new System.Drawing.Size(110, 16);
            this.ifOtherDescribe2Label.TabIndex = 12;
            this.ifOtherDescribe2Label.Text = "If Other Describe:";
            // 
            // viewFactor2ComboBox
            // 
            this.viewFactor2ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.viewFactor2ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.viewFactor2ComboBox.BackColor = System.Drawing.Color.White;
            this.viewFactor2ComboBox.ForeColor = System.Drawing.Color.Black;
            this.viewFactor2ComboBox.Location = new System.Drawing.Point(137, 93);
            this.viewFactor2ComboBox.Name = "viewFactor2ComboBox";
            this.viewFactor2ComboBox.Size = new System.Drawing.Size(193, 24);
            this.viewFactor2ComboBox.TabIndex = 10;
            this.viewFactor2ComboBox.SelectedIndexChanged += new System.EventHandler(this.viewFactor2ComboBox_SelectedIndexChanged);
            this.viewFactor2ComboBox.Enter += new System.EventHandler(this.viewFactor2ComboBox_Enter);
            this.viewFactor2ComboBox.TextChanged += new System.EventHandler(this.viewFactor2ComboBox_TextChanged);
            // 
            // viewFactor2Label
            // 
            this.viewFactor2Label.AutoSize = true;
            this.viewFactor2Label.Location = new System.Drawing.Point(38, 97);
            this.viewFactor2Label.Name = "viewFactor2Label";
            this.viewFactor2Label.Size = new System.Drawing.Size(92, 16);
            this.viewFactor2Label.TabIndex = 9;
            this.viewFactor2Label.Text = "View Factor 2:";
            // 
            // ifOtherDescribe1TextBox
            // 
            this.ifOtherDescribe1TextBox.BackColor = System.Drawing.Color.White;
            this.ifOtherDescribe1TextBox.ForeColor = System.Drawing.Color.Black;
            this.ifOtherDescribe1TextBox.Location = new System.Drawing.Point(137, 66);
            this.ifOtherDescribe1TextBox.Name = "ifOtherDescribe1TextBox";
            this.ifOtherDescribe1TextBox.Size = new System.Drawing.Size(193, 23);
            this.ifOtherDescribe1TextBox.TabIndex = 8;
            this.ifOtherDescribe1TextBox.TextChanged += new System.EventHandler(this.ifOtherDescribe1TextBox_TextChanged);
            this.ifOtherDescribe1TextBox.Enter += new System.EventHandler(this.ifOtherDescribe1TextBox_Enter);
            // 
            // ifOtherDescribe1Label
            // 
            this.ifOtherDescribe1Label.AutoSize = true;
            this.ifOtherDescribe1Label.Location = new System.Drawing.Point(20, 69);
            this.ifOtherDescribe1Label.Name = "ifOtherDescribe1Label";
            this.ifOtherDescribe1Label.Size = new System.Drawing.Size(110, 16);
            this.ifOtherDescribe1Label.TabIndex = 7;
            this.ifOtherDescribe1Label.Text = "If Other Describe:";
            // 
            // viewFactor1ComboBox
            // 
            this.viewFactor1ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.viewFactor1ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.viewFactor1ComboBox.BackColor = System.Drawing.Color.White;
            this.viewFactor1ComboBox.ForeColor = System.Drawing.Color.Black;
            this.viewFactor1ComboBox.Location = new System.Drawing.Point(137, 37);
            this.viewFactor1ComboBox.Name = "viewFactor1ComboBox";
            this.viewFactor1ComboBox.Size = new System.Drawing.Size(193, 24);
            this.viewFactor1ComboBox.TabIndex = 6;
            this.viewFactor1ComboBox.SelectedIndexChanged += new System.EventHandler(this.viewFactor1ComboBox_SelectedIndexChanged);
            this.viewFactor1ComboBox.Enter += new System.EventHandler(this.viewFactor1ComboBox_Enter);
            this.viewFactor1ComboBox.TextChanged += new System.EventHandler(this.viewFactor1ComboBox_TextChanged);
            // 
            // viewFactor1Label
            // 
            this.viewFactor1Label.AutoSize = true;
            this.viewFactor1Label.Location = new System.Drawing.Point(49, 41);
            this.viewFactor1Label.Name = "viewFactor1Label";
            this.viewFactor1Label.Size = new System.Drawing.Size(81, 16);
            this.viewFactor1Label.TabIndex = 5;
            this.viewFactor1Label.Text = "View Factor:";
            // 
            // overallViewRatingComboBox
            // 
            this.overallViewRatingComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.overallViewRatingComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.overallViewRatingComboBox.BackColor = System.Drawing.Color.White;
            this.overallViewRatingComboBox.ForeColor = System.Drawing.Color.Black;
            this.overallViewRatingComboBox.Location = new System.Drawing.Point(137, 9);
            this.overallViewRatingComboBox.Name = "overallViewRatingComboBox";
            this.overallViewRatingComboBox.Size = new System.Drawing.Size(193, 24);
            this.overallViewRatingComboBox.TabIndex = 4;
            this.overallViewRatingComboBox.SelectedIndexChanged += new System.EventHandler(this.overallViewRatingComboBox_SelectedIndexChanged);
            this.overallViewRatingComboBox.Enter += new System.EventHandler(this.overallViewRatingComboBox_Enter);
            this.overallViewRatingComboBox.TextChanged += new System.EventHandler(this.overallViewRatingComboBox_TextChanged);
            // 
            // overallViewRatingLabel
            // 
            this.overallViewRatingLabel.AutoSize = true;
            this.overallViewRatingLabel.Location = new System.Drawing.Point(5, 13);
            this.overallViewRatingLabel.Name = "overallViewRatingLabel";
            this.overallViewRatingLabel.Size = new System.Drawing.Size(125, 16);
            this.overallViewRatingLabel.TabIndex = 3;
            this.overallViewRatingLabel.Text = "Overall View Rating:";
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(401, 40);
            this.headerPanel.TabIndex = 3;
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
            this.panelDivider.Size = new System.Drawing.Size(401, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(90, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Site/View";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 256);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.TabIndex = 14;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDividerButtons.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new System.Drawing.Size(746, 1);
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
            this.cancelButton.Location = new System.Drawing.Point(583, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 34);
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(121)))), ((int)(((byte)(0)))));
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(92)))), ((int)(((byte)(5)))));
            this.okButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.okButton.ForeColor = System.Drawing.Color.White;
            this.okButton.Location = new System.Drawing.Point(665, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 34);
            this.okButton.TabIndex = 15;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // guidancePanel
            // 
            this.guidancePanel.Controls.Add(this.helperTextPanel);
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidancePanel.Location = new System.Drawing.Point(401, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 256);
            this.guidancePanel.TabIndex = 4;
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
            this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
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
            // SiteViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 304);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SiteViewForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.SiteViewForm_Load);
            this.Shown += new System.EventHandler(this.SiteViewForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SiteViewForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private ErrorProvider errorProvider;
        private Panel panel1;
        private Panel panel2;
        private ComboBox viewFactor1ComboBox;
        private Label viewFactor1Label;
        private ComboBox overallViewRatingComboBox;
        private Label overallViewRatingLabel;
        private TextBox ifOtherDescribe2TextBox;
        private Label ifOtherDescribe2Label;
        private ComboBox viewFactor2ComboBox;
        private Label viewFactor2Label;
        private TextBox ifOtherDescribe1TextBox;
        private Label ifOtherDescribe1Label;
        private Panel headerPanel;
        private Panel panelDivider;
        private Label headerLabel;
        private Label label1;
        private Panel controlButtonsPanel;
        private Panel panelDividerButtons;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private Panel guidancePanel;
        private Panel helperTextPanel;
        private System.Windows.Forms.WebBrowser helperTextWebBrowser;
        private Panel panelDividerGuidance;
        private Label guidanceTitleBar;
        private LannoTro.NORLETECOneButton buttonGuidance;


    }
}

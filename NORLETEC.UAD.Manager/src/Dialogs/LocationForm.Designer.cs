using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class LocationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.inputPanel = new System.Windows.Forms.Panel();
            this.ratingLabel = new System.Windows.Forms.Label();
            this.ratingComboBox = new System.Windows.Forms.ComboBox();
            this.factor1Label = new System.Windows.Forms.Label();
            this.factor1ComboBox = new System.Windows.Forms.ComboBox();
            this.factor1OtherLabel = new System.Windows.Forms.Label();
            this.factor1OtherTextBox = new System.Windows.Forms.TextBox();
            this.factor2Label = new System.Windows.Forms.Label();
            this.factor2ComboBox = new System.Windows.Forms.ComboBox();
            this.factor2OptionalLabel = new System.Windows.Forms.Label();
            this.factor2OtherLabel = new System.Windows.Forms.Label();
            this.factor2OtherTextBox = new System.Windows.Forms.TextBox();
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
            this.inputPanel.Controls.Add(this.ratingLabel);
            this.inputPanel.Controls.Add(this.ratingComboBox);
            this.inputPanel.Controls.Add(this.factor1Label);
            this.inputPanel.Controls.Add(this.factor1ComboBox);
            this.inputPanel.Controls.Add(this.factor1OtherLabel);
            this.inputPanel.Controls.Add(this.factor1OtherTextBox);
            this.inputPanel.Controls.Add(this.factor2Label);
            this.inputPanel.Controls.Add(this.factor2ComboBox);
            this.inputPanel.Controls.Add(this.factor2OptionalLabel);
            this.inputPanel.Controls.Add(this.factor2OtherLabel);
            this.inputPanel.Controls.Add(this.factor2OtherTextBox);
            this.inputPanel.Controls.Add(this.headerPanel);
            this.inputPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.inputPanel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.inputPanel.Name = "inputPanel";
            this.inputPanel.Size = new System.Drawing.Size(401, 200);
            this.inputPanel.TabIndex = 0;
            // 
            // ratingLabel
            // 
            this.ratingLabel.AutoSize = true;
            this.ratingLabel.Location = new System.Drawing.Point(20, 53);
            this.ratingLabel.Name = "ratingLabel";
            this.ratingLabel.Text = "Location Rating:";
            // 
            // ratingComboBox
            // 
            this.ratingComboBox.Location = new System.Drawing.Point(137, 49);
            this.ratingComboBox.Name = "ratingComboBox";
            this.ratingComboBox.Size = new System.Drawing.Size(193, 24);
            this.ratingComboBox.TabIndex = 1;
            this.ratingComboBox.TextChanged += new System.EventHandler(this.comboBox_TextChanged);
            // 
            // factor1Label
            // 
            this.factor1Label.AutoSize = true;
            this.factor1Label.Location = new System.Drawing.Point(20, 81);
            this.factor1Label.Name = "factor1Label";
            this.factor1Label.Text = "Location Factor:";
            // 
            // factor1ComboBox
            // 
            this.factor1ComboBox.Location = new System.Drawing.Point(137, 77);
            this.factor1ComboBox.Name = "factor1ComboBox";
            this.factor1ComboBox.Size = new System.Drawing.Size(193, 24);
            this.factor1ComboBox.TabIndex = 2;
            this.factor1ComboBox.SelectedIndexChanged += new System.EventHandler(this.factor1ComboBox_SelectedIndexChanged);
            this.factor1ComboBox.TextChanged += new System.EventHandler(this.comboBox_TextChanged);
            // 
            // factor1OtherLabel
            // 
            this.factor1OtherLabel.AutoSize = true;
            this.factor1OtherLabel.Location = new System.Drawing.Point(20, 109);
            this.factor1OtherLabel.Name = "factor1OtherLabel";
            this.factor1OtherLabel.Text = "If Other Describe:";
            // 
            // factor1OtherTextBox
            // 
            this.factor1OtherTextBox.Location = new System.Drawing.Point(137, 105);
            this.factor1OtherTextBox.Name = "factor1OtherTextBox";
            this.factor1OtherTextBox.Size = new System.Drawing.Size(193, 23);
            this.factor1OtherTextBox.TabIndex = 3;
            this.factor1OtherTextBox.TextChanged += new System.EventHandler(this.otherTextBox_TextChanged);
            // 
            // factor2Label
            // 
            this.factor2Label.AutoSize = true;
            this.factor2Label.Location = new System.Drawing.Point(20, 137);
            this.factor2Label.Name = "factor2Label";
            this.factor2Label.Text = "Location Factor 2:";
            // 
            // factor2ComboBox
            // 
            this.factor2ComboBox.Location = new System.Drawing.Point(137, 133);
            this.factor2ComboBox.Name = "factor2ComboBox";
            this.factor2ComboBox.Size = new System.Drawing.Size(193, 24);
            this.factor2ComboBox.TabIndex = 4;
            this.factor2ComboBox.SelectedIndexChanged += new System.EventHandler(this.factor2ComboBox_SelectedIndexChanged);
            this.factor2ComboBox.TextChanged += new System.EventHandler(this.comboBox_TextChanged);
            // 
            // factor2OptionalLabel
            // 
            this.factor2OptionalLabel.AutoSize = true;
            this.factor2OptionalLabel.Location = new System.Drawing.Point(333, 137);
            this.factor2OptionalLabel.Name = "factor2OptionalLabel";
            this.factor2OptionalLabel.Text = "(optional)";
            // 
            // factor2OtherLabel
            // 
            this.factor2OtherLabel.AutoSize = true;
            this.factor2OtherLabel.Location = new System.Drawing.Point(20, 165);
            this.factor2OtherLabel.Name = "factor2OtherLabel";
            this.factor2OtherLabel.Text = "If Other Describe:";
            // 
            // factor2OtherTextBox
            // 
            this.factor2OtherTextBox.Location = new System.Drawing.Point(137, 161);
            this.factor2OtherTextBox.Name = "factor2OtherTextBox";
            this.factor2OtherTextBox.Size = new System.Drawing.Size(193, 23);
            this.factor2OtherTextBox.TabIndex = 5;
            this.factor2OtherTextBox.TextChanged += new System.EventHandler(this.otherTextBox_TextChanged);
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
            this.headerLabel.Text = "Location";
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
            this.guidancePanel.Size = new System.Drawing.Size(345, 200);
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
            this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 155);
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
            // LocationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 248);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.inputPanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LocationForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.LocationForm_Load);
            this.Shown += new System.EventHandler(this.LocationForm_Shown);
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
        private Label ratingLabel;
        private ComboBox ratingComboBox;
        private Label factor1Label;
        private ComboBox factor1ComboBox;
        private Label factor1OtherLabel;
        private TextBox factor1OtherTextBox;
        private Label factor2Label;
        private ComboBox factor2ComboBox;
        private Label factor2OptionalLabel;
        private Label factor2OtherLabel;
        private TextBox factor2OtherTextBox;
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

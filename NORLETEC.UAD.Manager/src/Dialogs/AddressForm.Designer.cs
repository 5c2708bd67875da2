using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class AddressForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.streetAddressLabel = new System.Windows.Forms.Label();
            this.streetAddressTextBox = new System.Windows.Forms.TextBox();
            this.unitNumberLabel = new System.Windows.Forms.Label();
            this.unitNumberTextBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.stateLabel = new System.Windows.Forms.Label();
            this.stateComboBox = new System.Windows.Forms.ComboBox();
            this.zipCodeLabel = new System.Windows.Forms.Label();
            this.zipCodeTextBox = new System.Windows.Forms.TextBox();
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
            this.controlsPanel.SuspendLayout();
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
            this.panel1.Controls.Add(this.controlsPanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 202);
            this.panel1.TabIndex = 1;
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.streetAddressLabel);
            this.controlsPanel.Controls.Add(this.streetAddressTextBox);
            this.controlsPanel.Controls.Add(this.unitNumberLabel);
            this.controlsPanel.Controls.Add(this.unitNumberTextBox);
            this.controlsPanel.Controls.Add(this.cityLabel);
            this.controlsPanel.Controls.Add(this.cityTextBox);
            this.controlsPanel.Controls.Add(this.stateLabel);
            this.controlsPanel.Controls.Add(this.stateComboBox);
            this.controlsPanel.Controls.Add(this.zipCodeLabel);
            this.controlsPanel.Controls.Add(this.zipCodeTextBox);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlsPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlsPanel.Location = new System.Drawing.Point(0, 40);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(401, 154);
            this.controlsPanel.TabIndex = 2;
            // 
            // streetAddressLabel
            // 
            this.streetAddressLabel.Location = new System.Drawing.Point(5, 9);
            this.streetAddressLabel.Name = "streetAddressLabel";
            this.streetAddressLabel.Size = new System.Drawing.Size(125, 23);
            this.streetAddressLabel.TabIndex = 3;
            this.streetAddressLabel.Text = "Street Address:";
            this.streetAddressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // streetAddressTextBox
            // 
            this.streetAddressTextBox.Location = new System.Drawing.Point(137, 9);
            this.streetAddressTextBox.Name = "streetAddressTextBox";
            this.streetAddressTextBox.Size = new System.Drawing.Size(240, 23);
            this.streetAddressTextBox.TabIndex = 4;
            this.streetAddressTextBox.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            // 
            // unitNumberLabel
            // 
            this.unitNumberLabel.Location = new System.Drawing.Point(5, 37);
            this.unitNumberLabel.Name = "unitNumberLabel";
            this.unitNumberLabel.Size = new System.Drawing.Size(125, 23);
            this.unitNumberLabel.TabIndex = 5;
            this.unitNumberLabel.Text = "Unit #:";
            this.unitNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // unitNumberTextBox
            // 
            this.unitNumberTextBox.Location = new System.Drawing.Point(137, 37);
            this.unitNumberTextBox.Name = "unitNumberTextBox";
            this.unitNumberTextBox.Size = new System.Drawing.Size(100, 23);
            this.unitNumberTextBox.TabIndex = 6;
            this.unitNumberTextBox.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            // 
            // cityLabel
            // 
            this.cityLabel.Location = new System.Drawing.Point(5, 65);
            this.cityLabel.Name = "cityLabel";
            this.cityLabel.Size = new System.Drawing.Size(125, 23);
            this.cityLabel.TabIndex = 7;
            this.cityLabel.Text = "City:";
            this.cityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cityTextBox
            // 
            this.cityTextBox.Location = new System.Drawing.Point(137, 65);
            this.cityTextBox.Name = "cityTextBox";
            this.cityTextBox.Size = new System.Drawing.Size(240, 23);
            this.cityTextBox.TabIndex = 8;
            this.cityTextBox.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
            // 
            // stateLabel
            // 
            this.stateLabel.Location = new System.Drawing.Point(5, 93);
            this.stateLabel.Name = "stateLabel";
            this.stateLabel.Size = new System.Drawing.Size(125, 23);
            this.stateLabel.TabIndex = 9;
            this.stateLabel.Text = "State:";
            this.stateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // stateComboBox
            // 
            this.stateComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.stateComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.stateComboBox.Location = new System.Drawing.Point(137, 93);
            this.stateComboBox.Name = "stateComboBox";
            this.stateComboBox.Size = new System.Drawing.Size(60, 24);
            this.stateComboBox.TabIndex = 10;
            this.stateComboBox.SelectedIndexChanged += new System.EventHandler(this.stateComboBox_SelectedIndexChanged);
            this.stateComboBox.TextChanged += new System.EventHandler(this.stateComboBox_TextChanged);
            // 
            // zipCodeLabel
            // 
            this.zipCodeLabel.Location = new System.Drawing.Point(5, 121);
            this.zipCodeLabel.Name = "zipCodeLabel";
            this.zipCodeLabel.Size = new System.Drawing.Size(125, 23);
            this.zipCodeLabel.TabIndex = 11;
            this.zipCodeLabel.Text = "ZIP Code:";
            this.zipCodeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // zipCodeTextBox
            // 
            this.zipCodeTextBox.Location = new System.Drawing.Point(137, 121);
            this.zipCodeTextBox.Name = "zipCodeTextBox";
            this.zipCodeTextBox.Size = new System.Drawing.Size(100, 23);
            this.zipCodeTextBox.TabIndex = 12;
            this.zipCodeTextBox.TextChanged += new System.EventHandler(this.addressTextBox_TextChanged);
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
            this.headerPanel.TabIndex = 13;
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(285, 6);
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
            this.panelDivider.Location = new System.Drawing.Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new System.Drawing.Size(401, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Address";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 202);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.TabIndex = 14;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new System.Drawing.Size(746, 1);
            this.panelDividerButtons.TabIndex = 15;
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(576, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 16;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(661, 7);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 15;
            this.okButton.Text = "OK";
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
            this.guidancePanel.Size = new System.Drawing.Size(345, 202);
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
            this.helperTextPanel.Size = new System.Drawing.Size(323, 157);
            this.helperTextPanel.TabIndex = 15;
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 157);
            this.helperTextWebBrowser.TabIndex = 0;
            this.helperTextWebBrowser.TabStop = false;
            // 
            // panelDividerGuidance
            // 
            this.panelDividerGuidance.BackColor = System.Drawing.Color.Gray;
            this.panelDividerGuidance.Location = new System.Drawing.Point(9, 39);
            this.panelDividerGuidance.Name = "panelDividerGuidance";
            this.panelDividerGuidance.Size = new System.Drawing.Size(326, 1);
            this.panelDividerGuidance.TabIndex = 14;
            // 
            // guidanceTitleBar
            // 
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guidanceTitleBar.Location = new System.Drawing.Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";
            // 
            // AddressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 250);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "AddressForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.AddressForm_Load);
            this.Shown += new System.EventHandler(this.AddressForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        // Protected, so that the lender/client dialog built on this one reaches them.
        protected ErrorProvider errorProvider;
        protected Panel panel1;
        protected Panel controlsPanel;
        protected Label streetAddressLabel;
        protected TextBox streetAddressTextBox;
        protected Label unitNumberLabel;
        protected TextBox unitNumberTextBox;
        protected Label cityLabel;
        protected TextBox cityTextBox;
        protected Label stateLabel;
        protected ComboBox stateComboBox;
        protected Label zipCodeLabel;
        protected TextBox zipCodeTextBox;
        protected Panel headerPanel;
        protected LannoTro.NORLETECOneButton buttonGuidance;
        protected Panel panelDivider;
        protected Label headerLabel;
        protected Panel controlButtonsPanel;
        protected Panel panelDividerButtons;
        protected LannoTro.NORLETECOneButton cancelButton;
        protected LannoTro.NORLETECOneButton okButton;
        protected Panel guidancePanel;
        protected Panel helperTextPanel;
        protected WebBrowser helperTextWebBrowser;
        protected Panel panelDividerGuidance;
        protected Label guidanceTitleBar;
    }
}

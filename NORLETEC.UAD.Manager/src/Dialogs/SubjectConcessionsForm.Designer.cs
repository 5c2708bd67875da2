using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class SubjectConcessionsForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectConcessionsForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.financialAssistanceLabel = new System.Windows.Forms.Label();
            this.yesCheckBox = new System.Windows.Forms.CheckBox();
            this.noCheckBox = new System.Windows.Forms.CheckBox();
            this.amountLabel = new System.Windows.Forms.Label();
            this.amountTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.headerLabel = new System.Windows.Forms.Label();
            this.controlButtonsPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            this.guidancePanel = new System.Windows.Forms.Panel();
            this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
            this.guidanceTitleBar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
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
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(401, 172);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.financialAssistanceLabel);
            this.panel2.Controls.Add(this.yesCheckBox);
            this.panel2.Controls.Add(this.noCheckBox);
            this.panel2.Controls.Add(this.amountLabel);
            this.panel2.Controls.Add(this.amountTextBox);
            this.panel2.Controls.Add(this.descriptionLabel);
            this.panel2.Controls.Add(this.descriptionTextBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.panel2.Name = "panel2";
            // 
            // financialAssistanceLabel
            // 
            this.financialAssistanceLabel.AutoSize = true;
            this.financialAssistanceLabel.Location = new System.Drawing.Point(20, 13);
            this.financialAssistanceLabel.Name = "financialAssistanceLabel";
            this.financialAssistanceLabel.Text = "Financial Assistance:";
            // 
            // yesCheckBox
            // 
            this.yesCheckBox.AutoSize = true;
            this.yesCheckBox.Location = new System.Drawing.Point(170, 11);
            this.yesCheckBox.Name = "yesCheckBox";
            this.yesCheckBox.TabIndex = 1;
            this.yesCheckBox.Text = "Yes";
            this.yesCheckBox.CheckedChanged += new System.EventHandler(this.answer_CheckedChanged);
            // 
            // noCheckBox
            // 
            this.noCheckBox.AutoSize = true;
            this.noCheckBox.Location = new System.Drawing.Point(240, 11);
            this.noCheckBox.Name = "noCheckBox";
            this.noCheckBox.TabIndex = 2;
            this.noCheckBox.Text = "No";
            this.noCheckBox.CheckedChanged += new System.EventHandler(this.answer_CheckedChanged);
            // 
            // amountLabel
            // 
            this.amountLabel.AutoSize = true;
            this.amountLabel.Location = new System.Drawing.Point(20, 45);
            this.amountLabel.Name = "amountLabel";
            this.amountLabel.Text = "Total Amount ($):";
            // 
            // amountTextBox
            // 
            this.amountTextBox.Location = new System.Drawing.Point(170, 41);
            this.amountTextBox.Name = "amountTextBox";
            this.amountTextBox.Size = new System.Drawing.Size(100, 23);
            this.amountTextBox.TabIndex = 3;
            this.amountTextBox.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(20, 77);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Items to be Paid:";
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Location = new System.Drawing.Point(170, 73);
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(200, 23);
            this.descriptionTextBox.TabIndex = 4;
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(401, 40);
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(285, 8);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new System.Drawing.Size(108, 24);
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.Click += new System.EventHandler(this.buttonGuidance_Click);
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Text = "Financial Assistance";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.BackColor = System.Drawing.Color.White;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
            this.cancelButton.ForeColor = System.Drawing.Color.Black;
            this.cancelButton.Location = new System.Drawing.Point(576, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(661, 7);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 5;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // guidancePanel
            // 
            this.guidancePanel.Controls.Add(this.helperTextWebBrowser);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Padding = new System.Windows.Forms.Padding(9, 0, 9, 4);
            this.guidancePanel.Size = new System.Drawing.Size(345, 172);
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.TabStop = false;
            // 
            // guidanceTitleBar
            // 
            this.guidanceTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.guidanceTitleBar.Font = new System.Drawing.Font("Tahoma", 12F);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new System.Drawing.Size(327, 40);
            this.guidanceTitleBar.Text = "UAD Guidance";
            this.guidanceTitleBar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SubjectConcessionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 220);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "SubjectConcessionsForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.SubjectConcessionsForm_Load);
            this.Shown += new System.EventHandler(this.SubjectConcessionsForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private ErrorProvider errorProvider;
        private Panel panel1;
        private Panel panel2;
        private Label financialAssistanceLabel;
        private CheckBox yesCheckBox;
        private CheckBox noCheckBox;
        private Label amountLabel;
        private TextBox amountTextBox;
        private Label descriptionLabel;
        private TextBox descriptionTextBox;
        private Panel headerPanel;
        private LannoTro.NORLETECOneButton buttonGuidance;
        private Label headerLabel;
        private Panel controlButtonsPanel;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private Panel guidancePanel;
        private WebBrowser helperTextWebBrowser;
        private Label guidanceTitleBar;
    }
}

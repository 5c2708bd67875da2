using System.Windows.Forms;

namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class DesignStyleForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesignStyleForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.storiesLabel = new System.Windows.Forms.Label();
            this.storiesTextBox = new System.Windows.Forms.TextBox();
            this.designStyleLabel = new System.Windows.Forms.Label();
            this.designStyleTextBox = new System.Windows.Forms.TextBox();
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
            this.panel2.Controls.Add(this.typeLabel);
            this.panel2.Controls.Add(this.typeComboBox);
            this.panel2.Controls.Add(this.storiesLabel);
            this.panel2.Controls.Add(this.storiesTextBox);
            this.panel2.Controls.Add(this.designStyleLabel);
            this.panel2.Controls.Add(this.designStyleTextBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.panel2.Name = "panel2";
            // 
            // typeLabel
            // 
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(20, 13);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Text = "Attachment Type:";
            // 
            // typeComboBox
            // 
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.Location = new System.Drawing.Point(150, 9);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.Size = new System.Drawing.Size(210, 24);
            this.typeComboBox.TabIndex = 1;
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.input_Changed);
            // 
            // storiesLabel
            // 
            this.storiesLabel.AutoSize = true;
            this.storiesLabel.Location = new System.Drawing.Point(20, 45);
            this.storiesLabel.Name = "storiesLabel";
            this.storiesLabel.Text = "Stories:";
            // 
            // storiesTextBox
            // 
            this.storiesTextBox.Location = new System.Drawing.Point(150, 41);
            this.storiesTextBox.Name = "storiesTextBox";
            this.storiesTextBox.Size = new System.Drawing.Size(60, 23);
            this.storiesTextBox.TabIndex = 2;
            this.storiesTextBox.TextChanged += new System.EventHandler(this.input_Changed);
            // 
            // designStyleLabel
            // 
            this.designStyleLabel.AutoSize = true;
            this.designStyleLabel.Location = new System.Drawing.Point(20, 77);
            this.designStyleLabel.Name = "designStyleLabel";
            this.designStyleLabel.Text = "Design (Style):";
            // 
            // designStyleTextBox
            // 
            this.designStyleTextBox.Location = new System.Drawing.Point(150, 73);
            this.designStyleTextBox.Name = "designStyleTextBox";
            this.designStyleTextBox.Size = new System.Drawing.Size(210, 23);
            this.designStyleTextBox.TabIndex = 3;
            this.designStyleTextBox.TextChanged += new System.EventHandler(this.input_Changed);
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
            this.headerLabel.Text = "Design (Style)";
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
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(661, 7);
            this.okButton.Name = "okButton";
            this.okButton.TabIndex = 4;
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
            // DesignStyleForm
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
            this.Name = "DesignStyleForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.DesignStyleForm_Load);
            this.Shown += new System.EventHandler(this.DesignStyleForm_Shown);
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

        // Protected, so that the condominium dialog built on this one reaches them.
        protected ErrorProvider errorProvider;
        protected Panel panel1;
        protected Panel panel2;
        protected Label typeLabel;
        protected ComboBox typeComboBox;
        protected Label storiesLabel;
        protected TextBox storiesTextBox;
        protected Label designStyleLabel;
        protected TextBox designStyleTextBox;
        protected Panel headerPanel;
        protected LannoTro.NORLETECOneButton buttonGuidance;
        protected Label headerLabel;
        protected Panel controlButtonsPanel;
        protected LannoTro.NORLETECOneButton cancelButton;
        protected LannoTro.NORLETECOneButton okButton;
        protected Panel guidancePanel;
        protected WebBrowser helperTextWebBrowser;
        protected Label guidanceTitleBar;
    }
}

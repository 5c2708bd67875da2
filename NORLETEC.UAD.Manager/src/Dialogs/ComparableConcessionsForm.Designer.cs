namespace NORLETEC.UAD.Manager.Dialogs
{
  partial class ComparableConcessionsForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComparableConcessionsForm));
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.headerPanel = new System.Windows.Forms.Panel();
      this.buttonGuidance = new LannoTro.NORLETECOneButton();
      this.panelDivider = new System.Windows.Forms.Panel();
      this.headerLabel = new System.Windows.Forms.Label();
      this.inputFieldsPanel = new System.Windows.Forms.Panel();
      this.concessionAmountTextBox = new System.Windows.Forms.TextBox();
      this.financingTypeOtherDescriptionTextBox = new System.Windows.Forms.TextBox();
      this.financingTypeComboBox = new System.Windows.Forms.ComboBox();
      this.saleTypeComboBox = new System.Windows.Forms.ComboBox();
      this.concessionAmountLabel = new System.Windows.Forms.Label();
      this.saleTypeOtherDescriptionLabel = new System.Windows.Forms.Label();
      this.financingTypeLabel = new System.Windows.Forms.Label();
      this.saleTypeLabel = new System.Windows.Forms.Label();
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
      this.headerPanel.SuspendLayout();
      this.inputFieldsPanel.SuspendLayout();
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
      this.panel1.Controls.Add(this.headerPanel);
      this.panel1.Controls.Add(this.inputFieldsPanel);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(401, 256);
      this.panel1.TabIndex = 1;
      // 
      // headerPanel
      // 
      this.headerPanel.Controls.Add(this.buttonGuidance);
      this.headerPanel.Controls.Add(this.panelDivider);
      this.headerPanel.Controls.Add(this.headerLabel);
      this.headerPanel.Location = new System.Drawing.Point(0, 0);
      this.headerPanel.Name = "headerPanel";
      this.headerPanel.Size = new System.Drawing.Size(400, 40);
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
      this.panelDivider.Size = new System.Drawing.Size(400, 1);
      this.panelDivider.TabIndex = 18;
      // 
      // headerLabel
      // 
      this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.headerLabel.AutoSize = true;
      this.headerLabel.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.headerLabel.Location = new System.Drawing.Point(5, 9);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(269, 18);
      this.headerLabel.TabIndex = 17;
      this.headerLabel.Text = "Sale Type && Financing Concessions";
      // 
      // inputFieldsPanel
      // 
      this.inputFieldsPanel.Controls.Add(this.concessionAmountTextBox);
      this.inputFieldsPanel.Controls.Add(this.financingTypeOtherDescriptionTextBox);
      this.inputFieldsPanel.Controls.Add(this.financingTypeComboBox);
      this.inputFieldsPanel.Controls.Add(this.saleTypeComboBox);
      this.inputFieldsPanel.Controls.Add(this.concessionAmountLabel);
      this.inputFieldsPanel.Controls.Add(this.saleTypeOtherDescriptionLabel);
      this.inputFieldsPanel.Controls.Add(this.financingTypeLabel);
      this.inputFieldsPanel.Controls.Add(this.saleTypeLabel);
      this.inputFieldsPanel.Font = new System.Drawing.Font("Tahoma", 10F);
      this.inputFieldsPanel.Location = new System.Drawing.Point(1, 40);
      this.inputFieldsPanel.Name = "inputFieldsPanel";
      this.inputFieldsPanel.Size = new System.Drawing.Size(400, 144);
      this.inputFieldsPanel.TabIndex = 2;
      // 
      // concessionAmountTextBox
      // 
      this.concessionAmountTextBox.BackColor = System.Drawing.Color.White;
      this.concessionAmountTextBox.ForeColor = System.Drawing.Color.Black;
      this.concessionAmountTextBox.Location = new System.Drawing.Point(137, 93);
      this.concessionAmountTextBox.Name = "concessionAmountTextBox";
      this.concessionAmountTextBox.Size = new System.Drawing.Size(171, 24);
      this.concessionAmountTextBox.TabIndex = 10;
      this.concessionAmountTextBox.Enter += new System.EventHandler(this.concessionAmountTextBox_Enter);
      // 
      // financingTypeOtherDescriptionTextBox
      // 
      this.financingTypeOtherDescriptionTextBox.BackColor = System.Drawing.Color.White;
      this.financingTypeOtherDescriptionTextBox.ForeColor = System.Drawing.Color.Black;
      this.financingTypeOtherDescriptionTextBox.Location = new System.Drawing.Point(137, 65);
      this.financingTypeOtherDescriptionTextBox.MaxLength = 11;
      this.financingTypeOtherDescriptionTextBox.Name = "financingTypeOtherDescriptionTextBox";
      this.financingTypeOtherDescriptionTextBox.Size = new System.Drawing.Size(171, 24);
      this.financingTypeOtherDescriptionTextBox.TabIndex = 8;
      this.financingTypeOtherDescriptionTextBox.Enter += new System.EventHandler(this.financingTypeOtherDescriptionTextBox_Enter);
      // 
      // financingTypeComboBox
      // 
      this.financingTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.financingTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.financingTypeComboBox.BackColor = System.Drawing.Color.White;
      this.financingTypeComboBox.ForeColor = System.Drawing.Color.Black;
      this.financingTypeComboBox.Location = new System.Drawing.Point(137, 37);
      this.financingTypeComboBox.Name = "financingTypeComboBox";
      this.financingTypeComboBox.Size = new System.Drawing.Size(171, 24);
      this.financingTypeComboBox.TabIndex = 6;
      this.financingTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.financingTypeComboBox_SelectedIndexChanged);
      this.financingTypeComboBox.Enter += new System.EventHandler(this.financingTypeComboBox_Enter);
      this.financingTypeComboBox.TextChanged += new System.EventHandler(this.financingTypeComboBox_TextChanged);
      // 
      // saleTypeComboBox
      // 
      this.saleTypeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
      this.saleTypeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
      this.saleTypeComboBox.BackColor = System.Drawing.Color.White;
      this.saleTypeComboBox.ForeColor = System.Drawing.Color.Black;
      this.saleTypeComboBox.Location = new System.Drawing.Point(137, 9);
      this.saleTypeComboBox.Name = "saleTypeComboBox";
      this.saleTypeComboBox.Size = new System.Drawing.Size(171, 24);
      this.saleTypeComboBox.TabIndex = 4;
      this.saleTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.saleTypeComboBox_SelectedIndexChanged);
      this.saleTypeComboBox.Enter += new System.EventHandler(this.saleTypeComboBox_Enter);
      this.saleTypeComboBox.TextChanged += new System.EventHandler(this.saleTypeComboBox_TextChanged);
      // 
      // concessionAmountLabel
      // 
      this.concessionAmountLabel.AutoSize = true;
      this.concessionAmountLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.concessionAmountLabel.Location = new System.Drawing.Point(5, 97);
      this.concessionAmountLabel.Name = "concessionAmountLabel";
      this.concessionAmountLabel.Size = new System.Drawing.Size(125, 16);
      this.concessionAmountLabel.TabIndex = 9;
      this.concessionAmountLabel.Text = "Concession Amount:";
      // 
      // saleTypeOtherDescriptionLabel
      // 
      this.saleTypeOtherDescriptionLabel.AutoSize = true;
      this.saleTypeOtherDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.saleTypeOtherDescriptionLabel.Location = new System.Drawing.Point(20, 69);
      this.saleTypeOtherDescriptionLabel.Name = "saleTypeOtherDescriptionLabel";
      this.saleTypeOtherDescriptionLabel.Size = new System.Drawing.Size(110, 16);
      this.saleTypeOtherDescriptionLabel.TabIndex = 7;
      this.saleTypeOtherDescriptionLabel.Text = "If Other Describe:";
      // 
      // financingTypeLabel
      // 
      this.financingTypeLabel.AutoSize = true;
      this.financingTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.financingTypeLabel.Location = new System.Drawing.Point(31, 41);
      this.financingTypeLabel.Name = "financingTypeLabel";
      this.financingTypeLabel.Size = new System.Drawing.Size(99, 16);
      this.financingTypeLabel.TabIndex = 5;
      this.financingTypeLabel.Text = "Financing Type:";
      // 
      // saleTypeLabel
      // 
      this.saleTypeLabel.AutoSize = true;
      this.saleTypeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.saleTypeLabel.Location = new System.Drawing.Point(60, 13);
      this.saleTypeLabel.Name = "saleTypeLabel";
      this.saleTypeLabel.Size = new System.Drawing.Size(70, 16);
      this.saleTypeLabel.TabIndex = 3;
      this.saleTypeLabel.Text = "Sale Type:";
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
      this.cancelButton.Location = new System.Drawing.Point(579, 7);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(77, 34);
      this.cancelButton.TabIndex = 13;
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
      this.okButton.Location = new System.Drawing.Point(663, 7);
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
      // ComparableConcessionsForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.cancelButton;
      this.ClientSize = new System.Drawing.Size(746, 304);
      this.Controls.Add(this.guidancePanel);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.controlButtonsPanel);
      this.Font = new System.Drawing.Font("Tahoma", 9F);
      this.ForeColor = System.Drawing.Color.Black;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "ComparableConcessionsForm";
      this.Text = "UAD Compliance";
      this.Load += new System.EventHandler(this.ComparableConcessionsForm_Load);
      this.Shown += new System.EventHandler(this.ComparableConcessionsForm_Shown);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ComparableConcessionsForm_Layout);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.panel1.ResumeLayout(false);
      this.headerPanel.ResumeLayout(false);
      this.headerPanel.PerformLayout();
      this.inputFieldsPanel.ResumeLayout(false);
      this.inputFieldsPanel.PerformLayout();
      this.controlButtonsPanel.ResumeLayout(false);
      this.guidancePanel.ResumeLayout(false);
      this.guidancePanel.PerformLayout();
      this.helperTextPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel inputFieldsPanel;
    private System.Windows.Forms.Label concessionAmountLabel;
    private System.Windows.Forms.Label saleTypeOtherDescriptionLabel;
    private System.Windows.Forms.Label financingTypeLabel;
    private System.Windows.Forms.Label saleTypeLabel;
    private System.Windows.Forms.TextBox concessionAmountTextBox;
    private System.Windows.Forms.TextBox financingTypeOtherDescriptionTextBox;
    private System.Windows.Forms.ComboBox financingTypeComboBox;
    private System.Windows.Forms.ComboBox saleTypeComboBox;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel panelDivider;
    private System.Windows.Forms.Label headerLabel;
    private System.Windows.Forms.Panel controlButtonsPanel;
    private LannoTro.NORLETECOneButton cancelButton;
    private LannoTro.NORLETECOneButton okButton;
    private System.Windows.Forms.Panel panelDividerButtons;
    private System.Windows.Forms.Panel guidancePanel;
    private System.Windows.Forms.Panel helperTextPanel;
    private System.Windows.Forms.WebBrowser helperTextWebBrowser;
    private System.Windows.Forms.Panel panelDividerGuidance;
    private System.Windows.Forms.Label guidanceTitleBar;
    private LannoTro.NORLETECOneButton buttonGuidance;
  }
}

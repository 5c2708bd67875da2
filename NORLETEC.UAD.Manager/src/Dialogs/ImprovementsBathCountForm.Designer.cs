namespace NORLETEC.UAD.Manager.Dialogs
{
	partial class ImprovementsBathCountForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImprovementsBathCountForm));
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.bathCountPanel = new System.Windows.Forms.Panel();
			this.halfBathTextBox = new System.Windows.Forms.TextBox();
			this.halfBathLabel = new System.Windows.Forms.Label();
			this.fullBathTextBox = new System.Windows.Forms.TextBox();
			this.fullBathLabel = new System.Windows.Forms.Label();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.buttonGuidance = new LannoTro.NORLETECOneButton();
			this.panelDivider = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.controlButtonsPanel = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.cancelButton = new LannoTro.NORLETECOneButton();
			this.okButton = new LannoTro.NORLETECOneButton();
			this.guidancePanel = new System.Windows.Forms.Panel();
			this.helperTextPanel = new System.Windows.Forms.Panel();
			this.helperTextWebBrowser = new System.Windows.Forms.WebBrowser();
			this.panel3 = new System.Windows.Forms.Panel();
			this.guidanceTitleBar = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.panel1.SuspendLayout();
			this.bathCountPanel.SuspendLayout();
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
			this.panel1.Controls.Add(this.bathCountPanel);
			this.panel1.Controls.Add(this.headerPanel);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(401, 256);
			this.panel1.TabIndex = 1;
			// 
			// bathCountPanel
			// 
			this.bathCountPanel.Controls.Add(this.halfBathTextBox);
			this.bathCountPanel.Controls.Add(this.halfBathLabel);
			this.bathCountPanel.Controls.Add(this.fullBathTextBox);
			this.bathCountPanel.Controls.Add(this.fullBathLabel);
			this.bathCountPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.bathCountPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bathCountPanel.Location = new System.Drawing.Point(0, 40);
			this.bathCountPanel.Name = "bathCountPanel";
			this.bathCountPanel.Size = new System.Drawing.Size(401, 72);
			this.bathCountPanel.TabIndex = 2;
			// 
			// halfBathTextBox
			// 
			this.halfBathTextBox.BackColor = System.Drawing.Color.White;
			this.halfBathTextBox.ForeColor = System.Drawing.Color.Black;
			this.halfBathTextBox.Location = new System.Drawing.Point(92, 38);
			this.halfBathTextBox.Name = "halfBathTextBox";
			this.halfBathTextBox.Size = new System.Drawing.Size(60, 23);
			this.halfBathTextBox.TabIndex = 6;
			this.halfBathTextBox.TextChanged += new System.EventHandler(this.halfBathTextBox_TextChanged);
			// 
			// halfBathLabel
			// 
			this.halfBathLabel.AutoSize = true;
			this.halfBathLabel.Location = new System.Drawing.Point(5, 41);
			this.halfBathLabel.Name = "halfBathLabel";
			this.halfBathLabel.Size = new System.Drawing.Size(80, 16);
			this.halfBathLabel.TabIndex = 5;
			this.halfBathLabel.Text = "Half Bath(s):";
			// 
			// fullBathTextBox
			// 
			this.fullBathTextBox.BackColor = System.Drawing.Color.White;
			this.fullBathTextBox.ForeColor = System.Drawing.Color.Black;
			this.fullBathTextBox.Location = new System.Drawing.Point(92, 10);
			this.fullBathTextBox.Name = "fullBathTextBox";
			this.fullBathTextBox.Size = new System.Drawing.Size(60, 23);
			this.fullBathTextBox.TabIndex = 4;
			this.fullBathTextBox.TextChanged += new System.EventHandler(this.fullBathTextBox_TextChanged);
			// 
			// fullBathLabel
			// 
			this.fullBathLabel.AutoSize = true;
			this.fullBathLabel.Location = new System.Drawing.Point(7, 13);
			this.fullBathLabel.Name = "fullBathLabel";
			this.fullBathLabel.Size = new System.Drawing.Size(78, 16);
			this.fullBathLabel.TabIndex = 3;
			this.fullBathLabel.Text = "Full Bath(s):";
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
			this.headerPanel.TabIndex = 20;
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
			this.headerLabel.Location = new System.Drawing.Point(2, 9);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(142, 19);
			this.headerLabel.TabIndex = 17;
			this.headerLabel.Text = "Bathroom Count";
			// 
			// controlButtonsPanel
			// 
			this.controlButtonsPanel.Controls.Add(this.panel2);
			this.controlButtonsPanel.Controls.Add(this.cancelButton);
			this.controlButtonsPanel.Controls.Add(this.okButton);
			this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.controlButtonsPanel.Location = new System.Drawing.Point(0, 256);
			this.controlButtonsPanel.Name = "controlButtonsPanel";
			this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
			this.controlButtonsPanel.TabIndex = 7;
			this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(746, 1);
			this.panel2.TabIndex = 15;
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.White;
			this.cancelButton.CornerRadius = 6;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.EdgeColor = System.Drawing.Color.Gray;
			this.cancelButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.cancelButton.ForeColor = System.Drawing.Color.Black;
			this.cancelButton.Location = new System.Drawing.Point(578, 7);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(77, 34);
			this.cancelButton.TabIndex = 9;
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
			this.okButton.TabIndex = 8;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// guidancePanel
			// 
			this.guidancePanel.Controls.Add(this.helperTextPanel);
			this.guidancePanel.Controls.Add(this.panel3);
			this.guidancePanel.Controls.Add(this.guidanceTitleBar);
			this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.guidancePanel.Location = new System.Drawing.Point(401, 0);
			this.guidancePanel.Name = "guidancePanel";
			this.guidancePanel.Size = new System.Drawing.Size(345, 256);
			this.guidancePanel.TabIndex = 22;
			// 
			// helperTextPanel
			// 
			this.helperTextPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
			this.helperTextPanel.Location = new System.Drawing.Point(13, 43);
			this.helperTextPanel.Name = "helperTextPanel";
			this.helperTextPanel.Size = new System.Drawing.Size(323, 142);
			this.helperTextPanel.TabIndex = 15;
			// 
			// helperTextWebBrowser
			// 
			this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
			this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
			this.helperTextWebBrowser.Name = "helperTextWebBrowser";
			this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 142);
			this.helperTextWebBrowser.TabIndex = 0;
			this.helperTextWebBrowser.TabStop = false;
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Location = new System.Drawing.Point(9, 39);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(326, 1);
			this.panel3.TabIndex = 14;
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
			// ImprovementsBathCountForm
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
			this.Name = "ImprovementsBathCountForm";
			this.Text = "UAD Compliance";
			this.Load += new System.EventHandler(this.ImprovementsBathCountForm_Load);
			this.Shown += new System.EventHandler(this.ImprovementsBathCountForm_Shown);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ImprovementsBathCountForm_Layout);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.panel1.ResumeLayout(false);
			this.bathCountPanel.ResumeLayout(false);
			this.bathCountPanel.PerformLayout();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.controlButtonsPanel.ResumeLayout(false);
			this.guidancePanel.ResumeLayout(false);
			this.guidancePanel.PerformLayout();
			this.helperTextPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel bathCountPanel;
		private System.Windows.Forms.TextBox halfBathTextBox;
		private System.Windows.Forms.Label halfBathLabel;
		private System.Windows.Forms.TextBox fullBathTextBox;
		private System.Windows.Forms.Label fullBathLabel;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Panel panelDivider;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Panel controlButtonsPanel;
		private LannoTro.NORLETECOneButton cancelButton;
		private LannoTro.NORLETECOneButton okButton;
		private System.Windows.Forms.Panel guidancePanel;
		private System.Windows.Forms.Panel helperTextPanel;
		private System.Windows.Forms.WebBrowser helperTextWebBrowser;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label guidanceTitleBar;
		private System.Windows.Forms.Panel panel2;
		private LannoTro.NORLETECOneButton buttonGuidance;
	}
}

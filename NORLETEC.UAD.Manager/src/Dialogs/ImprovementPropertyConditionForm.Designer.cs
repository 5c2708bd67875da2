namespace NORLETEC.UAD.Manager.Dialogs
{
    partial class ImprovementPropertyConditionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImprovementPropertyConditionForm));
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
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.picklistButton = new System.Windows.Forms.Button();
            this.descriptionOfOverallImprovementsTextBox = new System.Windows.Forms.TextBox();
            this.descriptionOfOveralImprovementsLabel = new System.Windows.Forms.Label();
            this.bathroomUpdatedTimeframeComboBox = new System.Windows.Forms.ComboBox();
            this.bathroomUpdatedTimeframeLabel = new System.Windows.Forms.Label();
            this.bathroomLevelOfWorkCompletedComboBox = new System.Windows.Forms.ComboBox();
            this.kitchenUpdatedTimeframeComboBox = new System.Windows.Forms.ComboBox();
            this.kitchenUpdatedTimeframeLabel = new System.Windows.Forms.Label();
            this.bathroomLevelOfWorkCompletedLabel = new System.Windows.Forms.Label();
            this.kitchenLevelOfWorkCompletedComboBox = new System.Windows.Forms.ComboBox();
            this.kitchenLevelOfWorkCompletedLabel = new System.Windows.Forms.Label();
            this.kitchensOrBathroomsUpdatedNoCheckbox = new System.Windows.Forms.RadioButton();
            this.kitchensOrBathroomsUpdatedYesCheckbox = new System.Windows.Forms.RadioButton();
            this.kitchensOrBathroomsUpdatedLabel = new System.Windows.Forms.Label();
            this.overallConditionRatingComboBox = new System.Windows.Forms.ComboBox();
            this.overallConditionRatingLabel = new System.Windows.Forms.Label();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new System.Windows.Forms.Panel();
            this.headerLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.controlButtonsPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.controlsPanel.SuspendLayout();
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
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 347);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(777, 48);
            this.controlButtonsPanel.TabIndex = 19;
            this.controlButtonsPanel.SizeChanged += new System.EventHandler(this.controlButtonsPanel_SizeChanged);
            // 
            // panelDividerButtons
            // 
            this.panelDividerButtons.BackColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDividerButtons.ForeColor = System.Drawing.Color.Gray;
            this.panelDividerButtons.Location = new System.Drawing.Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new System.Drawing.Size(777, 1);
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
            this.cancelButton.Location = new System.Drawing.Point(616, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(77, 34);
            this.cancelButton.TabIndex = 21;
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
            this.okButton.Location = new System.Drawing.Point(696, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(77, 34);
            this.okButton.TabIndex = 20;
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
            this.guidancePanel.Location = new System.Drawing.Point(432, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new System.Drawing.Size(345, 347);
            this.guidancePanel.TabIndex = 9;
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
            this.helperTextPanel.Size = new System.Drawing.Size(331, 299);
            this.helperTextPanel.TabIndex = 15;
            // 
            // helperTextWebBrowser
            // 
            this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new System.Drawing.Size(331, 299);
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
            this.panel1.Controls.Add(this.controlsPanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(432, 347);
            this.panel1.TabIndex = 1;
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.picklistButton);
            this.controlsPanel.Controls.Add(this.descriptionOfOverallImprovementsTextBox);
            this.controlsPanel.Controls.Add(this.descriptionOfOveralImprovementsLabel);
            this.controlsPanel.Controls.Add(this.bathroomUpdatedTimeframeComboBox);
            this.controlsPanel.Controls.Add(this.bathroomUpdatedTimeframeLabel);
            this.controlsPanel.Controls.Add(this.bathroomLevelOfWorkCompletedComboBox);
            this.controlsPanel.Controls.Add(this.kitchenUpdatedTimeframeComboBox);
            this.controlsPanel.Controls.Add(this.kitchenUpdatedTimeframeLabel);
            this.controlsPanel.Controls.Add(this.bathroomLevelOfWorkCompletedLabel);
            this.controlsPanel.Controls.Add(this.kitchenLevelOfWorkCompletedComboBox);
            this.controlsPanel.Controls.Add(this.kitchenLevelOfWorkCompletedLabel);
            this.controlsPanel.Controls.Add(this.kitchensOrBathroomsUpdatedNoCheckbox);
            this.controlsPanel.Controls.Add(this.kitchensOrBathroomsUpdatedYesCheckbox);
            this.controlsPanel.Controls.Add(this.kitchensOrBathroomsUpdatedLabel);
            this.controlsPanel.Controls.Add(this.overallConditionRatingComboBox);
            this.controlsPanel.Controls.Add(this.overallConditionRatingLabel);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlsPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlsPanel.Location = new System.Drawing.Point(0, 40);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(432, 307);
            this.controlsPanel.TabIndex = 2;
            this.controlsPanel.SizeChanged += new System.EventHandler(this.controlsPanel_SizeChanged);
            // 
            // picklistButton
            // 
            this.picklistButton.BackColor = System.Drawing.SystemColors.Window;
            this.picklistButton.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picklistButton.BackgroundImage")));
            this.picklistButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picklistButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.picklistButton.ForeColor = System.Drawing.SystemColors.Window;
            this.picklistButton.Location = new System.Drawing.Point(193, 197);
            this.picklistButton.Name = "picklistButton";
            this.picklistButton.Size = new System.Drawing.Size(16, 16);
            this.picklistButton.TabIndex = 17;
            this.picklistButton.TabStop = false;
            this.picklistButton.UseVisualStyleBackColor = false;
            this.picklistButton.Click += new System.EventHandler(this.picklistButton_Click);
            // 
            // descriptionOfOverallImprovementsTextBox
            // 
            this.descriptionOfOverallImprovementsTextBox.BackColor = System.Drawing.Color.White;
            this.descriptionOfOverallImprovementsTextBox.ForeColor = System.Drawing.Color.Black;
            this.descriptionOfOverallImprovementsTextBox.Location = new System.Drawing.Point(5, 217);
            this.descriptionOfOverallImprovementsTextBox.Multiline = true;
            this.descriptionOfOverallImprovementsTextBox.Name = "descriptionOfOverallImprovementsTextBox";
            this.descriptionOfOverallImprovementsTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.descriptionOfOverallImprovementsTextBox.Size = new System.Drawing.Size(417, 81);
            this.descriptionOfOverallImprovementsTextBox.TabIndex = 18;
            this.descriptionOfOverallImprovementsTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.descriptionOfOverallImprovementsTextBox_KeyDown);
            this.descriptionOfOverallImprovementsTextBox.Enter += new System.EventHandler(this.descriptionOfOverallImprovementsTextBox_Enter);
            // 
            // descriptionOfOveralImprovementsLabel
            // 
            this.descriptionOfOveralImprovementsLabel.AutoSize = true;
            this.descriptionOfOveralImprovementsLabel.Location = new System.Drawing.Point(4, 197);
            this.descriptionOfOveralImprovementsLabel.Name = "descriptionOfOveralImprovementsLabel";
            this.descriptionOfOveralImprovementsLabel.Size = new System.Drawing.Size(189, 16);
            this.descriptionOfOveralImprovementsLabel.TabIndex = 16;
            this.descriptionOfOveralImprovementsLabel.Text = "Describe overall improvements:";
            // 
            // bathroomUpdatedTimeframeComboBox
            // 
            this.bathroomUpdatedTimeframeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.bathroomUpdatedTimeframeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bathroomUpdatedTimeframeComboBox.BackColor = System.Drawing.Color.White;
            this.bathroomUpdatedTimeframeComboBox.ForeColor = System.Drawing.Color.Black;
            this.bathroomUpdatedTimeframeComboBox.Location = new System.Drawing.Point(234, 165);
            this.bathroomUpdatedTimeframeComboBox.Name = "bathroomUpdatedTimeframeComboBox";
            this.bathroomUpdatedTimeframeComboBox.Size = new System.Drawing.Size(180, 24);
            this.bathroomUpdatedTimeframeComboBox.TabIndex = 15;
            this.bathroomUpdatedTimeframeComboBox.Enter += new System.EventHandler(this.bathroomUpdatedTimeframeComboBox_Enter);
            this.bathroomUpdatedTimeframeComboBox.SelectedValueChanged += new System.EventHandler(this.bathroomUpdatedTimeframeComboBox_SelectedValueChanged);
            this.bathroomUpdatedTimeframeComboBox.TextChanged += new System.EventHandler(this.bathroomUpdatedTimeframeComboBox_TextChanged);
            // 
            // bathroomUpdatedTimeframeLabel
            // 
            this.bathroomUpdatedTimeframeLabel.AutoSize = true;
            this.bathroomUpdatedTimeframeLabel.Location = new System.Drawing.Point(156, 169);
            this.bathroomUpdatedTimeframeLabel.Name = "bathroomUpdatedTimeframeLabel";
            this.bathroomUpdatedTimeframeLabel.Size = new System.Drawing.Size(76, 16);
            this.bathroomUpdatedTimeframeLabel.TabIndex = 14;
            this.bathroomUpdatedTimeframeLabel.Text = "Timeframe:";
            this.bathroomUpdatedTimeframeLabel.Click += new System.EventHandler(this.bathroomUpdatedTimeframeLabel_Click);
            // 
            // bathroomLevelOfWorkCompletedComboBox
            // 
            this.bathroomLevelOfWorkCompletedComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.bathroomLevelOfWorkCompletedComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.bathroomLevelOfWorkCompletedComboBox.BackColor = System.Drawing.Color.White;
            this.bathroomLevelOfWorkCompletedComboBox.ForeColor = System.Drawing.Color.Black;
            this.bathroomLevelOfWorkCompletedComboBox.Location = new System.Drawing.Point(234, 137);
            this.bathroomLevelOfWorkCompletedComboBox.Name = "bathroomLevelOfWorkCompletedComboBox";
            this.bathroomLevelOfWorkCompletedComboBox.Size = new System.Drawing.Size(180, 24);
            this.bathroomLevelOfWorkCompletedComboBox.TabIndex = 13;
            this.bathroomLevelOfWorkCompletedComboBox.Enter += new System.EventHandler(this.bathroomLevelOfWorkCompletedComboBox_Enter);
            this.bathroomLevelOfWorkCompletedComboBox.SelectedValueChanged += new System.EventHandler(this.bathroomLevelOfWorkCompletedComboBox_SelectedValueChanged);
            this.bathroomLevelOfWorkCompletedComboBox.TextChanged += new System.EventHandler(this.bathroomLevelOfWorkCompletedComboBox_TextChanged);
            // 
            // kitchenUpdatedTimeframeComboBox
            // 
            this.kitchenUpdatedTimeframeComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.kitchenUpdatedTimeframeComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.kitchenUpdatedTimeframeComboBox.BackColor = System.Drawing.Color.White;
            this.kitchenUpdatedTimeframeComboBox.ForeColor = System.Drawing.Color.Black;
            this.kitchenUpdatedTimeframeComboBox.Location = new System.Drawing.Point(234, 109);
            this.kitchenUpdatedTimeframeComboBox.Name = "kitchenUpdatedTimeframeComboBox";
            this.kitchenUpdatedTimeframeComboBox.Size = new System.Drawing.Size(180, 24);
            this.kitchenUpdatedTimeframeComboBox.TabIndex = 11;
            this.kitchenUpdatedTimeframeComboBox.SelectedValueChanged += new System.EventHandler(this.kitchenUpdatedTimeframeComboBox_SelectedValueChanged);
            this.kitchenUpdatedTimeframeComboBox.TextChanged += new System.EventHandler(this.kitchenUpdatedTimeframeComboBox_TextChanged);
            // 
            // kitchenUpdatedTimeframeLabel
            // 
            this.kitchenUpdatedTimeframeLabel.AutoSize = true;
            this.kitchenUpdatedTimeframeLabel.Location = new System.Drawing.Point(156, 113);
            this.kitchenUpdatedTimeframeLabel.Name = "kitchenUpdatedTimeframeLabel";
            this.kitchenUpdatedTimeframeLabel.Size = new System.Drawing.Size(76, 16);
            this.kitchenUpdatedTimeframeLabel.TabIndex = 10;
            this.kitchenUpdatedTimeframeLabel.Text = "Timeframe:";
            this.kitchenUpdatedTimeframeLabel.Click += new System.EventHandler(this.kitchenUpdatedTimeframeLabel_Click);
            // 
            // bathroomLevelOfWorkCompletedLabel
            // 
            this.bathroomLevelOfWorkCompletedLabel.AutoSize = true;
            this.bathroomLevelOfWorkCompletedLabel.Location = new System.Drawing.Point(5, 141);
            this.bathroomLevelOfWorkCompletedLabel.Name = "bathroomLevelOfWorkCompletedLabel";
            this.bathroomLevelOfWorkCompletedLabel.Size = new System.Drawing.Size(227, 16);
            this.bathroomLevelOfWorkCompletedLabel.TabIndex = 12;
            this.bathroomLevelOfWorkCompletedLabel.Text = "Level of work completed Bathroom(s):";
            this.bathroomLevelOfWorkCompletedLabel.Click += new System.EventHandler(this.bathroomLevelOfWorkCompletedLabel_Click);
            // 
            // kitchenLevelOfWorkCompletedComboBox
            // 
            this.kitchenLevelOfWorkCompletedComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.kitchenLevelOfWorkCompletedComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.kitchenLevelOfWorkCompletedComboBox.BackColor = System.Drawing.Color.White;
            this.kitchenLevelOfWorkCompletedComboBox.ForeColor = System.Drawing.Color.Black;
            this.kitchenLevelOfWorkCompletedComboBox.Location = new System.Drawing.Point(234, 81);
            this.kitchenLevelOfWorkCompletedComboBox.Name = "kitchenLevelOfWorkCompletedComboBox";
            this.kitchenLevelOfWorkCompletedComboBox.Size = new System.Drawing.Size(180, 24);
            this.kitchenLevelOfWorkCompletedComboBox.TabIndex = 9;
            this.kitchenLevelOfWorkCompletedComboBox.Enter += new System.EventHandler(this.kitchenLevelOfWorkCompletedComboBox_Enter);
            this.kitchenLevelOfWorkCompletedComboBox.SelectedValueChanged += new System.EventHandler(this.kitchenLevelOfWorkCompletedComboBox_SelectedValueChanged);
            this.kitchenLevelOfWorkCompletedComboBox.TextChanged += new System.EventHandler(this.kitchenLevelOfWorkCompletedComboBox_TextChanged);
            // 
            // kitchenLevelOfWorkCompletedLabel
            // 
            this.kitchenLevelOfWorkCompletedLabel.AutoSize = true;
            this.kitchenLevelOfWorkCompletedLabel.Location = new System.Drawing.Point(8, 85);
            this.kitchenLevelOfWorkCompletedLabel.Name = "kitchenLevelOfWorkCompletedLabel";
            this.kitchenLevelOfWorkCompletedLabel.Size = new System.Drawing.Size(213, 16);
            this.kitchenLevelOfWorkCompletedLabel.TabIndex = 8;
            this.kitchenLevelOfWorkCompletedLabel.Text = "Level of work completed Kitchen(s):";
            this.kitchenLevelOfWorkCompletedLabel.Click += new System.EventHandler(this.kitchenLevelOfWorkCompletedLabel_Click);
            // 
            // kitchensOrBathroomsUpdatedNoCheckbox
            // 
            this.kitchensOrBathroomsUpdatedNoCheckbox.AutoSize = true;
            this.kitchensOrBathroomsUpdatedNoCheckbox.BackColor = System.Drawing.Color.White;
            this.kitchensOrBathroomsUpdatedNoCheckbox.ForeColor = System.Drawing.Color.Black;
            this.kitchensOrBathroomsUpdatedNoCheckbox.Location = new System.Drawing.Point(382, 47);
            this.kitchensOrBathroomsUpdatedNoCheckbox.Name = "kitchensOrBathroomsUpdatedNoCheckbox";
            this.kitchensOrBathroomsUpdatedNoCheckbox.Size = new System.Drawing.Size(41, 20);
            this.kitchensOrBathroomsUpdatedNoCheckbox.TabIndex = 7;
            this.kitchensOrBathroomsUpdatedNoCheckbox.Text = "No";
            this.kitchensOrBathroomsUpdatedNoCheckbox.UseVisualStyleBackColor = false;
            this.kitchensOrBathroomsUpdatedNoCheckbox.CheckedChanged += new System.EventHandler(this.kitchensOrBathroomsUpdatedNoCheckbox_CheckedChanged);
            // 
            // kitchensOrBathroomsUpdatedYesCheckbox
            // 
            this.kitchensOrBathroomsUpdatedYesCheckbox.AutoSize = true;
            this.kitchensOrBathroomsUpdatedYesCheckbox.BackColor = System.Drawing.Color.White;
            this.kitchensOrBathroomsUpdatedYesCheckbox.ForeColor = System.Drawing.Color.Black;
            this.kitchensOrBathroomsUpdatedYesCheckbox.Location = new System.Drawing.Point(325, 47);
            this.kitchensOrBathroomsUpdatedYesCheckbox.Name = "kitchensOrBathroomsUpdatedYesCheckbox";
            this.kitchensOrBathroomsUpdatedYesCheckbox.Size = new System.Drawing.Size(46, 20);
            this.kitchensOrBathroomsUpdatedYesCheckbox.TabIndex = 6;
            this.kitchensOrBathroomsUpdatedYesCheckbox.Text = "Yes";
            this.kitchensOrBathroomsUpdatedYesCheckbox.UseVisualStyleBackColor = false;
            this.kitchensOrBathroomsUpdatedYesCheckbox.CheckedChanged += new System.EventHandler(this.kitchensOrBathroomsUpdatedYesCheckboxChanged);
            // 
            // kitchensOrBathroomsUpdatedLabel
            // 
            this.kitchensOrBathroomsUpdatedLabel.Font = new System.Drawing.Font("Tahoma", 9.5F);
            this.kitchensOrBathroomsUpdatedLabel.Location = new System.Drawing.Point(5, 41);
            this.kitchensOrBathroomsUpdatedLabel.Name = "kitchensOrBathroomsUpdatedLabel";
            this.kitchensOrBathroomsUpdatedLabel.Size = new System.Drawing.Size(316, 32);
            this.kitchensOrBathroomsUpdatedLabel.TabIndex = 5;
            this.kitchensOrBathroomsUpdatedLabel.Text = "Has any material work been done in the last 15 years to the Kitchen(s) or Bathroom" +
    "(s)?";
            this.kitchensOrBathroomsUpdatedLabel.Click += new System.EventHandler(this.kitchensOrBathroomsUpdatedLabel_Click);
            // 
            // overallConditionRatingComboBox
            // 
            this.overallConditionRatingComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.overallConditionRatingComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.overallConditionRatingComboBox.BackColor = System.Drawing.Color.White;
            this.overallConditionRatingComboBox.ForeColor = System.Drawing.Color.Black;
            this.overallConditionRatingComboBox.Location = new System.Drawing.Point(118, 9);
            this.overallConditionRatingComboBox.Name = "overallConditionRatingComboBox";
            this.overallConditionRatingComboBox.Size = new System.Drawing.Size(50, 24);
            this.overallConditionRatingComboBox.TabIndex = 4;
            this.overallConditionRatingComboBox.Enter += new System.EventHandler(this.overallConditionRatingComboBox_Enter);
            this.overallConditionRatingComboBox.SelectedValueChanged += new System.EventHandler(this.overallConditionRatingComboBox_SelectedValueChanged);
            this.overallConditionRatingComboBox.TextChanged += new System.EventHandler(this.overallConditionRatingComboBox_TextChanged);
            // 
            // overallConditionRatingLabel
            // 
            this.overallConditionRatingLabel.AutoSize = true;
            this.overallConditionRatingLabel.Location = new System.Drawing.Point(5, 13);
            this.overallConditionRatingLabel.Name = "overallConditionRatingLabel";
            this.overallConditionRatingLabel.Size = new System.Drawing.Size(106, 16);
            this.overallConditionRatingLabel.TabIndex = 3;
            this.overallConditionRatingLabel.Text = "Condition Rating:";
            this.overallConditionRatingLabel.Click += new System.EventHandler(this.overallConditionRatingLabel_Click);
            // 
            // headerPanel
            // 
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(432, 40);
            this.headerPanel.TabIndex = 5;
            // 
            // buttonGuidance
            // 
            this.buttonGuidance.BackColor = System.Drawing.Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = System.Drawing.Color.Gray;
            this.buttonGuidance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonGuidance.ForeColor = System.Drawing.Color.Black;
            this.buttonGuidance.Location = new System.Drawing.Point(319, 6);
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
            this.panelDivider.Size = new System.Drawing.Size(432, 1);
            this.panelDivider.TabIndex = 18;
            // 
            // headerLabel
            // 
            this.headerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.headerLabel.Location = new System.Drawing.Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(259, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Describe Condition of Property";
            // 
            // ImprovementPropertyConditionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(777, 395);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(785, 421);
            this.Name = "ImprovementPropertyConditionForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.ImprovementPropertyConditionForm_Load);
            this.Shown += new System.EventHandler(this.ImprovementPropertyConditionForm_Shown);
            this.Activated += new System.EventHandler(this.ImprovementPropertyConditionForm_Activated);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ImprovementPropertyConditionForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.controlButtonsPanel.ResumeLayout(false);
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

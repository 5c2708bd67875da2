/*
 * A dialog that edits an actual age and a Y/N flag saying whether that age is estimated, both
 * stored as tag values in an IReportDataSource. On Load, Initialize resolves the tag data model
 * and two tag paths, PopulateData fills the radio buttons and text box from them, and the guidance
 * panel gets its HTML help text and is hidden unless ShowGuidance is set. DataSource,
 * FormFieldLocation, FctMapObject, IsEditable and ShowGuidance must therefore be assigned before
 * the form loads. Each edit of the age re-runs ValidateData, and OK validates again, writes both
 * tags plus wrap-up data, and closes with DialogResult.OK.
 */
namespace NORLETEC.UAD.Manager.Dialogs
{
    using System;
    using System.Windows.Forms;

    using NORLETEC.UAD.API;
    using NORLETEC.UAD.DataModels;

    internal class ActualAgeForm : UADDialogForm
    {
        /// <summary>
        /// Becomes true the first time a layout pass sees a failed parse, so that branch runs at
        /// most once.
        /// </summary>
        private bool _messagesDisplayed;
        private ITagDataModel _tagDataModel;
        /// <summary>
        /// Both tag paths are resolved once in Initialize and shared by PopulateData and SaveData.
        /// </summary>
        private string _actualAgeIsEstimatedYnIndicatorTagPath;
        private string _actualAgeTagPath;
        /// <summary>
        /// Guidance panel width captured in Initialize, before it can be hidden; the form grows or
        /// shrinks by this amount when guidance is toggled.
        /// </summary>
        private int _helperTextPanelWidth;
        private ErrorProvider errorProvider;
        private Panel clientPanel;
        private Panel controlsPanel;
        private TextBox actualAgeTextBox;
        private Label actualAgeLabel;
        private RadioButton actualAgeIsEstimatedNoRadioButton;
        private RadioButton actualAgeIsEstimatedYesRadioButton;
        private Label actualAgeIsEstimatedLabel;
        private Panel headerPanel;
        private Panel panelDivider;
        private Label headerLabel;
        private Panel guidancePanel;
        private Panel helperTextPanel;
        private WebBrowser helperTextWebBrowser;
        private Panel panelDividerGuidance;
        private Label guidanceTitleBar;
        private Panel controlButtonsPanel;
        private LannoTro.NORLETECOneButton cancelButton;
        private LannoTro.NORLETECOneButton okButton;
        private Panel panelDividerButtons;
        private LannoTro.NORLETECOneButton buttonGuidance;

        private IReportDataSource _dataSource;
        private IFormFieldLocation _formFieldLocation;
        private FctMap _fctMapObject;
        /// <summary>
        /// Copied to okButton.Enabled in Initialize, so it must be set before the form loads.
        /// </summary>
        private bool _isEditable;
        private bool _showGuidance;
        private System.ComponentModel.IContainer components = null;

        public ActualAgeForm()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }

        public override IReportDataSource DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        public override IFormFieldLocation FormFieldLocation
        {
            get { return _formFieldLocation; }
            set { _formFieldLocation = value; }
        }

        public override FctMap FctMapObject
        {
            get { return _fctMapObject; }
            set { _fctMapObject = value; }
        }

        public override bool IsEditable
        {
            get { return this._isEditable; }
            set { this._isEditable = value; }
        }

        public override bool ShowGuidance
        {
            set { this._showGuidance = value; }
            get { return this._showGuidance; }
        }

        public override int GuidanceAreaWidth
        {
            get
            {
                return this.guidancePanel.Width;
            }
        }

        /// <summary>
        /// OnKeyPress also calls this directly with null arguments, so the Enabled check is what
        /// stops a read-only dialog from saving through the keyboard.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            if (!this.okButton.Enabled)
                return;

            // On failure the dialog stays open with the error icon already set by ValidateData.
            if (!this.ValidateData())
                return;

            this.SaveData();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Initialize must run first because PopulateData dereferences the tag data model and paths
        /// it sets.
        /// </summary>
        private void ActualAgeForm_Load(object sender, System.EventArgs e)
        {
            this.Initialize();
            this.PopulateData();
            this.PopulateHelperText();
            this.SetHelperTextVisibility();
        }

        /// <summary>
        /// Only updates the error icon; the result is ignored, so OK stays enabled and rechecks on
        /// click.
        /// </summary>
        private void actualAgeTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateData();
        }

        private void Initialize()
        {
            this.actualAgeIsEstimatedYesRadioButton.Focus();

            this._helperTextPanelWidth = this.guidancePanel.Width;

            this.okButton.Enabled = this.IsEditable;

            // The model and paths are built from DataSource, FormFieldLocation and FctMapObject,
            // which must already be assigned.
            this._tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);
            this._actualAgeIsEstimatedYnIndicatorTagPath = DialogUtilities.GetTagPathByPathName(this._tagDataModel, this.FormFieldLocation, "gse_age_is_estimated_yn");
            this._actualAgeTagPath = DialogUtilities.GetTagPathByPathName(this._tagDataModel, this.FormFieldLocation, "gse_age");

        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(this.DataSource, this.FormFieldLocation, this._tagDataModel, this.FctMapObject);
            if (this._tagDataModel.ParseSucceeded == false)
            {
                MessageBox.Show("Unable to process existing field value.\r\n\"{0}\" does not appear to be UAD formatted data.");
            }

            // A missing tag becomes empty; the match is case-insensitive, so "y" selects Yes while
            // "N", "" or any other value selects No.
            var tagValue = this.DataSource.ReadTagData(this._actualAgeIsEstimatedYnIndicatorTagPath) ?? string.Empty;
            this.actualAgeIsEstimatedYesRadioButton.Checked = tagValue.ToUpper().Equals("Y");
            this.actualAgeIsEstimatedNoRadioButton.Checked = !this.actualAgeIsEstimatedYesRadioButton.Checked;
            this.actualAgeTextBox.Text = this.DataSource.ReadTagData(this._actualAgeTagPath) ?? string.Empty;
        }

        private void PopulateHelperText()
        {
            this.helperTextWebBrowser.DocumentText = DialogHelperTextResource.ActualAge;
        }

        /// <summary>
        /// Only hides; when guidance is shown the designer's visible panel and full width are kept
        /// as they are.
        /// </summary>
        private void SetHelperTextVisibility()
        {
            if (this.ShowGuidance)
            {
                return;
            }

            // hide guidance
            this.guidancePanel.Visible = false;
            this.AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// With the designer sizes the guidance panel is 345 wide, so hiding it shrinks the form by
        /// 345 and showing it again adds the same 345 back.
        /// </summary>
        private void AdjustHelperTextWindowSize()
        {
            if (this.guidancePanel.Visible)
            {
                this.Width += this._helperTextPanelWidth;
                this.buttonGuidance.Text = "Hide Guidance";
            }
            else
            {
                this.Width -= this._helperTextPanelWidth;
                this.buttonGuidance.Text = "Show Guidance";
            }

            // Keeps the button 8 px from the header's right edge; with the 401-wide header and
            // 108-wide button, Left becomes 401 - 108 - 8 = 285.
            this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
        }

        private void SaveData()
        {
            // Anything other than a checked Yes button, including neither button checked, is saved
            // as "N".
            string gse_age_is_estimated_yn = "N";
            if (this.actualAgeIsEstimatedYesRadioButton.Checked)
                gse_age_is_estimated_yn = "Y";

            this.DataSource.WriteTagData(this._actualAgeIsEstimatedYnIndicatorTagPath, gse_age_is_estimated_yn);
            // The untrimmed text is written; ValidateData trims only for its check. Wrap-up data
            // is written after both tags.
            this.DataSource.WriteTagData(this._actualAgeTagPath, this.actualAgeTextBox.Text);
            DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, this._tagDataModel, this.FctMapObject);
        }

        /// <summary>
        /// Trims, then parses as an int: " 45 " passes, "abc" or "" fails the first check, "-5"
        /// fails the negative check. MaxLength 3 limits only typing, so "1000" loaded from the data
        /// source reaches the upper-bound check. Success clears any earlier error.
        /// </summary>
        private bool ValidateData()
        {
			int numericAge = 0;
            string age = actualAgeTextBox.Text.Trim();
			bool isNumeric = int.TryParse(age, out numericAge);

            if (string.IsNullOrEmpty(age) || !isNumeric)
            {
                errorProvider.SetError(this.actualAgeTextBox, "Please provide a valid age value");
                return false;
            }
			
			if (numericAge < 0)
            {
                errorProvider.SetError(this.actualAgeTextBox, "Please provide a valid age value.  Age may not be a negative number.");
                return false;
            }
			
			
			if (numericAge > 999)
            {
                errorProvider.SetError(this.actualAgeTextBox, "Age must be smaller than 4 digits.");
                return false;
            }
			
			else
                errorProvider.SetError(this.actualAgeTextBox, string.Empty);
			return true;
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Form.KeyPress"/> event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.KeyPressEventArgs"/> that contains the event data.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview is set, so the form sees these keys before the focused control does.
            switch (e.KeyChar)
            {
                case '\r':      // enter
                    e.Handled = true;
                    // Enter moves focus to the next control instead of submitting.
                    SendKeys.Send("{TAB}");
                    break;
                case '\n':      // atl + enter
                    e.Handled = true;
                    this.okButton_Click(null, null);     // validation will occur within this call
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

		
        /// <summary>
        /// Layout can fire before Load has built the tag data model, hence the null check.
        /// </summary>
        private void ActualAgeForm_Layout(object sender, LayoutEventArgs e)
        {
            if (null == _tagDataModel)
                return;

            if (false == _messagesDisplayed && false == _tagDataModel.ParseSucceeded)
            {
                _messagesDisplayed = true;
            }
        }

        private void controlButtonsPanel_SizeChanged(object sender, System.EventArgs e)
        {
            this.SetButtonLocations();
        }

        /// <summary>
        /// Fixes the bug in windows designer that loses the correct location upon load form of the cancel and ok buttons.
        /// </summary>
        private void SetButtonLocations()
        {
            this.okButton.Left = this.controlButtonsPanel.Width - this.okButton.Width - 8;
            this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
        }

        /// <summary>
        /// Validating once shown makes an invalid loaded age show its error icon before the user
        /// types anything.
        /// </summary>
        private void ActualAgeForm_Shown(object sender, System.EventArgs e)
        {
            this.SetButtonLocations();
            this.ValidateData();
        }

        /// <summary>
        /// Visibility is flipped first because AdjustHelperTextWindowSize picks its direction from
        /// the new Visible value.
        /// </summary>
        private void buttonGuidance_Click(object sender, System.EventArgs e)
        {
            this.guidancePanel.Visible = !this.guidancePanel.Visible;
            this.AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// components owns the ErrorProvider created in InitializeComponent, so disposing it also
        /// releases that provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActualAgeForm));
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.clientPanel = new System.Windows.Forms.Panel();
            this.controlsPanel = new System.Windows.Forms.Panel();
            this.actualAgeTextBox = new System.Windows.Forms.TextBox();
            this.actualAgeLabel = new System.Windows.Forms.Label();
            this.actualAgeIsEstimatedNoRadioButton = new System.Windows.Forms.RadioButton();
            this.actualAgeIsEstimatedYesRadioButton = new System.Windows.Forms.RadioButton();
            this.actualAgeIsEstimatedLabel = new System.Windows.Forms.Label();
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
            this.clientPanel.SuspendLayout();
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
            // clientPanel
            // 
            this.clientPanel.BackColor = System.Drawing.Color.White;
            this.clientPanel.Controls.Add(this.controlsPanel);
            this.clientPanel.Controls.Add(this.headerPanel);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.clientPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.clientPanel.ForeColor = System.Drawing.Color.Black;
            this.clientPanel.Location = new System.Drawing.Point(0, 0);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(401, 256);
            this.clientPanel.TabIndex = 0;
            // 
            // controlsPanel
            // 
            this.controlsPanel.Controls.Add(this.actualAgeTextBox);
            this.controlsPanel.Controls.Add(this.actualAgeLabel);
            this.controlsPanel.Controls.Add(this.actualAgeIsEstimatedNoRadioButton);
            this.controlsPanel.Controls.Add(this.actualAgeIsEstimatedYesRadioButton);
            this.controlsPanel.Controls.Add(this.actualAgeIsEstimatedLabel);
            this.controlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.controlsPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.controlsPanel.Location = new System.Drawing.Point(0, 40);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new System.Drawing.Size(401, 88);
            this.controlsPanel.TabIndex = 1;
            // 
            // actualAgeTextBox
            // 
            this.actualAgeTextBox.BackColor = System.Drawing.Color.White;
            this.actualAgeTextBox.ForeColor = System.Drawing.Color.Black;
            this.actualAgeTextBox.Location = new System.Drawing.Point(132, 36);
            this.actualAgeTextBox.MaxLength = 3;
            this.actualAgeTextBox.Name = "actualAgeTextBox";
            this.actualAgeTextBox.Size = new System.Drawing.Size(116, 23);
            this.actualAgeTextBox.TabIndex = 6;
            this.actualAgeTextBox.TextChanged += new System.EventHandler(this.actualAgeTextBox_TextChanged);
            // 
            // actualAgeLabel
            // 
            this.actualAgeLabel.AutoSize = true;
            this.actualAgeLabel.Location = new System.Drawing.Point(50, 40);
            this.actualAgeLabel.Name = "actualAgeLabel";
            this.actualAgeLabel.Size = new System.Drawing.Size(74, 16);
            this.actualAgeLabel.TabIndex = 5;
            this.actualAgeLabel.Text = "Actual Age:";
            this.actualAgeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // actualAgeIsEstimatedNoRadioButton
            // 
            this.actualAgeIsEstimatedNoRadioButton.AutoSize = true;
            this.actualAgeIsEstimatedNoRadioButton.Location = new System.Drawing.Point(191, 10);
            this.actualAgeIsEstimatedNoRadioButton.Name = "actualAgeIsEstimatedNoRadioButton";
            this.actualAgeIsEstimatedNoRadioButton.Size = new System.Drawing.Size(41, 20);
            this.actualAgeIsEstimatedNoRadioButton.TabIndex = 4;
            this.actualAgeIsEstimatedNoRadioButton.TabStop = true;
            this.actualAgeIsEstimatedNoRadioButton.Text = "No";
            this.actualAgeIsEstimatedNoRadioButton.UseVisualStyleBackColor = true;
            // 
            // actualAgeIsEstimatedYesRadioButton
            // 
            this.actualAgeIsEstimatedYesRadioButton.AutoSize = true;
            this.actualAgeIsEstimatedYesRadioButton.Location = new System.Drawing.Point(132, 10);
            this.actualAgeIsEstimatedYesRadioButton.Name = "actualAgeIsEstimatedYesRadioButton";
            this.actualAgeIsEstimatedYesRadioButton.Size = new System.Drawing.Size(46, 20);
            this.actualAgeIsEstimatedYesRadioButton.TabIndex = 3;
            this.actualAgeIsEstimatedYesRadioButton.TabStop = true;
            this.actualAgeIsEstimatedYesRadioButton.Text = "Yes";
            this.actualAgeIsEstimatedYesRadioButton.UseVisualStyleBackColor = true;
            // 
            // actualAgeIsEstimatedLabel
            // 
            this.actualAgeIsEstimatedLabel.AutoSize = true;
            this.actualAgeIsEstimatedLabel.Location = new System.Drawing.Point(5, 12);
            this.actualAgeIsEstimatedLabel.Name = "actualAgeIsEstimatedLabel";
            this.actualAgeIsEstimatedLabel.Size = new System.Drawing.Size(119, 16);
            this.actualAgeIsEstimatedLabel.TabIndex = 2;
            this.actualAgeIsEstimatedLabel.Text = "Is this an estimate?";
            this.actualAgeIsEstimatedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.headerLabel.Size = new System.Drawing.Size(98, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Actual Age";
            // 
            // controlButtonsPanel
            // 
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlButtonsPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.controlButtonsPanel.ForeColor = System.Drawing.Color.Black;
            this.controlButtonsPanel.Location = new System.Drawing.Point(0, 256);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new System.Drawing.Size(746, 48);
            this.controlButtonsPanel.TabIndex = 7;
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
            this.cancelButton.Location = new System.Drawing.Point(577, 7);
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
            this.okButton.Location = new System.Drawing.Point(662, 7);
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
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guidancePanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.guidancePanel.ForeColor = System.Drawing.Color.Black;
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
            this.helperTextPanel.TabIndex = 16;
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
            // ActualAgeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(746, 304);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "ActualAgeForm";
            this.Text = "UAD Compliance";
            this.Load += new System.EventHandler(this.ActualAgeForm_Load);
            this.Shown += new System.EventHandler(this.ActualAgeForm_Shown);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.ActualAgeForm_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.clientPanel.ResumeLayout(false);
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
    }
}

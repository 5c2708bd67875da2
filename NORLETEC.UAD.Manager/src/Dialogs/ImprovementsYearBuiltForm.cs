/*
 * A dialog for the year the improvements were built and whether that year is an estimate. It reads
 * both values from an IReportDataSource and writes them back only when the user confirms with
 * valid input. During Load, Initialize turns DataSource, FormFieldLocation and FctMapObject into a
 * tag data model and two tag paths, so the caller must set those properties before the form loads.
 * ValidateData runs on every text change, on Shown and again on OK, and it only updates the error
 * icon. The guidance panel can be toggled, which grows or shrinks the form by the panel width
 * captured during Initialize.
 */
namespace NORLETEC.UAD.Manager.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using NORLETEC.UAD.API;
    using NORLETEC.UAD.Implementation;
    using NORLETEC.UAD.DataModels;

    /// <summary>
    /// On this form, the user enters supporting information about the year the improvements were built. The form that calls this form
    /// sets the location in the instrument where the data should be stored by passing the API a tag data object.
    /// </summary>
    internal class ImprovementsYearBuiltForm : UADDialogForm
    {
        #region Member variables.

        /// <summary>
        /// Keep track of whether we've already presented any information about the parse of the instrument.
        /// </summary>
        private bool _messagesDisplayed;

        /// <summary>
        /// The tag data model for this form.
        /// </summary>
        private ITagDataModel _tagDataModel;

        /// <summary>
        /// From the data model, the tag for whether or not the improvements year built is estimated.
        /// </summary>
        private string _yearBuiltIsEstimatedYnIndicatorTagPath;

        /// <summary>
        /// From the data model, the tag for the year built.
        /// </summary>
        private string _yearBuiltTagPath;

        /// <summary>
        /// The static width of the helper text panel (used to "re-grow" the panel when the user shows the panel again after opening).
        /// </summary>
        private int _helperTextPanelWidth;

        #endregion

        #region Designer variables.

        private ErrorProvider errorProvider;
        private Panel panel1;
        private Panel controlsPanel;
        private TextBox yearBuiltTextBox;
        private Label yearBuiltLabel;
        private Label yearBuiltIsEstimatedLabel;
        private RadioButton yearBuiltIsEstimatedNoRadioButton;
        private RadioButton yearBuiltIsEstimatedYesRadioButton;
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

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #endregion

        #region Constructor.

        /// <summary>
        /// Initializes a new instance of the ImprovementsYearBuiltForm class.
        /// </summary>
        public ImprovementsYearBuiltForm()
        {
            this.InitializeComponent();
        }

        #endregion

        #region UADDialogForm Overrides.

        /// <summary>
        /// Gets or sets the open IReportDataSource on the DialogLauncher form.
        /// </summary>
        public override IReportDataSource DataSource { get; set; }

        /// <summary>
        /// Gets or sets the FormFieldLocation object.
        /// </summary>
        public override IFormFieldLocation FormFieldLocation { get; set; }

        /// <summary>
        /// Gets or sets the FctMap object containing the UAD content for this field.
        /// </summary>
        public override FctMap FctMapObject { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the data on this form can be edited.
        /// </summary>
        public override bool IsEditable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether or not the guidance should initially be shown.
        /// </summary>
        public override bool ShowGuidance { get; set; }

        /// <summary>
        /// Gets the width of the guidance area so that mediator/controller can stretch the UAD window as necessary.
        /// </summary>
        public override int GuidanceAreaWidth
        {
            // guidancePanel is docked Fill, so its width is whatever the client area leaves beside
            // the 401-pixel left panel; at the designer client width of 746 that is 345.
            get { return this.guidancePanel.Width; }
        }

        #endregion

        #region Event Handlers.

        /// <summary>
        /// Event handler for the Form's Load event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ImprovementsYearBuiltForm_Load(object sender, EventArgs e)
        {
            // Initialize must run first, because PopulateData reads through the tag paths it sets
            // and SetHelperTextVisibility uses the panel width it captures before the panel can be
            // hidden.
            this.Initialize();
            this.PopulateHelperText();
            this.PopulateData();
            this.SetHelperTextVisibility();
        }

        /// <summary>
        /// Event handler for the OK button's Click event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton is disabled when IsEditable is false. This check matters because OnKeyPress
            // calls this handler directly, and that path bypasses the button's own enabled state.
            if (!this.okButton.Enabled)
            {
                return;
            }

            // On invalid input the dialog stays open and the error icon beside the text box
            // explains why.
            if (!this.ValidateData())
            {
                return;
            }

            // The data is written before DialogResult is set, so the instrument is already updated
            // by the time the caller sees OK.
            this.SaveData();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Event handler for the cancel button's click event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written. This button is also the form's CancelButton, so Escape reaches
            // the same result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Event handler for the yearBuiltTextBox's TextChanged event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void yearBuiltTextBox_TextChanged(object sender, EventArgs e)
        {
            // Validation on each keystroke only refreshes the error icon; it never enables or
            // disables OK.
            this.ValidateData();
        }

        /// <summary>
        /// Event handler for the form's layout event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ImprovementsYearBuiltForm_Layout(object sender, LayoutEventArgs e)
        {
            // Layout events can fire during InitializeComponent, before Load has created the
            // model.
            if (this._tagDataModel == null)
            {
                return;
            }

            // The flag is set the first time a layout happens with a failed parse, so it is set at
            // most once per form.
            if (!this._messagesDisplayed && this._tagDataModel.ParseSucceeded == false)
            {
                this._messagesDisplayed = true;
            }
        }

        /// <summary>
        /// Event handler for the button panel's SizeChanged event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the buttons right-aligned whenever the bottom panel is resized with the form.
            this.SetButtonLocations();
        }

        /// <summary>
        /// Sets the location of visible buttons on the button panel.
        /// </summary>
        private void SetButtonLocations()
        {
            // Each button sits 8 pixels left of its right neighbour. For a 746-wide panel and
            // 77-wide buttons, OK lands at 661 and Cancel at 661 - 77 - 8 = 576.
            this.okButton.Left = this.controlButtonsPanel.Width - this.okButton.Width - 8;
            this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
        }

        /// <summary>
        /// Event handler for the form's shown event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void ImprovementsYearBuiltForm_Shown(object sender, EventArgs e)
        {
            // By Shown the form has its final size, so the button positions are correct.
            // Validating here flags an empty or malformed year loaded from the instrument before
            // the user types anything.
            this.SetButtonLocations();

            this.ValidateData();
        }

        /// <summary>
        /// Event handler for the Guidance button's Click event.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            // The visibility is flipped first because AdjustHelperTextWindowSize decides whether
            // to grow or shrink from the new value.
            this.guidancePanel.Visible = !this.guidancePanel.Visible;
            this.AdjustHelperTextWindowSize();
        }

        #endregion

        #region Private Methods.

        /// <summary>
        /// Performs initialization on this form.
        /// </summary>
        private void Initialize()
        {
            // The width is stored while the panel is still visible at its designer size, because
            // later toggles resize the form by this fixed amount.
            this._helperTextPanelWidth = this.guidancePanel.Width;
            // A read-only form keeps OK disabled, so only Cancel can close it and nothing is
            // saved.
            this.okButton.Enabled = this.IsEditable;

            this._tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);

            // Both tag paths are looked up by name inside the same tag data model and are then
            // used for every read and write on this form.
            this._yearBuiltIsEstimatedYnIndicatorTagPath = DialogUtilities.GetTagPathByPathName(
                this._tagDataModel,
                this.FormFieldLocation,
                "gse_year_built_estimation_yn");

            this._yearBuiltTagPath = DialogUtilities.GetTagPathByPathName(
                this._tagDataModel,
                this.FormFieldLocation,
                "property_structure_built_year");
        }

        /// <summary>
        /// Fills the helper text window with relevant UAD information.
        /// </summary>
        private void PopulateHelperText()
        {
            // The guidance text is HTML loaded from a resource into the embedded browser.
            this.helperTextWebBrowser.DocumentText = DialogHelperTextResource.YearBuilt;
        }

        /// <summary>
        /// Sets whether or not helper text is visible.
        /// </summary>
        private void SetHelperTextVisibility()
        {
            // The designer layout already shows the guidance at full width, so nothing changes
            // when it should be shown.
            if (this.ShowGuidance)
            {
                return;
            }

            // Hiding the panel and then shrinking the form leaves just the 401-pixel entry panel
            // plus the window frame.
            this.guidancePanel.Visible = false;

            this.AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// Attempts to adjust the size of the helper text window.
        /// </summary>
        private void AdjustHelperTextWindowSize()
        {
            // Call this only right after guidancePanel.Visible has changed, because it adjusts the
            // current form width up or down by the stored amount rather than setting an absolute
            // width.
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

            // The guidance button lives in the header panel, so it is re-anchored to that panel's
            // right edge. For a 401-wide header and a 108-wide button its left edge is 401 - 108 -
            // 8 = 285.
            this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
        }

        /// <summary>
        /// Populates the form with the instrument data.
        /// </summary>
        private void PopulateData()
        {
            // This is called with the same source, location, model and map that SaveData later
            // passes to WriteWrapupData, and it runs before the tags are read.
            DialogUtilities.ProcessUnparsedTagDataModel(this.DataSource, this.FormFieldLocation, this._tagDataModel, this.FctMapObject);

            // A missing value becomes an empty string, so ToUpper below cannot be called on null.
            string isEstimatedIndicator = this.DataSource.ReadTagData(this._yearBuiltIsEstimatedYnIndicatorTagPath) ?? string.Empty;

            // Upper-casing makes "y" and "Y" both select Yes. Any other value, including empty,
            // selects No, so exactly one radio button ends up checked.
            this.yearBuiltIsEstimatedYesRadioButton.Checked = isEstimatedIndicator.ToUpper().Equals("Y");
            this.yearBuiltIsEstimatedNoRadioButton.Checked = !this.yearBuiltIsEstimatedYesRadioButton.Checked;

            // Setting Text raises TextChanged, which validates the loaded year immediately.
            this.yearBuiltTextBox.Text = this.DataSource.ReadTagData(this._yearBuiltTagPath) ?? string.Empty;
        }

        /// <summary>
        /// Saves the data from the form in the instrument.
        /// </summary>
        private void SaveData()
        {
            // The indicator defaults to "N", so only a checked Yes button stores "Y".
            string isEstimatedIndicator = "N";

            if (this.yearBuiltIsEstimatedYesRadioButton.Checked)
            {
                isEstimatedIndicator = "Y";
            }

            this.DataSource.WriteTagData(this._yearBuiltIsEstimatedYnIndicatorTagPath, isEstimatedIndicator);
            // The year is stored exactly as typed; okButton_Click has already validated it.
            this.DataSource.WriteTagData(this._yearBuiltTagPath, this.yearBuiltTextBox.Text);

            // The wrap-up write runs after both tag values are written, using the same model and
            // map as PopulateData.
            DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, this._tagDataModel, this.FctMapObject);
        }

        /// <summary>
        /// Validates data on the form.
        /// </summary>
        /// <returns>True if validation succeeds, false otherwise.</returns>
        private bool ValidateData()
        {
            bool isValid = true;

            int yearBuilt;
            // Checks run in order: empty or non-integer text fails first, then the length. For
            // example, "1987" passes, "87" parses but fails the four-character test, and "abc"
            // fails the first test.
            if (string.IsNullOrEmpty(this.yearBuiltTextBox.Text) || !int.TryParse(this.yearBuiltTextBox.Text, out yearBuilt))
            {
                this.errorProvider.SetError(this.yearBuiltTextBox, "Provide Year Built");
                isValid = false;
            }
            else if (this.yearBuiltTextBox.Text.Length != 4)
            {
                this.errorProvider.SetError(this.yearBuiltTextBox, "You must provide a four-digit year");
                isValid = false;
            }
            else
            {
                // Passing an empty message clears the error icon.
                this.errorProvider.SetError(this.yearBuiltTextBox, string.Empty);
            }

            return isValid;
        }

        #endregion

        #region Overrides.

        /// <summary>
        /// Makes the enter key act as a tab.
        /// </summary>
        /// <param name="e">The KeyPressEventArgs object.</param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // KeyPreview is enabled in the designer, so the form receives key presses typed into
            // its child controls.
            switch (e.KeyChar)
            {
                // Enter produces a carriage return; it is swallowed and replaced by a Tab so focus
                // moves to the next control.
                case '\r':
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;

                // A linefeed character acts like pressing OK. The null arguments are harmless
                // because the handler never reads them.
                case '\n':
                    e.Handled = true;
                    this.okButton_Click(null, null);
                    break;
                default:
                    // Every other key goes through normal processing.
                    base.OnKeyPress(e);
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider created in InitializeComponent, so disposing it
            // releases that provider.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ImprovementsYearBuiltForm));
            this.errorProvider = new ErrorProvider(this.components);
            this.panel1 = new Panel();
            this.controlsPanel = new Panel();
            this.yearBuiltTextBox = new TextBox();
            this.yearBuiltLabel = new Label();
            this.yearBuiltIsEstimatedLabel = new Label();
            this.yearBuiltIsEstimatedNoRadioButton = new RadioButton();
            this.yearBuiltIsEstimatedYesRadioButton = new RadioButton();
            this.headerPanel = new Panel();
            this.buttonGuidance = new LannoTro.NORLETECOneButton();
            this.panelDivider = new Panel();
            this.headerLabel = new Label();
            this.guidancePanel = new Panel();
            this.helperTextPanel = new Panel();
            this.helperTextWebBrowser = new WebBrowser();
            this.panelDividerGuidance = new Panel();
            this.guidanceTitleBar = new Label();
            this.controlButtonsPanel = new Panel();
            this.panelDividerButtons = new Panel();
            this.cancelButton = new LannoTro.NORLETECOneButton();
            this.okButton = new LannoTro.NORLETECOneButton();
            ((ISupportInitialize)this.errorProvider).BeginInit();
            this.panel1.SuspendLayout();
            this.controlsPanel.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.guidancePanel.SuspendLayout();
            this.helperTextPanel.SuspendLayout();
            this.controlButtonsPanel.SuspendLayout();
            this.SuspendLayout();

            // errorProvider
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.Icon = (Icon)resources.GetObject("errorProvider.Icon");

            // panel1
            this.panel1.BackColor = SystemColors.Window;
            this.panel1.Controls.Add(this.controlsPanel);
            this.panel1.Controls.Add(this.headerPanel);
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(401, 256);
            this.panel1.TabIndex = 1;

            // controlsPanel
            this.controlsPanel.Controls.Add(this.yearBuiltTextBox);
            this.controlsPanel.Controls.Add(this.yearBuiltLabel);
            this.controlsPanel.Controls.Add(this.yearBuiltIsEstimatedLabel);
            this.controlsPanel.Controls.Add(this.yearBuiltIsEstimatedNoRadioButton);
            this.controlsPanel.Controls.Add(this.yearBuiltIsEstimatedYesRadioButton);
            this.controlsPanel.Dock = DockStyle.Top;
            this.controlsPanel.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.controlsPanel.Location = new Point(0, 40);
            this.controlsPanel.Name = "controlsPanel";
            this.controlsPanel.Size = new Size(401, 68);
            this.controlsPanel.TabIndex = 2;

            // yearBuiltTextBox
            this.yearBuiltTextBox.BackColor = Color.White;
            this.yearBuiltTextBox.ForeColor = Color.Black;
            this.yearBuiltTextBox.Location = new Point(130, 38);
            this.yearBuiltTextBox.Name = "yearBuiltTextBox";
            this.yearBuiltTextBox.Size = new Size(100, 23);
            this.yearBuiltTextBox.TabIndex = 7;
            this.yearBuiltTextBox.TextChanged += new EventHandler(this.yearBuiltTextBox_TextChanged);

            // yearBuiltLabel
            this.yearBuiltLabel.AutoSize = true;
            this.yearBuiltLabel.Location = new Point(56, 41);
            this.yearBuiltLabel.Name = "yearBuiltLabel";
            this.yearBuiltLabel.Size = new Size(67, 16);
            this.yearBuiltLabel.TabIndex = 6;
            this.yearBuiltLabel.Text = "Year Built:";

            // yearBuiltIsEstimatedLabel
            this.yearBuiltIsEstimatedLabel.AutoSize = true;
            this.yearBuiltIsEstimatedLabel.Location = new Point(5, 13);
            this.yearBuiltIsEstimatedLabel.Name = "yearBuiltIsEstimatedLabel";
            this.yearBuiltIsEstimatedLabel.Size = new Size(118, 16);
            this.yearBuiltIsEstimatedLabel.TabIndex = 3;
            this.yearBuiltIsEstimatedLabel.Text = "Is this an estimate:";

            // yearBuiltIsEstimatedNoRadioButton
            this.yearBuiltIsEstimatedNoRadioButton.AutoSize = true;
            this.yearBuiltIsEstimatedNoRadioButton.BackColor = Color.White;
            this.yearBuiltIsEstimatedNoRadioButton.ForeColor = Color.Black;
            this.yearBuiltIsEstimatedNoRadioButton.Location = new Point(186, 11);
            this.yearBuiltIsEstimatedNoRadioButton.Name = "yearBuiltIsEstimatedNoRadioButton";
            this.yearBuiltIsEstimatedNoRadioButton.Size = new Size(41, 20);
            this.yearBuiltIsEstimatedNoRadioButton.TabIndex = 5;
            this.yearBuiltIsEstimatedNoRadioButton.TabStop = true;
            this.yearBuiltIsEstimatedNoRadioButton.Text = "No";
            this.yearBuiltIsEstimatedNoRadioButton.UseVisualStyleBackColor = false;

            // yearBuiltIsEstimatedYesRadioButton
            this.yearBuiltIsEstimatedYesRadioButton.AutoSize = true;
            this.yearBuiltIsEstimatedYesRadioButton.BackColor = Color.White;
            this.yearBuiltIsEstimatedYesRadioButton.ForeColor = Color.Black;
            this.yearBuiltIsEstimatedYesRadioButton.Location = new Point(130, 11);
            this.yearBuiltIsEstimatedYesRadioButton.Name = "yearBuiltIsEstimatedYesRadioButton";
            this.yearBuiltIsEstimatedYesRadioButton.Size = new Size(46, 20);
            this.yearBuiltIsEstimatedYesRadioButton.TabIndex = 4;
            this.yearBuiltIsEstimatedYesRadioButton.TabStop = true;
            this.yearBuiltIsEstimatedYesRadioButton.Text = "Yes";
            this.yearBuiltIsEstimatedYesRadioButton.UseVisualStyleBackColor = false;

            // headerPanel
            this.headerPanel.Controls.Add(this.buttonGuidance);
            this.headerPanel.Controls.Add(this.panelDivider);
            this.headerPanel.Controls.Add(this.headerLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Location = new Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new Size(401, 40);
            this.headerPanel.TabIndex = 19;

            // buttonGuidance
            this.buttonGuidance.BackColor = Color.White;
            this.buttonGuidance.CornerRadius = 6;
            this.buttonGuidance.EdgeColor = Color.Gray;
            this.buttonGuidance.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.buttonGuidance.ForeColor = Color.Black;
            this.buttonGuidance.Location = new Point(283, 6);
            this.buttonGuidance.Name = "buttonGuidance";
            this.buttonGuidance.Size = new Size(108, 24);
            this.buttonGuidance.TabIndex = 20;
            this.buttonGuidance.TabStop = false;
            this.buttonGuidance.Text = "Hide Guidance";
            this.buttonGuidance.UseVisualStyleBackColor = false;
            this.buttonGuidance.Click += new EventHandler(this.buttonGuidance_Click);

            // panelDivider
            this.panelDivider.BackColor = Color.Gray;
            this.panelDivider.Dock = DockStyle.Bottom;
            this.panelDivider.ForeColor = Color.Gray;
            this.panelDivider.Location = new Point(0, 39);
            this.panelDivider.Name = "panelDivider";
            this.panelDivider.Size = new Size(401, 1);
            this.panelDivider.TabIndex = 18;

            // headerLabel
            this.headerLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.headerLabel.AutoSize = true;
            this.headerLabel.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.headerLabel.Location = new Point(5, 9);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new Size(90, 19);
            this.headerLabel.TabIndex = 17;
            this.headerLabel.Text = "Year Built";

            // guidancePanel
            this.guidancePanel.Controls.Add(this.helperTextPanel);
            this.guidancePanel.Controls.Add(this.panelDividerGuidance);
            this.guidancePanel.Controls.Add(this.guidanceTitleBar);
            this.guidancePanel.Dock = DockStyle.Fill;
            this.guidancePanel.Location = new Point(401, 0);
            this.guidancePanel.Name = "guidancePanel";
            this.guidancePanel.Size = new Size(345, 256);
            this.guidancePanel.TabIndex = 20;

            // helperTextPanel
            this.helperTextPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.helperTextPanel.Controls.Add(this.helperTextWebBrowser);
            this.helperTextPanel.Location = new Point(13, 43);
            this.helperTextPanel.Name = "helperTextPanel";
            this.helperTextPanel.Size = new Size(323, 211);
            this.helperTextPanel.TabIndex = 15;

            // helperTextWebBrowser
            this.helperTextWebBrowser.Dock = DockStyle.Fill;
            this.helperTextWebBrowser.Location = new Point(0, 0);
            this.helperTextWebBrowser.MinimumSize = new Size(20, 22);
            this.helperTextWebBrowser.Name = "helperTextWebBrowser";
            this.helperTextWebBrowser.Size = new Size(323, 211);
            this.helperTextWebBrowser.TabIndex = 0;
            this.helperTextWebBrowser.TabStop = false;

            // panelDividerGuidance
            this.panelDividerGuidance.BackColor = Color.Gray;
            this.panelDividerGuidance.ForeColor = Color.Gray;
            this.panelDividerGuidance.Location = new Point(9, 39);
            this.panelDividerGuidance.Name = "panelDividerGuidance";
            this.panelDividerGuidance.Size = new Size(326, 1);
            this.panelDividerGuidance.TabIndex = 14;

            // guidanceTitleBar
            this.guidanceTitleBar.AutoSize = true;
            this.guidanceTitleBar.Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.guidanceTitleBar.ForeColor = SystemColors.ControlText;
            this.guidanceTitleBar.Location = new Point(5, 9);
            this.guidanceTitleBar.Name = "guidanceTitleBar";
            this.guidanceTitleBar.Size = new Size(112, 19);
            this.guidanceTitleBar.TabIndex = 13;
            this.guidanceTitleBar.Text = "UAD Guidance";

            // controlButtonsPanel
            this.controlButtonsPanel.Controls.Add(this.panelDividerButtons);
            this.controlButtonsPanel.Controls.Add(this.cancelButton);
            this.controlButtonsPanel.Controls.Add(this.okButton);
            this.controlButtonsPanel.Dock = DockStyle.Bottom;
            this.controlButtonsPanel.Location = new Point(0, 256);
            this.controlButtonsPanel.Name = "controlButtonsPanel";
            this.controlButtonsPanel.Size = new Size(746, 48);
            this.controlButtonsPanel.TabIndex = 8;
            this.controlButtonsPanel.SizeChanged += new EventHandler(this.controlButtonsPanel_SizeChanged);

            // panelDividerButtons
            this.panelDividerButtons.BackColor = Color.Gray;
            this.panelDividerButtons.Dock = DockStyle.Top;
            this.panelDividerButtons.ForeColor = Color.Gray;
            this.panelDividerButtons.Location = new Point(0, 0);
            this.panelDividerButtons.Name = "panelDividerButtons";
            this.panelDividerButtons.Size = new Size(746, 1);
            this.panelDividerButtons.TabIndex = 15;

            // cancelButton
            this.cancelButton.BackColor = Color.White;
            this.cancelButton.CornerRadius = 6;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.EdgeColor = Color.Gray;
            this.cancelButton.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.cancelButton.ForeColor = Color.Black;
            this.cancelButton.Location = new Point(578, 7);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(77, 34);
            this.cancelButton.TabIndex = 10;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);

            // okButton
            this.okButton.BackColor = Color.FromArgb(255, 121, 0);
            this.okButton.CornerRadius = 6;
            this.okButton.EdgeColor = Color.FromArgb(238, 92, 5);
            this.okButton.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.okButton.ForeColor = Color.White;
            this.okButton.Location = new Point(663, 7);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(77, 34);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.okButton_Click);

            // ImprovementsYearBuiltForm
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(746, 304);
            this.Controls.Add(this.guidancePanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.controlButtonsPanel);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.Name = "ImprovementsYearBuiltForm";
            this.Text = "UAD Compliance";
            this.Load += new EventHandler(this.ImprovementsYearBuiltForm_Load);
            this.Shown += new EventHandler(this.ImprovementsYearBuiltForm_Shown);
            this.Layout += new LayoutEventHandler(this.ImprovementsYearBuiltForm_Layout);
            ((ISupportInitialize)this.errorProvider).EndInit();
            this.panel1.ResumeLayout(false);
            this.controlsPanel.ResumeLayout(false);
            this.controlsPanel.PerformLayout();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.guidancePanel.ResumeLayout(false);
            this.guidancePanel.PerformLayout();
            this.helperTextPanel.ResumeLayout(false);
            this.controlButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

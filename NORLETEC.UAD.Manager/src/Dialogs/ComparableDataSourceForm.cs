using System;
using System.Globalization;
using System.Windows.Forms;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The data source(s) of a comparable sale and its days on market, a whole number or unknown.
    /// The field reads "source;DOM days", for example "MLS #1234;DOM 45" or "MLS #1234;DOM Unk".
    /// </summary>
    internal partial class ComparableDataSourceForm : UADDialogForm
    {
        /// <summary>
        /// The days on market written when they are unknown.
        /// </summary>
        private const string UnknownDaysOnMarket = "Unk";

        private ITagDataModel _tagDataModel;
        private string _dataSourceTagPath;
        private string _daysOnMarketTagPath;
        private int _helperTextPanelWidth;

        public ComparableDataSourceForm()
        {
            InitializeComponent();
        }

        public override IReportDataSource DataSource { get; set; }
        public override IFormFieldLocation FormFieldLocation { get; set; }
        public override FctMap FctMapObject { get; set; }
        public override bool IsEditable { get; set; }
        public override bool ShowGuidance { get; set; }

        public override int GuidanceAreaWidth
        {
            get { return guidancePanel.Width; }
        }

        private void ComparableDataSourceForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag paths that PopulateData reads.
            Initialize();
            helperTextWebBrowser.DocumentText = DialogHelperTextResource.ComparableDataSource;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void Initialize()
        {
            // Captured while the panel is visible, so hiding and showing it change the width alike.
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _dataSourceTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "data_source_description");
            _daysOnMarketTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "days_on_market");
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

            dataSourceTextBox.Text = DataSource.ReadTagData(_dataSourceTagPath) ?? string.Empty;

            string daysOnMarket = DataSource.ReadTagData(_daysOnMarketTagPath) ?? string.Empty;
            daysOnMarketUnknownCheckBox.Checked = daysOnMarket.Equals(UnknownDaysOnMarket, StringComparison.OrdinalIgnoreCase);
            if (!daysOnMarketUnknownCheckBox.Checked)
            {
                daysOnMarketTextBox.Text = daysOnMarket;
            }
        }

        private bool ValidateData()
        {
            // &= runs every check, so each control's error mark is set or cleared.
            bool valid = true;

            if (string.IsNullOrEmpty(dataSourceTextBox.Text.Trim()))
            {
                errorProvider.SetError(dataSourceTextBox, "Please name the data source(s).");
                valid = false;
            }
            else
            {
                errorProvider.SetError(dataSourceTextBox, string.Empty);
            }

            // Days on market are a whole number of days, 0 or more, unless they are unknown.
            int days;
            if (!daysOnMarketUnknownCheckBox.Checked && !int.TryParse(daysOnMarketTextBox.Text, NumberStyles.None, CultureInfo.InvariantCulture, out days))
            {
                errorProvider.SetError(daysOnMarketTextBox, "Please give the days on market as a whole number, or check Unknown.");
                valid = false;
            }
            else
            {
                errorProvider.SetError(daysOnMarketTextBox, string.Empty);
            }

            return valid;
        }

        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _dataSourceTagPath, dataSourceTextBox.Text);
            DialogUtilities.WriteTagData(DataSource, _daysOnMarketTagPath, daysOnMarketUnknownCheckBox.Checked ? UnknownDaysOnMarket : daysOnMarketTextBox.Text);

            // The field's text is rendered from the sub-fields just written.
            DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Ctrl+Enter calls this directly, so a read-only dialog is stopped here too.
            if (!okButton.Enabled || !ValidateData())
            {
                return;
            }

            SaveData();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void daysOnMarketUnknownCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Unknown days on market leave nothing to type.
            daysOnMarketTextBox.Enabled = !daysOnMarketUnknownCheckBox.Checked;
            if (daysOnMarketUnknownCheckBox.Checked)
            {
                daysOnMarketTextBox.Text = string.Empty;
            }

            ValidateData();
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            ValidateData();
        }

        private void SetHelperTextVisibility()
        {
            // The panel starts visible, so only the hidden case changes the width.
            if (ShowGuidance)
            {
                return;
            }

            guidancePanel.Visible = false;
            AdjustHelperTextWindowSize();
        }

        private void AdjustHelperTextWindowSize()
        {
            if (guidancePanel.Visible)
            {
                Width += _helperTextPanelWidth;
                buttonGuidance.Text = "Hide Guidance";
            }
            else
            {
                Width -= _helperTextPanelWidth;
                buttonGuidance.Text = "Show Guidance";
            }

            buttonGuidance.Left = headerPanel.Width - buttonGuidance.Width - 8;
        }

        private void buttonGuidance_Click(object sender, EventArgs e)
        {
            guidancePanel.Visible = !guidancePanel.Visible;
            AdjustHelperTextWindowSize();
        }

        /// <summary>
        /// KeyPreview is on: Enter ('\r') moves to the next field, Ctrl+Enter ('\n') acts as OK.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case '\r':
                    e.Handled = true;
                    SendKeys.Send("{TAB}");
                    break;
                case '\n':
                    e.Handled = true;
                    okButton_Click(null, null);
                    break;
                default:
                    base.OnKeyPress(e);
                    break;
            }
        }

        private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
        {
            SetButtonLocations();
        }

        private void SetButtonLocations()
        {
            okButton.Left = controlButtonsPanel.Width - okButton.Width - 8;
            cancelButton.Left = okButton.Left - cancelButton.Width - 8;
        }

        /// <summary>
        /// Validation runs once shown, so the loaded values show their error marks from the start.
        /// </summary>
        private void ComparableDataSourceForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }
    }
}

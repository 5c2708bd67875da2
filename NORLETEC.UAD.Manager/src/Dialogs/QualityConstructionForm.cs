using System;
using System.Windows.Forms;

using NORLETEC.Framework.Tags;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The quality of construction of the subject or a comparable in the sales grid: one rating
    /// from Q1 (best) to Q6, which is the whole field, for example "Q3".
    /// </summary>
    internal partial class QualityConstructionForm : UADDialogForm
    {
        private ITagDataModel _tagDataModel;
        private string _qualityRatingTagPath;
        private int _helperTextPanelWidth;

        public QualityConstructionForm()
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

        private void QualityConstructionForm_Load(object sender, EventArgs e)
        {
            // Initialize resolves the tag path and fills the list that PopulateData selects in.
            Initialize();
            helperTextWebBrowser.DocumentText = DialogHelperTextResource.QualityOfConstruction;
            PopulateData();
            SetHelperTextVisibility();
        }

        private void Initialize()
        {
            // Captured while the panel is visible, so hiding and showing it change the width alike.
            _helperTextPanelWidth = guidancePanel.Width;
            okButton.Enabled = IsEditable;

            _tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
            _qualityRatingTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "quality_rating_type");

            qualityRatingComboBox.Items.Insert(0, new DialogListItem { Text = string.Empty, Value = string.Empty, Tag = string.Empty });
            DialogUtilities.PopulateItemsControlFromPicklist(_tagDataModel, FormFieldLocation, FctMapObject, new TagNameDescriptor(_qualityRatingTagPath), qualityRatingComboBox);
        }

        private void PopulateData()
        {
            DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
            DialogUtilities.SetDropdownSelectedItem(qualityRatingComboBox, DataSource.ReadTagData(_qualityRatingTagPath) ?? string.Empty, true);
        }

        /// <summary>
        /// A rating is required, and typed text that matches no list item is refused.
        /// </summary>
        private bool ValidateData()
        {
            if (string.IsNullOrEmpty(DialogUtilities.GetDropdownSelectedValue(qualityRatingComboBox)))
            {
                errorProvider.SetError(qualityRatingComboBox, "Please select a quality rating, Q1 to Q6.");
                return false;
            }

            errorProvider.SetError(qualityRatingComboBox, string.Empty);
            return true;
        }

        private void SaveData()
        {
            DialogUtilities.WriteTagData(DataSource, _qualityRatingTagPath, DialogUtilities.GetDropdownSelectedValue(qualityRatingComboBox));

            // The field's text is rendered from the sub-field just written.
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

        private void qualityRatingComboBox_TextChanged(object sender, EventArgs e)
        {
            DialogUtilities.SelectItemInComboBox(qualityRatingComboBox);
            ValidateData();
        }

        private void qualityRatingComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is taken at KeyDown so that the list commits its typed value and focus moves on.
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            e.Handled = true;
            if (e.Modifiers == Keys.Control)
            {
                okButton_Click(null, null);
            }
            else
            {
                SendKeys.Send("{TAB}");
            }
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
        /// Validation runs once shown, so the loaded value shows its error mark from the start.
        /// </summary>
        private void QualityConstructionForm_Shown(object sender, EventArgs e)
        {
            SetButtonLocations();
            ValidateData();
        }
    }
}

/*
 * Edits full and half bathroom counts for one form field. On load it resolves a tag data model and
 * two tag paths from the data source and field location, loads the guidance HTML, fills both
 * boxes, and hides the guidance pane if guidance is off. Every text change revalidates both boxes.
 * OK writes both values plus wrap-up data, but only when the dialog is editable and the input is
 * valid. The guidance button hides or shows the pane and resizes the form by the width captured in
 * Initialize.
 */
using System;
using System.Windows.Forms;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
	partial class ImprovementsBathCountForm : UADDialogForm
	{
		bool _messagesDisplayed = false;
		ITagDataModel _tagDataModel = null;
		string _bathsFullTagName;
		string _bathsHalfTagName;
		/// <summary>
		/// Captured before the pane can be hidden, so hiding and re-showing change the form width
		/// by the same amount.
		/// </summary>
		int _helperTextPanelWidth;

		public ImprovementsBathCountForm()
		{
			InitializeComponent();
		}

		public override IReportDataSource DataSource { get; set; }

		public override IFormFieldLocation FormFieldLocation { get; set; }

		public override FctMap FctMapObject { get; set; }

		public bool IsEditable { get; set; }

		public override bool ShowGuidance { get; set; }

		public override int GuidanceAreaWidth
		{
			get { return this.guidancePanel.Width; }
		}

		private void ImprovementsBathCountForm_Load(object sender, EventArgs e)
		{
			// Initialize must run first, because PopulateData and SaveData use the tag data model
			// and tag names it sets.
			Initialize();
			PopulateHelperText();
			PopulateData();
			SetHelperTextVisibility();
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Needed because the Ctrl+Enter path in OnKeyPress calls this handler directly, even
			// when the button is disabled for a read-only dialog.
			if (!this.okButton.Enabled)
			{
				return;
			}

			if (!ValidateData())
			{
				return;
			}

			SaveData();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void fullBathTextBox_TextChanged(object sender, EventArgs e)
		{
			ValidateData();
		}

		private void halfBathTextBox_TextChanged(object sender, EventArgs e)
		{
			ValidateData();
		}

		private void PopulateData()
		{
			DialogUtilities.ProcessUnparsedTagDataModel(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);

			string bathsFull = this.DataSource.ReadTagData(_bathsFullTagName) ?? String.Empty;
			string bathsHalf = this.DataSource.ReadTagData(_bathsHalfTagName) ?? String.Empty;

			// A missing or blank stored value is shown as "0", so an empty field still passes
			// validation.
			if (String.IsNullOrEmpty(bathsFull))
				bathsFull = "0";

			if (String.IsNullOrEmpty(bathsHalf))
				bathsHalf = "0";

			this.fullBathTextBox.Text = bathsFull;
			this.halfBathTextBox.Text = bathsHalf;
		}

		private void SaveData()
		{
			this.DataSource.WriteTagData(_bathsFullTagName, this.fullBathTextBox.Text);
			this.DataSource.WriteTagData(_bathsHalfTagName, this.halfBathTextBox.Text);
			DialogUtilities.WriteWrapupData(this.DataSource, this.FormFieldLocation, _tagDataModel, this.FctMapObject);
		}

		private void Initialize()
		{
			this.okButton.Enabled = this.IsEditable;

			_helperTextPanelWidth = this.guidancePanel.Width;

			_tagDataModel = DialogUtilities.GetTagDataModel(this.DataSource, this.FormFieldLocation, this.FctMapObject);
			_bathsFullTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "full_bathrooms");
			_bathsHalfTagName = DialogUtilities.GetTagPathByPathName(_tagDataModel, this.FormFieldLocation, "half_bathrooms");
		}

		private void PopulateHelperText()
		{
			// The tag "ROOM_ABV_GRD_TOT_BATH.1" gets the improvements guidance; any other tag gets
			// the comparable guidance.
			this.helperTextWebBrowser.DocumentText = this.FormFieldLocation.TagName.Equals("ROOM_ABV_GRD_TOT_BATH.1") ? DialogHelperTextResource.ImprovementsBathCount : DialogHelperTextResource.ComparableBathCount;
		}

		private void SetHelperTextVisibility()
		{
			// The designer layout already includes the pane, so the shown case needs no resize.
			if (this.ShowGuidance)
			{
				return;
			}

			this.guidancePanel.Visible = false;
			this.AdjustHelperTextWindowSize();
		}

		private void AdjustHelperTextWindowSize()
		{
			if (this.guidancePanel.Visible)
			{
				this.Width += _helperTextPanelWidth;
				this.buttonGuidance.Text = "Hide Guidance";
			}
			else
			{
				this.Width -= _helperTextPanelWidth;
				this.buttonGuidance.Text = "Show Guidance";
			}

			// Keeps the guidance button 8 pixels from the header's right edge after the width
			// change.
			this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
		}

		private bool ValidateData()
		{
			bool valid = true;

			if (!IsValidBathNumber(this.fullBathTextBox.Text))
			{
				errorProvider.SetError(this.fullBathTextBox, "Full Bath must be a numeric whole number");
				valid = false;
			}
			else
			{
				errorProvider.SetError(this.fullBathTextBox, string.Empty);
			}

			if (!IsValidBathNumber(this.halfBathTextBox.Text))
			{
				errorProvider.SetError(this.halfBathTextBox, "Half Bath must be a numeric whole number");
				valid = false;
			}
			else
			{
				errorProvider.SetError(this.halfBathTextBox, string.Empty);
			}
			return valid;
		}

		/// <summary>
		/// Accepts text that parses as a non-negative int and is at most two characters long, so
		/// "0" to "99". For example, "12" passes, "123" fails on length and "-1" fails on sign.
		/// </summary>
		static bool IsValidBathNumber(string data)
		{
			if (String.IsNullOrEmpty(data))
			{
				return false;
			}
			int number;
			if (!int.TryParse(data, out number))
			{
				return false;
			}
			if (number < 0)
			{
				return false;
			}
			if (data.Length > 2)
			{
				return false;
			}
			return true;
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			switch (e.KeyChar)
			{
				// KeyPreview routes keys here first. Enter (carriage return) moves focus to the
				// next control, and a line feed, as Ctrl+Enter produces, acts like OK.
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

		private void ImprovementsBathCountForm_Layout(object sender, LayoutEventArgs e)
		{
			if (null == _tagDataModel)
				return;

			// Sets the flag once after a failed parse, so later layout passes return early.
			if (_messagesDisplayed || _tagDataModel.ParseSucceeded != false)
				return;

			_messagesDisplayed = true;
		}

		private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
		{
			SetButtonLocations();
		}

		private void SetButtonLocations()
		{
			// With a panel width of 746 and buttons 77 wide, OK goes to 661 and Cancel to 576.
			this.okButton.Left = this.controlButtonsPanel.Width - this.okButton.Width - 8;
			this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
		}

		private void ImprovementsBathCountForm_Shown(object sender, EventArgs e)
		{
			// Validating here shows an error icon at once for any invalid loaded value.
			SetButtonLocations();
			ValidateData();
		}

		private void buttonGuidance_Click(object sender, EventArgs e)
		{
			guidancePanel.Visible = !guidancePanel.Visible;
			AdjustHelperTextWindowSize();
		}
	}
}

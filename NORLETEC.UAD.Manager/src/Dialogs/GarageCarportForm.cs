/*
 * Shows a modal editor for a property's garage and carport entries: a "None" flag plus up to five
 * rows, each with a number of cars and a storage type. On Load, Initialize resolves eleven tag
 * paths from the tag data model. PopulateData then reads those tags from DataSource, sorts the
 * rows and fills the controls. OK runs ValidateData, and only if it passes does SaveData sort the
 * rows again and write every tag back. The caller must set DataSource, FormFieldLocation,
 * FctMapObject, IsEditable and ShowGuidance before the form loads, because Load reads all of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.Dialogs
{
	#region class definition...

	/// <summary>
	/// The UAD compliance dialog for the 'garage_carport' UAD tag.
	/// </summary>
	internal  class GarageCarportForm : UADDialogForm
	{
		#region class private members...

		/// <summary>
		/// Set once by the Layout handler the first time it sees a failed parse, so the parse check
		/// runs at most once.
		/// </summary>
		private bool _messagesDisplayed = false;

		/// <summary>
		/// Guidance panel width captured in Initialize before any hiding;
		/// AdjustHelperTextWindowSize adds or subtracts it from the form width.
		/// </summary>
		private int _helperTextPanelWidth;
		
		/// <summary>
		/// Resolved once in Initialize; until then it is null and the Layout handler returns early.
		/// </summary>
		private NORLETEC.UAD.API.ITagDataModel _tagDataModel;
		
		/// <summary>
		/// Tag paths for the "None" flag and the five car-count/type pairs; they are null until
		/// Initialize runs and are shared by PopulateData and SaveData.
		/// </summary>
		private string _noneTagPath;
		private string _cars1TagPath;
		private string _cars2TagPath;
		private string _cars3TagPath;
		private string _cars4TagPath;
		private string _cars5TagPath;
		private string _type1TagPath;
		private string _type2TagPath;
		private string _type3TagPath;
		private string _type4TagPath;
		private string _type5TagPath;

		private NORLETEC.UAD.API.IReportDataSource _dataSource;
		private NORLETEC.UAD.API.IFormFieldLocation _formFieldLocation;
		private NORLETEC.UAD.DataModels.FctMap _fctMapObject;
		private bool _isEditable;
		private bool _showGuidance;
    
		#endregion class private members...
		#region class public members

		public GarageCarportForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Gets the IReportDataSource object that contains tag data.
		/// </summary>
		public override NORLETEC.UAD.API.IReportDataSource DataSource
		{
			get { return _dataSource; }
			set { _dataSource = value; }
		}

		/// <summary>
		/// Gets the FormFieldLocation that points to the underlying form field that is currently active.
		/// </summary>
		public override NORLETEC.UAD.API.IFormFieldLocation FormFieldLocation
		{
			get { return _formFieldLocation; }
			set { _formFieldLocation = value; }
		}

		/// <summary>
		/// Gets the FctMap containing the model.
		/// </summary>
		public override NORLETEC.UAD.DataModels.FctMap FctMapObject
		{
			get { return _fctMapObject; }
			set { _fctMapObject = value; }
		}
    
		/// <summary>
		/// Gets the IsEditable.
		/// </summary>
		public bool IsEditable
		{
			// Read only in Initialize to enable or disable OK, so changing it after Load has no
			// effect.
			get { return _isEditable; }
			set { _isEditable = value; }
		}
      
		/// <summary>
		/// Controls the visibility of the dialog's help file
		/// </summary>
		public override bool ShowGuidance
		{
			// Read once at Load by SetHelperTextVisibility; after that, only the Guidance button
			// changes visibility.
			get { return _showGuidance; }
			set { _showGuidance = value; }
		}

		/// <summary>
		/// Returns the area of the form used to display UAD Guidance help text.
		/// </summary>
		public override int GuidanceAreaWidth
		{
			// Reports the panel's current Width, which is still returned while the panel is
			// hidden.
			get { return this.guidancePanel.Width; }
		}

		#endregion class public members
		#region class private methods



		private void GarageCarportForm_Load(object sender, System.EventArgs e)
		{
		  // Initialize must run first because PopulateData needs the tag paths and data model it
		  // resolves.
		  Initialize();
			PopulateHelperText();
			PopulateData();
			// Runs last so the panel width captured in Initialize is the full, unhidden width it
			// subtracts.
			SetHelperTextVisibility();
		}

		/// <summary>
		/// Handles the OK button click event.
		/// </summary>
		/// <param name="sender">The object which generated the event.</param>
		/// <param name="e">An <c>EventArgs</c> that contains the event data.</param>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			if(! okButton.Enabled) return;  // default button 'Enter' key can activate even when disabled.

			// On a validation failure the dialog stays open and the errorProvider marks the
			// offending control.
			if(!ValidateData()) return;

			SaveData();

			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Handles the Cancel button click event.
		/// </summary>
		/// <param name="sender">The object which generated the event.</param>
		/// <param name="e">An <c>EventArgs</c> that contains the event data.</param>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Closes without calling SaveData, so nothing is written back.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void Initialize()
		{
			// A read-only dialog still loads and shows data, but OK stays disabled and
			// okButton_Click returns at once.
			this.okButton.Enabled = this.IsEditable;
			_helperTextPanelWidth = guidancePanel.Width;

			// The model must exist before any path lookup below, since each lookup is resolved
			// against it.
			_tagDataModel = DialogUtilities.GetTagDataModel(DataSource, FormFieldLocation, FctMapObject);
			_noneTagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_none");
			_cars1TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_cars_1");
			_cars2TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_cars_2");
			_cars3TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_cars_3");
			_cars4TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_cars_4");
			_cars5TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_cars_5");
			_type1TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_type_1");
			_type2TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_type_2");
			_type3TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_type_3");
			_type4TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_type_4");
			_type5TagPath = DialogUtilities.GetTagPathByPathName(_tagDataModel, FormFieldLocation, "garage_type_5");
		}

		/// <summary>
		/// Populates the none, type and number of cars fields with data from the underlying datasource.
		/// </summary>
		private void PopulateData()
		{
			// Runs before any ReadTagData call, so the reads see whatever this step has filled in.
			DialogUtilities.ProcessUnparsedTagDataModel(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);

			// A null tag is treated as empty, and whitespace alone does not count as "None".
			string noneString = (this.DataSource.ReadTagData(_noneTagPath) ?? String.Empty).Trim();
 
      // Setting Checked raises NoneCheckBox_CheckedChanged, which disables every row control.
      NoneCheckBox.Checked = 0 < noneString.Length; // none box is checked

      List<GarageCars> garageCars = new List<GarageCars>(5);

      // Null reads become empty strings, so ScrubType and the sort never receive null.
      garageCars.Add(new GarageCars(DataSource.ReadTagData(_type1TagPath) ?? String.Empty, DataSource.ReadTagData(_cars1TagPath) ?? String.Empty));
      garageCars.Add(new GarageCars(DataSource.ReadTagData(_type2TagPath) ?? String.Empty, DataSource.ReadTagData(_cars2TagPath) ?? String.Empty));
      garageCars.Add(new GarageCars(DataSource.ReadTagData(_type3TagPath) ?? String.Empty, DataSource.ReadTagData(_cars3TagPath) ?? String.Empty));
      garageCars.Add(new GarageCars(DataSource.ReadTagData(_type4TagPath) ?? String.Empty, DataSource.ReadTagData(_cars4TagPath) ?? String.Empty));
      garageCars.Add(new GarageCars(DataSource.ReadTagData(_type5TagPath) ?? String.Empty, DataSource.ReadTagData(_cars5TagPath) ?? String.Empty));

      // Sorting puts stored rows into canonical type order before display. For example, stored
      // rows (Carport, 1) and (Attached Garage, 2) show as Attached Garage first.
      SortGarageCars(garageCars);

      // Matches the stored type case-insensitively to a drop-down item; any other text shows as
      // the blank item.
      type1ComboBox.Text = ScrubType(garageCars[0].Type);
      cars1TextBox.Text = garageCars[0].Number;

      type2ComboBox.Text = ScrubType(garageCars[1].Type);
      cars2TextBox.Text = garageCars[1].Number;

      type3ComboBox.Text = ScrubType(garageCars[2].Type);
      cars3TextBox.Text = garageCars[2].Number;

      type4ComboBox.Text = ScrubType(garageCars[3].Type);
      cars4TextBox.Text = garageCars[3].Number;

      type5ComboBox.Text = ScrubType(garageCars[4].Type);
      cars5TextBox.Text = garageCars[4].Number;
    }

    /// <summary>
    /// Orders rows in place by swapping Type and Number values between the existing objects, not by
    /// moving list entries. Rows are ordered by type rank, and rows of equal rank are ordered by
    /// number, largest first. Both PopulateData and SaveData rely on this, so filled rows end up in
    /// the lowest-numbered tags.
    /// </summary>
    private void SortGarageCars(List<GarageCars> gc)
    {
      // simple exchange sort - there are only a few entries

      List<string> typeOrder = new List<string>(){"Attached Garage", "Detached Garage", "Built-in Garage", "Carport", "Driveway"};

      // Ranks each type by its position in typeOrder, with unknown or empty types ranked 6. ti is
      // refreshed after each swap, so later comparisons in the same pass use the slot's current
      // rank.
      for (int i = 0; i < gc.Count - 1; i++)
      {
        int ti = typeOrder.IndexOf(gc[i].Type);
        if (0 > ti) ti = typeOrder.Count+1; // all 'not found' ones (-1) go at end
        for (int j = i+1; j < gc.Count; j++)
        {
          int tj = typeOrder.IndexOf(gc[j].Type);
          if (0 > tj) tj = typeOrder.Count+1; // all 'not found' ones (-1) go at end

          // Trace for [Carport "1", Attached Garage "2"]: i=0 gives ti=3; j=1 gives tj=0, which is
          // less than 3, so the rows swap to [Attached Garage "2", Carport "1"].
          if (tj < ti)
          {// swap
            string tempType = gc[i].Type;
            string tempNumber = gc[i].Number;
            gc[i].Type = gc[j].Type;
            gc[i].Number = gc[j].Number;
            gc[j].Type = tempType;
            gc[j].Number = tempNumber;
            // Without this update, later j values would be compared against the old rank of the
            // row that has moved away.
            ti = tj;
          }
          else if (tj == ti)
          {// sort by valid 'numbers', otherwise leave unchanged
            float numberI;
            // An unparsable or empty number becomes -1, so it sorts after any parsed value. For
            // example, two Carport rows "1" and "3" become "3" then "1", and "" goes after both.
            if (!float.TryParse(gc[i].Number, out numberI)) numberI = -1;
            float numberJ;
            if (!float.TryParse(gc[j].Number, out numberJ)) numberJ = -1;
            if (numberJ > numberI)
            {// swap
              // Only the numbers swap here, because both rows share the same rank.
              string tempNumber = gc[i].Number;
              gc[i].Number = gc[j].Number;
              gc[j].Number = tempNumber;
            }
          }
        }
      }
    }

    /// <summary>
    /// Matches text without regard to case against the five known types and returns the spelling
    /// used in the combo items. Any other value, including the empty string, maps to empty. A null
    /// argument would throw on ToUpper, so callers pass non-null text.
    /// </summary>
    private string ScrubType(string typeValue)
    {
      switch (typeValue.ToUpper()) 
      {
        case "ATTACHED GARAGE" : return "Attached Garage";
        case "DETACHED GARAGE" : return "Detached Garage";
        case "BUILT-IN GARAGE" : return "Built-in Garage";
        case "CARPORT" : return "Carport";
        case "DRIVEWAY" : return "Driveway";
      }
      return string.Empty;
    }

		/// <summary>
		/// Writes the none, type and number of cars fields back to the underlying datasource.
		/// </summary>
		private void SaveData()
		{
      // Checking "None" overrides the rows: the none tag gets "None" and all ten row tags are
      // blanked, whatever the disabled controls still hold.
      if (NoneCheckBox.Checked)
      {
        DataSource.WriteTagData(_noneTagPath, "None");
        DataSource.WriteTagData(_cars1TagPath, String.Empty);
        DataSource.WriteTagData(_cars2TagPath, String.Empty);
        DataSource.WriteTagData(_cars3TagPath, String.Empty);
        DataSource.WriteTagData(_cars4TagPath, String.Empty);
        DataSource.WriteTagData(_cars5TagPath, String.Empty);
        DataSource.WriteTagData(_type1TagPath, String.Empty);
        DataSource.WriteTagData(_type2TagPath, String.Empty);
        DataSource.WriteTagData(_type3TagPath, String.Empty);
        DataSource.WriteTagData(_type4TagPath, String.Empty);
        DataSource.WriteTagData(_type5TagPath, String.Empty);
      }
      else
      {
        // Car counts are trimmed here, but types are taken as shown, since the drop-down lists
        // only allow their listed items.
        List<GarageCars> garageCars = new List<GarageCars>(5);

        garageCars.Add(new GarageCars(type1ComboBox.Text, cars1TextBox.Text.Trim()));
        garageCars.Add(new GarageCars(type2ComboBox.Text, cars2TextBox.Text.Trim()));
        garageCars.Add(new GarageCars(type3ComboBox.Text, cars3TextBox.Text.Trim()));
        garageCars.Add(new GarageCars(type4ComboBox.Text, cars4TextBox.Text.Trim()));
        garageCars.Add(new GarageCars(type5ComboBox.Text, cars5TextBox.Text.Trim()));

        // Sorting before writing means rows the user filled in any slot are saved contiguously
        // from row 1. For example, if only row 3 holds (Driveway, 1), it is written to the type1
        // and cars1 tags and rows 2–5 are written empty.
        SortGarageCars(garageCars);

        // Clearing the none tag keeps it from staying set after rows are entered.
        DataSource.WriteTagData(_noneTagPath, String.Empty);
        DataSource.WriteTagData(_type1TagPath, garageCars[0].Type);
        DataSource.WriteTagData(_cars1TagPath, garageCars[0].Number);
        DataSource.WriteTagData(_type2TagPath, garageCars[1].Type);
        DataSource.WriteTagData(_cars2TagPath, garageCars[1].Number);
        DataSource.WriteTagData(_type3TagPath, garageCars[2].Type);
        DataSource.WriteTagData(_cars3TagPath, garageCars[2].Number);
        DataSource.WriteTagData(_type4TagPath, garageCars[3].Type);
        DataSource.WriteTagData(_cars4TagPath, garageCars[3].Number);
        DataSource.WriteTagData(_type5TagPath, garageCars[4].Type);
        DataSource.WriteTagData(_cars5TagPath, garageCars[4].Number);
      }
      // Runs after both branches, once every row tag has been written.
      DialogUtilities.WriteWrapupData(DataSource, FormFieldLocation, _tagDataModel, FctMapObject);
    }

    private void PopulateHelperText()
    {
      // Loads the guidance HTML text from a resource string, not from a file or URL.
      helperTextWebBrowser.DocumentText = DialogHelperTextResource.GarageCarport;
    }

    /// <summary>
    /// Sets helper text control to visible/not visible based on 
    /// <see cref="ShowGuidance"/> flag.
    /// </summary>
    private void SetHelperTextVisibility()
    {
      // When guidance is requested, the panel keeps the visible state and width set by the
      // designer, so nothing needs to change.
      if (this.ShowGuidance)
      {
      }
      else
      {
        this.guidancePanel.Visible = false;
        // The panel is hidden first so AdjustHelperTextWindowSize takes its shrinking branch.
        AdjustHelperTextWindowSize();
      }
    }

    /// <summary>
    /// Decides from the panel's current Visible state, so callers must toggle visibility before
    /// calling it. It grows or shrinks the form by the captured width and sets the button caption
    /// to the opposite action.
    /// </summary>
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

      // Keeps the button 8 px from the header's right edge. With a 401 px header and a 108 px
      // button, Left is 285.
      this.buttonGuidance.Left = this.headerPanel.Width - this.buttonGuidance.Width - 8;
    }

		private bool ValidateData()
		{
			// Clearing every mark first ensures no stale error stays on a row the user has since
			// corrected.
			this.errorProvider.SetError(this.cars1TextBox, String.Empty);
			this.errorProvider.SetError(this.cars2TextBox, String.Empty);
			this.errorProvider.SetError(this.cars3TextBox, String.Empty);
			this.errorProvider.SetError(this.cars4TextBox, String.Empty);
			this.errorProvider.SetError(this.cars5TextBox, String.Empty);
			this.errorProvider.SetError(this.type1ComboBox, String.Empty);
			this.errorProvider.SetError(this.type2ComboBox, String.Empty);
			this.errorProvider.SetError(this.type3ComboBox, String.Empty);
			this.errorProvider.SetError(this.type4ComboBox, String.Empty);
			this.errorProvider.SetError(this.type5ComboBox, String.Empty);

      // Rows are checked in order and the first failure returns, so at most one error mark shows
      // at a time.
      if (!NoneCheckBox.Checked)
      { // if skipped 'none' box, then check all
        if (! ValidateCarsAndType(cars1TextBox, type1ComboBox)) return false;
        if (! ValidateCarsAndType(cars2TextBox, type2ComboBox)) return false;
        if (! ValidateCarsAndType(cars3TextBox, type3ComboBox)) return false;
        if (! ValidateCarsAndType(cars4TextBox, type4ComboBox)) return false;
        if (! ValidateCarsAndType(cars5TextBox, type5ComboBox)) return false;
      }
			return true;
		}

    private bool ValidateCarsAndType(TextBox cars, ComboBox type)
    {
      // A row with both fields empty counts as unused and passes, so blank rows are allowed
      // anywhere.
      if (string.IsNullOrEmpty(cars.Text) && string.IsNullOrEmpty(type.Text)) return true; // all null so no errors
      else if (string.IsNullOrEmpty(cars.Text))
      {
        this.errorProvider.SetError(cars, "# of cars must be provided.");
        return false;
      }
      else
      { // cars value provided, is it numeric
        double val;
        // Parsed as double only to check that it is numeric; the value itself is discarded. For
        // example, "2" passes this check, while "two" fails with the numeric message.
        if (!(Double.TryParse(cars.Text, out val)))
        {
          errorProvider.SetError(cars, "# of cars must be a numeric value.");
          return false;
        }
        else if (string.IsNullOrEmpty(type.Text))
        {
          this.errorProvider.SetError(type, "car storage type must be provided.");
          return false;
        }
      }
      return true;
    }

		/// <summary>
		/// KeyPreview is true, so the form sees key presses before the focused control does.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Take care of Enter or Tab key input NOT caught by the designated top and bottom controls.
			switch (e.KeyChar)
			{
				case '\r':	// Enter/Return
					e.Handled = true;
					// Enter moves focus to the next control instead of submitting.
					SendKeys.Send("{TAB}");
					break;
				case '\n':	// Ctrl+Enter
					e.Handled = true;
					// The handler ignores its arguments, so nulls are acceptable. It still honours
					// OK's Enabled state and validation.
					okButton_Click(null, null);
					break;
				default:
					base.OnKeyPress (e);
					break;
			}
		}

		private void GarageCarportForm_Layout(object sender, LayoutEventArgs e)
		{
			if(null == _tagDataModel)
				return;

			// ParseSucceeded is nullable; the flag is set only when it holds an explicit false.
			if(!_messagesDisplayed && (null != _tagDataModel.ParseSucceeded && !_tagDataModel.ParseSucceeded.GetValueOrDefault()))
			{
				_messagesDisplayed = true;
			}
		}
		/// <summary>
		/// Mutable type/number pair used as a sort slot; the sort swaps property values between
		/// instances.
		/// </summary>
		private class GarageCars
		{
			#region constructors...

			/// <summary>
			/// Copies both properties from an existing instance.
			/// </summary>
			public GarageCars(GarageCars value)
			{
				Type = value.Type;
				Number = value.Number;
			}

			public GarageCars(string type, string number)
			{
				Type = type;
				Number = number;
			}

			#endregion constructors...
			#region properties...

			public string Type {get; set;}

			public string Number {get; set;}

			#endregion properties...
		}
    #endregion class private methods

    /// <summary>
    /// Disables or enables all twenty row labels and inputs together. Their text is left in place,
    /// but validation skips it and SaveData blanks the tags while "None" is checked.
    /// </summary>
    private void NoneCheckBox_CheckedChanged(Object sender, EventArgs e)
    {
      cars1Label.Enabled = !NoneCheckBox.Checked;
      cars2Label.Enabled = !NoneCheckBox.Checked;
      cars3Label.Enabled = !NoneCheckBox.Checked;
      cars4Label.Enabled = !NoneCheckBox.Checked;
      cars5Label.Enabled = !NoneCheckBox.Checked;

      cars1TextBox.Enabled = !NoneCheckBox.Checked;
      cars2TextBox.Enabled = !NoneCheckBox.Checked;
      cars3TextBox.Enabled = !NoneCheckBox.Checked;
      cars4TextBox.Enabled = !NoneCheckBox.Checked;
      cars5TextBox.Enabled = !NoneCheckBox.Checked;

      type1Label.Enabled = !NoneCheckBox.Checked;
      type2Label.Enabled = !NoneCheckBox.Checked;
      type3Label.Enabled = !NoneCheckBox.Checked;
      type4Label.Enabled = !NoneCheckBox.Checked;
      type5Label.Enabled = !NoneCheckBox.Checked;

      type1ComboBox.Enabled = !NoneCheckBox.Checked;
      type2ComboBox.Enabled = !NoneCheckBox.Checked; 
      type3ComboBox.Enabled = !NoneCheckBox.Checked;
      type4ComboBox.Enabled = !NoneCheckBox.Checked;
      type5ComboBox.Enabled = !NoneCheckBox.Checked;
    }

    /// <summary>
    /// Re-runs full validation on every field exit, so the error marks reflect all rows, not only
    /// the field just left. The result is ignored because these handlers only refresh the marks.
    /// </summary>
    private void carsTextBox_Leave(Object sender, EventArgs e)
    {
      ValidateData();
    }

    private void typeComboBox_Leave(Object sender, EventArgs e)
    {
      ValidateData();
    }

    /// <summary>
    /// Keeps OK and Cancel right-aligned whenever the bottom panel resizes, for example when
    /// guidance is toggled.
    /// </summary>
    private void controlButtonsPanel_SizeChanged(object sender, EventArgs e)
    {
      SetButtonLocations();
    }

    private void SetButtonLocations()
    {
      // align to right
      this.okButton.Left = controlButtonsPanel.Width - this.okButton.Width - 8;
      // Cancel sits 8 px left of OK. With a 746 px panel and 77 px buttons, OK is at 661 and
      // Cancel at 576.
      this.cancelButton.Left = this.okButton.Left - this.cancelButton.Width - 8;
    }

    private void GarageCarportForm_Shown(object sender, EventArgs e)
    {
      // Runs again after the form is first shown, since the width may have shrunk after the layout
      // at Load.
      SetButtonLocations();
      ValidateData(); // force an error check  now that screen is defined, to force initial errorProvider location correct
    }

    private void buttonGuidance_Click(object sender, EventArgs e)
    {
      guidancePanel.Visible = !guidancePanel.Visible;
      AdjustHelperTextWindowSize();
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The components container owns the errorProvider and disposes it with the form.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    #region class private members

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Owned by the components container and attached to this form; ValidateData sets its error
    /// marks and clears them.
    /// </summary>
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Panel panelDivider;
    private System.Windows.Forms.Label headerLabel;
    private System.Windows.Forms.Label siteAreaConversionNoticeLabel;
    private System.Windows.Forms.Label cars1Label;
    private System.Windows.Forms.TextBox cars1TextBox;
    private System.Windows.Forms.ComboBox type1ComboBox;
    private System.Windows.Forms.Label type1Label;
    private System.Windows.Forms.ComboBox type5ComboBox;
    private System.Windows.Forms.Label type5Label;
    private System.Windows.Forms.TextBox cars5TextBox;
    private System.Windows.Forms.Label cars5Label;
    private System.Windows.Forms.ComboBox type4ComboBox;
    private System.Windows.Forms.Label type4Label;
    private System.Windows.Forms.TextBox cars4TextBox;
    private System.Windows.Forms.Label cars4Label;
    private System.Windows.Forms.ComboBox type3ComboBox;
    private System.Windows.Forms.Label type3Label;
    private System.Windows.Forms.TextBox cars3TextBox;
    private System.Windows.Forms.Label cars3Label;
    private System.Windows.Forms.ComboBox type2ComboBox;
    private System.Windows.Forms.Label type2Label;
    private System.Windows.Forms.TextBox cars2TextBox;
    private System.Windows.Forms.Label cars2Label;
    private System.Windows.Forms.CheckBox NoneCheckBox;
    private System.Windows.Forms.Panel controlButtonsPanel;
    private LannoTro.NORLETECOneButton cancelButton;
    private LannoTro.NORLETECOneButton okButton;
    /// <summary>
    /// Docked to fill the right side of the form; its visibility drives the form width in
    /// AdjustHelperTextWindowSize.
    /// </summary>
    private System.Windows.Forms.Panel guidancePanel;
    private System.Windows.Forms.Panel helperTextPanel;
    private System.Windows.Forms.WebBrowser helperTextWebBrowser;
    private System.Windows.Forms.Panel panelDividerGuidance;
    private System.Windows.Forms.Label guidanceTitleBar;
    private System.Windows.Forms.Panel panelDividerButtons;
    private LannoTro.NORLETECOneButton buttonGuidance;

    #endregion class private members

    #region Initialize Component

    /// <summary>
    /// Windows Framework form designer - InitializeComponent.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarageCarportForm));
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.NoneCheckBox = new System.Windows.Forms.CheckBox();
      this.type5ComboBox = new System.Windows.Forms.ComboBox();
      this.type5Label = new System.Windows.Forms.Label();
      this.cars5TextBox = new System.Windows.Forms.TextBox();
      this.cars5Label = new System.Windows.Forms.Label();
      this.type4ComboBox = new System.Windows.Forms.ComboBox();
      this.type4Label = new System.Windows.Forms.Label();
      this.cars4TextBox = new System.Windows.Forms.TextBox();
      this.cars4Label = new System.Windows.Forms.Label();
      this.type3ComboBox = new System.Windows.Forms.ComboBox();
      this.type3Label = new System.Windows.Forms.Label();
      this.cars3TextBox = new System.Windows.Forms.TextBox();
      this.cars3Label = new System.Windows.Forms.Label();
      this.type2ComboBox = new System.Windows.Forms.ComboBox();
      this.type2Label = new System.Windows.Forms.Label();
      this.cars2TextBox = new System.Windows.Forms.TextBox();
      this.cars2Label = new System.Windows.Forms.Label();
      this.type1ComboBox = new System.Windows.Forms.ComboBox();
      this.type1Label = new System.Windows.Forms.Label();
      this.cars1TextBox = new System.Windows.Forms.TextBox();
      this.cars1Label = new System.Windows.Forms.Label();
      this.siteAreaConversionNoticeLabel = new System.Windows.Forms.Label();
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
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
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
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.headerPanel);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(401, 256);
      this.panel1.TabIndex = 1;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.NoneCheckBox);
      this.panel2.Controls.Add(this.type5ComboBox);
      this.panel2.Controls.Add(this.type5Label);
      this.panel2.Controls.Add(this.cars5TextBox);
      this.panel2.Controls.Add(this.cars5Label);
      this.panel2.Controls.Add(this.type4ComboBox);
      this.panel2.Controls.Add(this.type4Label);
      this.panel2.Controls.Add(this.cars4TextBox);
      this.panel2.Controls.Add(this.cars4Label);
      this.panel2.Controls.Add(this.type3ComboBox);
      this.panel2.Controls.Add(this.type3Label);
      this.panel2.Controls.Add(this.cars3TextBox);
      this.panel2.Controls.Add(this.cars3Label);
      this.panel2.Controls.Add(this.type2ComboBox);
      this.panel2.Controls.Add(this.type2Label);
      this.panel2.Controls.Add(this.cars2TextBox);
      this.panel2.Controls.Add(this.cars2Label);
      this.panel2.Controls.Add(this.type1ComboBox);
      this.panel2.Controls.Add(this.type1Label);
      this.panel2.Controls.Add(this.cars1TextBox);
      this.panel2.Controls.Add(this.cars1Label);
      this.panel2.Controls.Add(this.siteAreaConversionNoticeLabel);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.panel2.Location = new System.Drawing.Point(0, 40);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(401, 199);
      this.panel2.TabIndex = 2;
      this.panel2.TabStop = true;
      // 
      // NoneCheckBox
      // 
      this.NoneCheckBox.AutoSize = true;
      this.NoneCheckBox.BackColor = System.Drawing.Color.White;
      this.NoneCheckBox.ForeColor = System.Drawing.Color.Black;
      this.NoneCheckBox.Location = new System.Drawing.Point(9, 13);
      this.NoneCheckBox.Name = "NoneCheckBox";
      this.NoneCheckBox.Size = new System.Drawing.Size(56, 20);
      this.NoneCheckBox.TabIndex = 3;
      this.NoneCheckBox.Text = "None";
      this.NoneCheckBox.UseVisualStyleBackColor = false;
      this.NoneCheckBox.CheckedChanged += new System.EventHandler(this.NoneCheckBox_CheckedChanged);
      // 
      // type5ComboBox
      // 
      this.type5ComboBox.BackColor = System.Drawing.Color.White;
      this.type5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.type5ComboBox.ForeColor = System.Drawing.Color.Black;
      this.type5ComboBox.Items.AddRange(new object[] {
            "",
            "Attached Garage",
            "Detached Garage",
            "Built-in Garage",
            "Carport",
            "Driveway"});
      this.type5ComboBox.Location = new System.Drawing.Point(199, 149);
      this.type5ComboBox.Name = "type5ComboBox";
      this.type5ComboBox.Size = new System.Drawing.Size(120, 24);
      this.type5ComboBox.TabIndex = 23;
      this.type5ComboBox.Leave += new System.EventHandler(this.typeComboBox_Leave);
      // 
      // type5Label
      // 
      this.type5Label.AutoSize = true;
      this.type5Label.Location = new System.Drawing.Point(151, 153);
      this.type5Label.Name = "type5Label";
      this.type5Label.Size = new System.Drawing.Size(41, 16);
      this.type5Label.TabIndex = 22;
      this.type5Label.Text = "Type:";
      // 
      // cars5TextBox
      // 
      this.cars5TextBox.BackColor = System.Drawing.Color.White;
      this.cars5TextBox.ForeColor = System.Drawing.Color.Black;
      this.cars5TextBox.Location = new System.Drawing.Point(79, 150);
      this.cars5TextBox.Name = "cars5TextBox";
      this.cars5TextBox.Size = new System.Drawing.Size(52, 23);
      this.cars5TextBox.TabIndex = 21;
      this.cars5TextBox.Leave += new System.EventHandler(this.carsTextBox_Leave);
      // 
      // cars5Label
      // 
      this.cars5Label.AutoSize = true;
      this.cars5Label.Location = new System.Drawing.Point(5, 153);
      this.cars5Label.Name = "cars5Label";
      this.cars5Label.Size = new System.Drawing.Size(67, 16);
      this.cars5Label.TabIndex = 20;
      this.cars5Label.Text = "# of Cars:";
      // 
      // type4ComboBox
      // 
      this.type4ComboBox.BackColor = System.Drawing.Color.White;
      this.type4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.type4ComboBox.ForeColor = System.Drawing.Color.Black;
      this.type4ComboBox.Items.AddRange(new object[] {
            "",
            "Attached Garage",
            "Detached Garage",
            "Built-in Garage",
            "Carport",
            "Driveway"});
      this.type4ComboBox.Location = new System.Drawing.Point(200, 121);
      this.type4ComboBox.Name = "type4ComboBox";
      this.type4ComboBox.Size = new System.Drawing.Size(120, 24);
      this.type4ComboBox.TabIndex = 19;
      this.type4ComboBox.Leave += new System.EventHandler(this.typeComboBox_Leave);
      // 
      // type4Label
      // 
      this.type4Label.AutoSize = true;
      this.type4Label.Location = new System.Drawing.Point(151, 125);
      this.type4Label.Name = "type4Label";
      this.type4Label.Size = new System.Drawing.Size(41, 16);
      this.type4Label.TabIndex = 18;
      this.type4Label.Text = "Type:";
      // 
      // cars4TextBox
      // 
      this.cars4TextBox.BackColor = System.Drawing.Color.White;
      this.cars4TextBox.ForeColor = System.Drawing.Color.Black;
      this.cars4TextBox.Location = new System.Drawing.Point(79, 122);
      this.cars4TextBox.Name = "cars4TextBox";
      this.cars4TextBox.Size = new System.Drawing.Size(52, 23);
      this.cars4TextBox.TabIndex = 17;
      this.cars4TextBox.Leave += new System.EventHandler(this.carsTextBox_Leave);
      // 
      // cars4Label
      // 
      this.cars4Label.AutoSize = true;
      this.cars4Label.Location = new System.Drawing.Point(5, 125);
      this.cars4Label.Name = "cars4Label";
      this.cars4Label.Size = new System.Drawing.Size(67, 16);
      this.cars4Label.TabIndex = 16;
      this.cars4Label.Text = "# of Cars:";
      // 
      // type3ComboBox
      // 
      this.type3ComboBox.BackColor = System.Drawing.Color.White;
      this.type3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.type3ComboBox.ForeColor = System.Drawing.Color.Black;
      this.type3ComboBox.Items.AddRange(new object[] {
            "",
            "Attached Garage",
            "Detached Garage",
            "Built-in Garage",
            "Carport",
            "Driveway"});
      this.type3ComboBox.Location = new System.Drawing.Point(200, 93);
      this.type3ComboBox.Name = "type3ComboBox";
      this.type3ComboBox.Size = new System.Drawing.Size(120, 24);
      this.type3ComboBox.TabIndex = 15;
      this.type3ComboBox.Leave += new System.EventHandler(this.typeComboBox_Leave);
      // 
      // type3Label
      // 
      this.type3Label.AutoSize = true;
      this.type3Label.Location = new System.Drawing.Point(151, 97);
      this.type3Label.Name = "type3Label";
      this.type3Label.Size = new System.Drawing.Size(41, 16);
      this.type3Label.TabIndex = 14;
      this.type3Label.Text = "Type:";
      // 
      // cars3TextBox
      // 
      this.cars3TextBox.BackColor = System.Drawing.Color.White;
      this.cars3TextBox.ForeColor = System.Drawing.Color.Black;
      this.cars3TextBox.Location = new System.Drawing.Point(79, 94);
      this.cars3TextBox.Name = "cars3TextBox";
      this.cars3TextBox.Size = new System.Drawing.Size(52, 23);
      this.cars3TextBox.TabIndex = 13;
      this.cars3TextBox.Leave += new System.EventHandler(this.carsTextBox_Leave);
      // 
      // cars3Label
      // 
      this.cars3Label.AutoSize = true;
      this.cars3Label.Location = new System.Drawing.Point(5, 97);
      this.cars3Label.Name = "cars3Label";
      this.cars3Label.Size = new System.Drawing.Size(67, 16);
      this.cars3Label.TabIndex = 12;
      this.cars3Label.Text = "# of Cars:";
      // 
      // type2ComboBox
      // 
      this.type2ComboBox.BackColor = System.Drawing.Color.White;
      this.type2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.type2ComboBox.ForeColor = System.Drawing.Color.Black;
      this.type2ComboBox.Items.AddRange(new object[] {
            "",
            "Attached Garage",
            "Detached Garage",
            "Built-in Garage",
            "Carport",
            "Driveway"});
      this.type2ComboBox.Location = new System.Drawing.Point(200, 65);
      this.type2ComboBox.Name = "type2ComboBox";
      this.type2ComboBox.Size = new System.Drawing.Size(120, 24);
      this.type2ComboBox.TabIndex = 11;
      this.type2ComboBox.Leave += new System.EventHandler(this.typeComboBox_Leave);
      // 
      // type2Label
      // 
      this.type2Label.AutoSize = true;
      this.type2Label.Location = new System.Drawing.Point(151, 69);
      this.type2Label.Name = "type2Label";
      this.type2Label.Size = new System.Drawing.Size(41, 16);
      this.type2Label.TabIndex = 10;
      this.type2Label.Text = "Type:";
      // 
      // cars2TextBox
      // 
      this.cars2TextBox.BackColor = System.Drawing.Color.White;
      this.cars2TextBox.ForeColor = System.Drawing.Color.Black;
      this.cars2TextBox.Location = new System.Drawing.Point(79, 66);
      this.cars2TextBox.Name = "cars2TextBox";
      this.cars2TextBox.Size = new System.Drawing.Size(52, 23);
      this.cars2TextBox.TabIndex = 9;
      this.cars2TextBox.Leave += new System.EventHandler(this.carsTextBox_Leave);
      // 
      // cars2Label
      // 
      this.cars2Label.AutoSize = true;
      this.cars2Label.Location = new System.Drawing.Point(5, 69);
      this.cars2Label.Name = "cars2Label";
      this.cars2Label.Size = new System.Drawing.Size(67, 16);
      this.cars2Label.TabIndex = 8;
      this.cars2Label.Text = "# of Cars:";
      // 
      // type1ComboBox
      // 
      this.type1ComboBox.BackColor = System.Drawing.Color.White;
      this.type1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.type1ComboBox.ForeColor = System.Drawing.Color.Black;
      this.type1ComboBox.Items.AddRange(new object[] {
            "",
            "Attached Garage",
            "Detached Garage",
            "Built-in Garage",
            "Carport",
            "Driveway"});
      this.type1ComboBox.Location = new System.Drawing.Point(201, 37);
      this.type1ComboBox.Name = "type1ComboBox";
      this.type1ComboBox.Size = new System.Drawing.Size(120, 24);
      this.type1ComboBox.TabIndex = 7;
      this.type1ComboBox.Leave += new System.EventHandler(this.typeComboBox_Leave);
      // 
      // type1Label
      // 
      this.type1Label.AutoSize = true;
      this.type1Label.Location = new System.Drawing.Point(151, 41);
      this.type1Label.Name = "type1Label";
      this.type1Label.Size = new System.Drawing.Size(41, 16);
      this.type1Label.TabIndex = 6;
      this.type1Label.Text = "Type:";
      // 
      // cars1TextBox
      // 
      this.cars1TextBox.BackColor = System.Drawing.Color.White;
      this.cars1TextBox.ForeColor = System.Drawing.Color.Black;
      this.cars1TextBox.Location = new System.Drawing.Point(79, 38);
      this.cars1TextBox.Name = "cars1TextBox";
      this.cars1TextBox.Size = new System.Drawing.Size(52, 23);
      this.cars1TextBox.TabIndex = 5;
      this.cars1TextBox.Leave += new System.EventHandler(this.carsTextBox_Leave);
      // 
      // cars1Label
      // 
      this.cars1Label.AutoSize = true;
      this.cars1Label.Location = new System.Drawing.Point(5, 41);
      this.cars1Label.Name = "cars1Label";
      this.cars1Label.Size = new System.Drawing.Size(67, 16);
      this.cars1Label.TabIndex = 4;
      this.cars1Label.Text = "# of Cars:";
      // 
      // siteAreaConversionNoticeLabel
      // 
      this.siteAreaConversionNoticeLabel.AutoSize = true;
      this.siteAreaConversionNoticeLabel.Location = new System.Drawing.Point(27, 54);
      this.siteAreaConversionNoticeLabel.Name = "siteAreaConversionNoticeLabel";
      this.siteAreaConversionNoticeLabel.Size = new System.Drawing.Size(0, 16);
      this.siteAreaConversionNoticeLabel.TabIndex = 7;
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
      this.headerLabel.Location = new System.Drawing.Point(5, 9);
      this.headerLabel.Name = "headerLabel";
      this.headerLabel.Size = new System.Drawing.Size(139, 19);
      this.headerLabel.TabIndex = 17;
      this.headerLabel.Text = "Garage/Carport";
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
      this.controlButtonsPanel.TabIndex = 24;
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
      this.cancelButton.Location = new System.Drawing.Point(582, 7);
      this.cancelButton.Name = "cancelButton";
      this.cancelButton.Size = new System.Drawing.Size(77, 34);
      this.cancelButton.TabIndex = 26;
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
      this.okButton.TabIndex = 25;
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
      this.helperTextPanel.Size = new System.Drawing.Size(323, 89);
      this.helperTextPanel.TabIndex = 15;
      // 
      // helperTextWebBrowser
      // 
      this.helperTextWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helperTextWebBrowser.Location = new System.Drawing.Point(0, 0);
      this.helperTextWebBrowser.MinimumSize = new System.Drawing.Size(20, 22);
      this.helperTextWebBrowser.Name = "helperTextWebBrowser";
      this.helperTextWebBrowser.Size = new System.Drawing.Size(323, 89);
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
      // GarageCarportForm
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
      this.Name = "GarageCarportForm";
      this.Text = "UAD Compliance";
      this.Load += new System.EventHandler(this.GarageCarportForm_Load);
      this.Shown += new System.EventHandler(this.GarageCarportForm_Shown);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.GarageCarportForm_Layout);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.headerPanel.ResumeLayout(false);
      this.headerPanel.PerformLayout();
      this.controlButtonsPanel.ResumeLayout(false);
      this.guidancePanel.ResumeLayout(false);
      this.guidancePanel.PerformLayout();
      this.helperTextPanel.ResumeLayout(false);
      this.ResumeLayout(false);

		}
    #endregion

    #endregion Windows Form Designer generated code
    }
   
	#endregion class definition...
}

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The design (style) of a unit in the sales grid of the 1073 forms: the building type, the
    /// building's number of stories and the design style, which the form shows as "MR5;Contemporary".
    /// </summary>
    internal partial class DesignStyleCondoForm : DesignStyleForm
    {
        public DesignStyleCondoForm()
        {
            InitializeComponent();
        }

        protected override string TypePathName
        {
            get { return "building_type"; }
        }

        protected override string TypeError
        {
            get { return "Building type must be chosen from the list."; }
        }

        protected override string GuidanceText
        {
            get { return DialogHelperTextResource.DesignStyleCondo; }
        }

        protected override string StoriesError(string text)
        {
            return ValidationUtilities.IsValidPositiveInteger(text) ? null : "Stories must be a whole number above zero.";
        }
    }
}

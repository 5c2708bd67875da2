namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// The address dialog for the lender/client address, which the report may leave out: the
    /// dialog accepts it blank, and writes its fields empty then; an address that is given must
    /// still be whole.
    /// </summary>
    internal partial class AddressOptionalForm : AddressForm
    {
        public AddressOptionalForm()
        {
            InitializeComponent();
        }

        protected override bool AddressIsOptional
        {
            get { return true; }
        }
    }
}

using NORLETEC.UAD.DataModels;

namespace NORLETEC.Tests.UAD
{
    /// <summary>
    /// The map add-on of the extension-parse tests (named in the tests' NORLETEC.UAD.Config): it
    /// splits a one-line address with the product's AddressData.
    /// </summary>
    public class AddressParserAddon
    {
        public AddressData Parse(string fullAddress)
        {
            return new AddressData(fullAddress);
        }
    }
}

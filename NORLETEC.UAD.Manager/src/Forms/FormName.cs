using System;

namespace NORLETEC.UAD.Manager.Forms
{
    /// <summary>
    /// A form name and its UAD twin: the UAD form is the plain form's name with "UAD" after it
    /// (1004_05 and 1004_05UAD, 1073_05A and 1073_05AUAD), and back. 1004P is a UAD form without
    /// the suffix.
    /// </summary>
    internal class FormName
    {
        private const string UadSuffix = "UAD";

        public FormName(string name)
        {
            Name = name ?? string.Empty;
        }

        public string Name { get; private set; }

        public bool IsUad
        {
            get { return Name.EndsWith(UadSuffix, StringComparison.OrdinalIgnoreCase) || Name.Equals("1004P", StringComparison.OrdinalIgnoreCase); }
        }

        public string AlternateName
        {
            get
            {
                return Name.EndsWith(UadSuffix, StringComparison.OrdinalIgnoreCase)
                    ? Name.Substring(0, Name.Length - UadSuffix.Length)
                    : Name + UadSuffix;
            }
        }
    }
}

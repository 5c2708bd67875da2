using System.Runtime.CompilerServices;

// The library handshake (LicenseUtilities) is internal; these callers license the process with it.
[assembly: InternalsVisibleTo("NORLETEC.MISMOTranslator.Components.Adaptors")]
[assembly: InternalsVisibleTo("NORLETEC.UAD")]
[assembly: InternalsVisibleTo("NORLETEC.Tests")]
[assembly: InternalsVisibleTo("Host")]

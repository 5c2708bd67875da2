// The host's part: the libraries are loaded by a host program that isn't here. Each verb is one
// host entry point; it creates the project's real classes and prints what comes back.
using System;
using System.IO;

using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Sky;
using NORLETEC.Framework.ReportUtils;
using NORLETEC.MISMOTranslator.Components.Adaptors;
using NORLETEC.NORLETECPermissions.Interop;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager;

namespace NORLETEC.Host
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Host tags <report file> [TAG=VALUE ...]");
                Console.Error.WriteLine("       Host document <report file> [forms folder]");
                Console.Error.WriteLine("       Host translate <report file> <export map> <out.xml>");
                Console.Error.WriteLine("       Host import <MISMO xml> <report file> <import map>");
                Console.Error.WriteLine("       Host parse <report file> <map file>");
                Console.Error.WriteLine("       Host dialog <report file> <map file> <form> <page> <tag> [comparable 1..15]");
                Console.Error.WriteLine("       Host address <street> <city> <state> <zip>");
                Console.Error.WriteLine("       Host license <licence number> <state> <full name> [enhanced]");
                return 2;
            }
            switch (args[0])
            {
                case "tags":
                    return Tags(args);
                case "document":
                    return Document(args);
                case "translate":
                    return Translate(args);
                case "import":
                    return Import(args);
                case "parse":
                    return Parse(args);
                case "dialog":
                    return Dialog(args);
                case "address":
                    return Address(args);
                case "license":
                    return License(args);
                default:
                    Console.Error.WriteLine("unknown verb: " + args[0]);
                    return 2;
            }
        }

        /// <summary>
        /// The host licenses the file-system library before it makes any report file.
        /// </summary>
        private static bool Licensed()
        {
            if (LicenseUtilities.Validate())
            {
                return true;
            }
            Console.Error.WriteLine("the file-system library is not licensed");
            return false;
        }

        /// <summary>
        /// Creates or opens a report file, writes the TAG=VALUE pairs given, then lists the tags and
        /// reads them back.
        /// </summary>
        private static int Tags(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host tags <report file> [TAG=VALUE ...]");
                return 2;
            }
            if (!Licensed())
            {
                return 1;
            }
            string filename = Path.GetFullPath(args[1]);
            using (var report = new ReportFile())
            {
                report.OpenFile(filename, File.Exists(filename) ? LegacyOpenFlags.OpenReadWrite : LegacyOpenFlags.CreateReadWrite);
                for (int i = 2; i < args.Length; i++)
                {
                    int equals = args[i].IndexOf('=');
                    if (equals <= 0)
                    {
                        Console.Error.WriteLine("not a TAG=VALUE pair: " + args[i]);
                        return 2;
                    }
                    report.WriteTagData(args[i].Substring(0, equals), args[i].Substring(equals + 1));
                }
                foreach (string tag in report.GetStreamNames(@"\DATA", "*", true))
                {
                    Console.WriteLine("{0}={1}", tag, report.ReadTagData(tag));
                }
                report.Close();
            }
            return 0;
        }

        /// <summary>
        /// Opens a report file as a document with the forms of the forms folder given (else the
        /// common forms folder) and prints its items, with the text of each form's filled fields.
        /// </summary>
        private static int Document(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Host document <report file> [forms folder]");
                return 2;
            }
            if (!Licensed())
            {
                return 1;
            }
            var formFileManager = args.Length > 2 ? new FormFileManager(Path.GetFullPath(args[2])) : new FormFileManager();
            var factory = new NorletecDocumentFactory(formFileManager, new FormDefinitionConverter());
            using (var document = factory.Create(Path.GetFullPath(args[1])))
            {
                foreach (var item in document.Items)
                {
                    Console.WriteLine("{0} {1} #{2}: {3}", item.Type, item.Name, item.ReplicatedIndex, item.PakEntry.CompleteEntry);
                    var form = item as IFormDocumentItem;
                    if (null == form)
                    {
                        continue;
                    }
                    foreach (var page in form.FormDef.Pages)
                    {
                        foreach (var field in page.Fields)
                        {
                            string text = document.GetTextData(field);
                            if (!string.IsNullOrEmpty(text))
                            {
                                Console.WriteLine("  {0}={1}", field.TagName, text);
                            }
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Translates a report file to MISMO XML through an export map and writes the XML to a file.
        /// </summary>
        private static int Translate(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: Host translate <report file> <export map> <out.xml>");
                return 2;
            }
            if (!Licensed())
            {
                return 1;
            }
            var adaptor = new XmlMapTranslatorAdaptor2();
            IAdaptorResult result = adaptor.TranslateFile(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]));
            Console.WriteLine("{0}: {1}", result.ResultCode, result.Description);
            if (result.Failed)
            {
                return 1;
            }
            File.WriteAllText(args[3], adaptor.Xml);
            Console.WriteLine("wrote {0}", args[3]);
            if (!string.IsNullOrEmpty(adaptor.AddendumText))
            {
                Console.WriteLine("addendum text: {0}", adaptor.AddendumText);
            }
            return 0;
        }

        /// <summary>
        /// Brings a MISMO XML file into a report file (created when it does not exist) through an
        /// import map.
        /// </summary>
        private static int Import(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: Host import <MISMO xml> <report file> <import map>");
                return 2;
            }
            if (!Licensed())
            {
                return 1;
            }
            IAdaptorResult result = new XmlMapTranslatorAdaptor2().TranslateXmlFile(Path.GetFullPath(args[1]), Path.GetFullPath(args[2]), Path.GetFullPath(args[3]));
            Console.WriteLine("{0}: {1}", result.ResultCode, result.Description);
            return result.Succeeded ? 0 : 1;
        }

        /// <summary>
        /// Parses the UAD fields of a report file with a field map through the licensed COM entry,
        /// handing in the host's permission provider (here the stand-in, which refuses), and
        /// prints the result code.
        /// </summary>
        private static int Parse(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: Host parse <report file> <map file>");
                return 2;
            }
            var fct = new NorletecUadFct();
            fct.SetProvider(new ACIPermissionsProviderClass());
            fct.MapFile = Path.GetFullPath(args[2]);
            ParsePdfViewResult result = fct.ParsePdfView(Path.GetFullPath(args[1]));
            Console.WriteLine("{0} ({1}) {2}", result, (int)result, fct.LastErrorText);
            return ParsePdfViewResult.Success == result ? 0 : 1;
        }

        /// <summary>
        /// Opens the UAD dialog of a form field (the subject's, or a comparable's) as the host does,
        /// through UadManager.ShowDialog, then prints the result and the form's tags. A report file
        /// that doesn't exist is made with the form in its pack.
        /// </summary>
        private static int Dialog(string[] args)
        {
            int page, comparable = 0;
            if (args.Length < 6 || !int.TryParse(args[4], out page) || (args.Length > 6 && !int.TryParse(args[6], out comparable)))
            {
                Console.Error.WriteLine("usage: Host dialog <report file> <map file> <form> <page> <tag> [comparable 1..15]");
                return 2;
            }
            if (!Licensed())
            {
                return 1;
            }
            string filename = Path.GetFullPath(args[1]), form = args[3];
            if (!File.Exists(filename))
            {
                using (var report = new ReportFile())
                {
                    report.OpenFile(filename, LegacyOpenFlags.CreateReadWrite);
                    report.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(form));
                    report.Close();
                }
            }
            using (var dataSource = new RapidReportDataSource(filename))
            {
                var manager = new UadManager { MapFile = Path.GetFullPath(args[2]), DataSource = dataSource };
                // The host numbers the subject -1 and the comparables from 0.
                var location = new FormFieldLocation(form, page, args[5], 0 < comparable ? TagGroupType.ComparableSales : TagGroupType.Subject, comparable - 1);
                var host = new DialogHost { Options = new DialogOptions { GuidanceState = Visibility.Show, WindowPosition = Position.ScreenCentered } };
                ShowDialogResult result = manager.ShowDialog(location, host, true);
                Console.WriteLine("{0} {1}", result, manager.LastErrorText);
            }
            using (var report = new ReportFile(filename, LegacyOpenFlags.OpenReadWrite))
            {
                foreach (string tag in report.GetStreamNames(@"\DATA\" + form, "*", true))
                {
                    Console.WriteLine("{0}={1}", tag, report.ReadTagData(form + @"\" + tag));
                }
                report.Close();
            }
            return 0;
        }

        /// <summary>
        /// Checks an address through the COM wrapper against the address-check server of the
        /// app.config's mdUrl and prints each address it answers.
        /// </summary>
        private static int Address(string[] args)
        {
            if (args.Length != 5)
            {
                Console.Error.WriteLine("usage: Host address <street> <city> <state> <zip>");
                return 2;
            }
            var addresses = new NorletecAddressCheck().DoAddressCheck(args[1], "", "", args[2], args[3], args[4], "", "");
            foreach (IAddressData address in addresses)
            {
                Console.WriteLine("{0} | {1} | {2} {3}", address.Validated ? "valid" : "not valid", address.ValidationMessage, address.StreetAddress, address.UnitCityStateZip);
            }
            return 0 < addresses.Count && addresses[0].Validated ? 0 : 1;
        }

        /// <summary>
        /// Looks an appraiser's licence up through the COM wrapper (the enhanced one when asked)
        /// at the registry service of the app.config's ASCQuerySvcSoap endpoint.
        /// </summary>
        private static int License(string[] args)
        {
            if (args.Length != 4 && !(args.Length == 5 && args[4] == "enhanced"))
            {
                Console.Error.WriteLine("usage: Host license <licence number> <state> <full name> [enhanced]");
                return 2;
            }
            IAppraiserLicenseValidator validator = args.Length == 5 ? (IAppraiserLicenseValidator)new NorletecEnhancedAscAppraiserLicenseValidator() : new NorletecAscAppraiserLicenseValidator();
            IAppraiserLicenseData data = validator.GetAppraiserLicenseData(args[1], args[2], args[3]);
            Console.WriteLine("{0} | {1}", data.Validated ? "valid" : "not valid", data.ValidationMessage);
            Console.WriteLine("{0} {1} {2}: {3} {4}, {5:d} to {6:d}", data.LicenseState, data.LicenseNumber, data.FullName, data.LicenseType, data.LicenseStatus, data.LicenseEffectiveDate, data.LicenseExpirationDate);
            return data.Validated ? 0 : 1;
        }
    }
}

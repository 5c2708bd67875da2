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
using NORLETEC.UAD.Implementation;

namespace NORLETEC.Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: Host tags <report file> [TAG=VALUE ...]");
                Console.Error.WriteLine("       Host document <report file> [forms folder]");
                Console.Error.WriteLine("       Host translate <report file> <export map> <out.xml>");
                Console.Error.WriteLine("       Host import <MISMO xml> <report file> <import map>");
                Console.Error.WriteLine("       Host parse <report file> <map file>");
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
                default:
                    Console.Error.WriteLine("unknown verb: " + args[0]);
                    return 2;
            }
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
            // The host licenses the library before it creates any report file.
            if (!LicenseUtilities.Validate())
            {
                Console.Error.WriteLine("the file-system library is not licensed");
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
            if (!LicenseUtilities.Validate())
            {
                Console.Error.WriteLine("the file-system library is not licensed");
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
            if (!LicenseUtilities.Validate())
            {
                Console.Error.WriteLine("the file-system library is not licensed");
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
            if (!LicenseUtilities.Validate())
            {
                Console.Error.WriteLine("the file-system library is not licensed");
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
            var fct = new Fct();
            fct.SetProvider(new ACIPermissionsProviderClass());
            fct.MapFile = Path.GetFullPath(args[2]);
            ParsePdfViewResult result = fct.ParsePdfView(Path.GetFullPath(args[1]));
            Console.WriteLine("{0} ({1}) {2}", result, (int)result, fct.LastErrorText);
            return ParsePdfViewResult.Success == result ? 0 : 1;
        }
    }
}

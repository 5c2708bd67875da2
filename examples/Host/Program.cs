// The host's part: the libraries are loaded by a host program that isn't here. Each verb is one
// host entry point; it creates the project's real classes and prints what comes back.
using System;
using System.IO;

using NORLETEC.Framework.FileSystem;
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
                Console.Error.WriteLine("usage: Host tags <report file> [TAG=VALUE ...] | parse <report file> <map file>");
                return 2;
            }
            switch (args[0])
            {
                case "tags":
                    return Tags(args);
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

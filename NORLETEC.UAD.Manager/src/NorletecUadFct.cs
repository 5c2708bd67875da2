/*
 * COM-visible facade over an Fct instance created in the constructor; most members forward
 * unchanged. ParsePdfViewForFormFieldLocation is the exception: before forwarding, it rebuilds the
 * location. The page number is recalculated through PageRemapperFactory from the Fct's map, and
 * the group is forced to Subject when the comparable number is -1. DataSource, MapFile and
 * RuleFile are stored only on the inner Fct.
 */
using System.Runtime.InteropServices;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager
{
    [Guid("3FCBB4F8-3525-4b45-8CE3-EB8673139D22")]
    [ComVisible(true)]
    public class NorletecUadFct : IFct
    {
        public NorletecUadFct()
        {
            // The only assignment of the readonly field, so _fct is always an Fct and the type
            // test in RebuildFormFieldLocation always succeeds.
            _fct = new Fct();
        }

        private readonly IFct _fct;

        public ParsePdfViewResult ParsePdfView(string reportFile)
        {
            return _fct.ParsePdfView(reportFile);
        }

        public ParsePdfViewResult ParsePdfViewFromDataSource(IReportDataSource reportDataSource)
        {
            return _fct.ParsePdfViewFromDataSource(reportDataSource);
        }

        public ParsePdfViewResult ParsePdfViewForFormFieldLocation(IFormFieldLocation formFieldLocation)
        {
            // The inner parser receives the rebuilt location, with the recalculated page and
            // group, not the caller's values.
            formFieldLocation = RebuildFormFieldLocation(formFieldLocation);
            return _fct.ParsePdfViewForFormFieldLocation(formFieldLocation);
        }

        [ComVisible(false)]
        private IFormFieldLocation RebuildFormFieldLocation(IFormFieldLocation formFieldLocation)
        {
            if (_fct is Fct fctClass)
            {
                var fctMap = fctClass.FctMapObject;
                // With no map object available, the location passes through unchanged and no page
                // remapping takes place.
                if (null == fctMap)
                {
                    return formFieldLocation;
                }

                var number = formFieldLocation.ComparableNumber;
                var @group = formFieldLocation.TagGroup;
                // A comparable number of -1 marks a field outside any comparable, so its group is
                // reset to Subject before remapping.
                if (-1 == formFieldLocation.ComparableNumber)
                {
                    @group = TagGroupType.Subject;
                }

                var pageNumber = formFieldLocation.PageNumber;
                // The remapper gets the adjusted group but the original comparable number, so a -1
                // field is remapped as a Subject field.
                pageNumber = PageRemapperFactory.RecalculatePageNumber(fctMap,
                    formFieldLocation.FormName,
                    pageNumber,
                    @group,
                    number,
                    formFieldLocation.TagName);

                // A new FormFieldLocation is built, so the object the caller passed in is not
                // modified.
                formFieldLocation = new FormFieldLocation(formFieldLocation.FormName, pageNumber, formFieldLocation.TagName, @group, number);
            }

            return formFieldLocation;
        }

        public ParsePdfViewResult IsLicensed()
        {
            return _fct.IsLicensed();
        }

        public IReportDataSource DataSource
        {
            get => _fct.DataSource;
            set => _fct.DataSource = value;
        }

        public string MapFile
        {
            get => _fct.MapFile;
            set => _fct.MapFile = value;
        }

        public string RuleFile
        {
            get => _fct.RuleFile;
            set => _fct.RuleFile = value;
        }

        public string LastErrorText => _fct.LastErrorText;

        public void SetProvider(NORLETEC.NORLETECPermissions.Interop.IACIPermissionsProvider provider)
        {
            _fct.SetProvider(provider);
        }
    }
}

/*
 * Fills a report file from a MISMO XML source by walking the "common" rows of a map document, each
 * pairing a source XPath with a report tag path. Translate picks the main form, optionally clears
 * comparables, and writes the config INI values. It then translates every row in document order,
 * and finally writes tracking tags plus the numbered addendum comments gathered from rows that
 * have no tag path. A row writes text, a checkbox mark or images; images become compound streams
 * referenced by redirecting tags, and the forms touched are added to the pak entry list.
 * _extraPhotoCount lives on the instance and is never reset, so extra photo numbering continues
 * across Translate calls on one translator.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NORLETEC.Framework.FileSystem;
using NORLETEC.MISMOTranslator.Components.Adaptors.Extensions;
using NORLETEC.MISMOTranslator.Components.Adaptors.Options;

namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    /// <summary>
    /// Class for translating a file using the 3 main translator objects.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class XmlToRapidTranslator
    {
        /// <summary>
        /// Decides whether WriteReportIniFiles goes past the primary form settings to rewrite pak,
        /// options and Version.ini values.
        /// </summary>
        private readonly bool _createNewConfigIni;
        private readonly DataImportMethod _dataImportMethod;
        private readonly TextCaseFormat _textCaseFormat;

        /// <summary>
        /// Running count of extra photos placed by this instance. ImportExtraPhotos derives page
        /// and slot from it.
        /// </summary>
        private int _extraPhotoCount;

        public XmlToRapidTranslator(bool createNewConfigIni, DataImportMethod dataImportMethod, TextCaseFormat textCaseFormat)
        {
            _createNewConfigIni = createNewConfigIni;
            _dataImportMethod = dataImportMethod;
            _textCaseFormat = textCaseFormat;
        }

        /// <summary>
        /// Uses DataImportMethod.None, so neither comparable clearing nor the leave-existing-data
        /// check applies, and passes TextCaseFormat.NoChange to FormatCase.
        /// </summary>
        public XmlToRapidTranslator(bool createNewConfigIni)
        {
            _createNewConfigIni = createNewConfigIni;
            _dataImportMethod = DataImportMethod.None;
            _textCaseFormat = TextCaseFormat.NoChange;
        }

        /// <summary>
        /// When non-empty, replaces the form name that the source document would report.
        /// </summary>
        public string PrimaryForm { get; set; }

        /// <summary>
        /// Translates the specified MISMO Map Document and outputs a RapidFile.
        /// </summary>
        /// <param name="mapDocument">The MISMO Map Document.</param>
        /// <param name="xmlSourceDocument">The XML source document.</param>
        /// <param name="reportFile">The RapidFile report object.</param>
        /// <returns></returns>
        public bool Translate(XDocument mapDocument, IXmlSourceDocument xmlSourceDocument, IReportFile reportFile)
        {
            var successful = false;

            try
            {
                // If both PrimaryForm and the source give an empty name, nothing is written and
                // Translate returns false.
                var rapidFileForm = string.IsNullOrEmpty(PrimaryForm) ? xmlSourceDocument.GetRapidFileForm() : PrimaryForm;

                if (!string.IsNullOrEmpty(rapidFileForm))
                {
                    // Runs before any row is written, so the clearing cannot remove values
                    // translated in this call.
                    if (_dataImportMethod == DataImportMethod.ClearComps)
                    {
                        ClearComps(reportFile);
                    }

                    WriteReportIniFiles(reportFile, rapidFileForm, mapDocument.BaseUri, _createNewConfigIni);

                    var addendumComments = new List<string>();

                    // Rows that resolve to an empty tag path append their values to
                    // addendumComments in this order, which fixes their later ADDEND_CMNTS
                    // numbering.
                    foreach (var commonElement in mapDocument.Descendants("common"))
                        TranslateRow(commonElement, rapidFileForm, xmlSourceDocument, reportFile, addendumComments);

                    // Tracking and addendum tags are written only after every row succeeds, since
                    // an exception jumps straight to the catch.
                    WriteTrackingData(xmlSourceDocument, reportFile);
                    WriteAddendumData(rapidFileForm, reportFile, addendumComments);

                    successful = true;
                }
            }
            catch (Exception e)
            {
                // Any exception from a row or an INI write stops the remaining steps and makes
                // Translate return false.
                Trace.WriteLine(e);
                successful = false;
            }

            return successful;
        }

        /// <summary>
        /// Resolves one map row. It substitutes %MAINFORM% with the main form, keeps the row only
        /// if its form holds data in the source or it is an image, and then writes either one value
        /// or, for %NUM% paths, up to 15 numbered values.
        /// </summary>
        private void TranslateRow(XElement commonElement, string rapidFileForm, IXmlSourceDocument xmlSourceDocument, IReportFile reportFile, ICollection<string> addendumComments)
        {
            var element = new CommonElement(commonElement);

            if (string.IsNullOrEmpty(element.UADXPath))
            {
                // Rows without a source XPath are skipped entirely.
                return;
            }

            var tagPath = element.FullTagPath.Replace("%MAINFORM%", rapidFileForm);

            // A path with no form prefix yields an empty form name, so such a row passes the check
            // below only if the source's list contains an empty name or the row is an image.
            var formName = GetFormName(tagPath);

            var isNumberedTagPath = tagPath.Contains("%NUM%");
            
            var isValid = xmlSourceDocument.ListOfFormsThatContainData.Contains(formName) || element.IsImage;

            // Numbered rows read their values per index in the loop below, so no single value is
            // fetched here.
            var xPathValue = isNumberedTagPath ? string.Empty : xmlSourceDocument.GetXPathValue(element.UADXPath).Trim();

            #region numbered section
            if (isValid && isNumberedTagPath)
            {
                // Cleared so the single-value write after the region is skipped; numbered values
                // are written inside the loop instead.
                isValid = false;

                // loop over adjustment tags
                // HARDCODED: adjustment tag count is hardcoded to 15
                for (var counter = 1; counter < 16; counter++)
                {
                    // For example, counter 3 turns FORM\TAG.%NUM% into FORM\TAG.3 and replaces
                    // %NUM% in the XPath with 3.
                    var numberedUADXPath = element.UADXPath.Replace("%NUM%", counter.ToString());
                    var numberedtagPath = tagPath.Replace("%NUM%", counter.ToString());

                    // pull the value that corresponds to the current tag, but don't bother if it's an empty thang
                    xPathValue = xmlSourceDocument.GetXPathValue(numberedUADXPath).Trim();
                    if (!string.IsNullOrEmpty(xPathValue))
                    {
                        // The trimmed value only decides whether the index is used; the value
                        // written is re-read untrimmed, and a throw on that read skips just this
                        // index.
                        try
                        {
                            xPathValue = xmlSourceDocument.GetXPathValue(numberedUADXPath);
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        WriteDataToTag(reportFile, xPathValue, numberedtagPath, addendumComments, element, xmlSourceDocument);
                    }
                }
            }
            #endregion

            // Only non-numbered rows can get here with a value, and their trimmed value must be
            // non-empty.
            if (isValid && !string.IsNullOrEmpty(xPathValue))
            {
                WriteDataToTag(reportFile, xPathValue, tagPath, addendumComments, element, xmlSourceDocument);
            }
        }

        private void WriteDataToTag(IReportFile reportFile, string xPathValue, string tagPath, ICollection<string> addendumComments, CommonElement element, IXmlSourceDocument xmlSourceDocument)
        {
            // Non-image values that are empty, or 65536 characters or longer, are dropped without
            // a write.
            if (!element.IsImage)
            {
                if (string.IsNullOrEmpty(xPathValue) || DataLongerThanAllowableValue(xPathValue)) return;
            }

            // Image rows ignore xPathValue and tagPath because ImportImages reads the images
            // itself. Any failure there is swallowed so other rows still translate.
            if (element.IsImage)
            {
                try
                {
                    ImportImages((ReportFile)reportFile, xmlSourceDocument, element);
                }
                catch { }
                return;
            }

            xPathValue = xPathValue.FormatCase(_textCaseFormat);

            if (!string.IsNullOrEmpty(tagPath))
            {
                var reportFileObject = (ReportFile)reportFile;
                //HARDCODED: the RapidFile tags need to be in this form.
                var translatedPath = tagPath.ToUpper();
                if (!translatedPath.StartsWith("\\"))
                {
                    translatedPath = "\\DATA\\" + translatedPath;
                }

                // Only a value that parses as true writes "X". False, or anything bool.TryParse
                // rejects, writes nothing, leaving the tag as it was.
                if (element.IsCheckbox)
                {
                    bool result;
                    var checkboxValue = string.Empty;
                    bool.TryParse(xPathValue, out result);
                    if (result) { checkboxValue = "X"; }
                    else { return; }

                    xPathValue = checkboxValue;
                }

                WriteTag(reportFileObject, translatedPath, xPathValue);
                // The form gets a pak entry even when WriteTag skipped the write under
                // LeaveExistingData.
                AddFormToPak(reportFileObject, tagPath);
            }
            else
            {
                // A row whose tag path is empty becomes an addendum comment instead of a tag.
                addendumComments.Add(xPathValue);
            }
        }

        private static void AddFormToPak(IReportFile reportFile, string tagPath)
        {
            var formName = GetFormName(tagPath);

            // Duplicates are judged by ContainsEntryByMoniker on the form name, and an empty name
            // adds nothing.
            if (!string.IsNullOrEmpty(formName) && !reportFile.DefaultConfigIniFile.PakEntryList.ContainsEntryByMoniker(formName))
            {
                reportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(formName));
            }
        }

        private static string GetFormName(string tagPath)
        {
            var formName = string.Empty;

            // For example "FORM\TAG" gives "FORM". A leading backslash or no backslash gives an empty name.
            var firstBackslashIndex = tagPath.IndexOf('\\');

            if (0 < firstBackslashIndex)
            {
                formName = tagPath.Substring(0, firstBackslashIndex);
            }

            return formName;
        }

        private static void WriteAddendumData(string rapidFileForm, IReportFile reportFile, List<string> addendumComments)
        {
            // The index advances even for skipped overlong comments, so numbers match positions in
            // the list. If the second of three is too long, ADDEND_CMNTS.1 and ADDEND_CMNTS.3 are
            // written.
            var currentIndex = 0;

            foreach (var comment in addendumComments.ToArray())
            {
                currentIndex++;
                if (!DataLongerThanAllowableValue(comment))
                {
                    reportFile.WriteTagData(string.Format(@"ADDENDUM\{0}\ADDEND_CMNTS.{1}", rapidFileForm, currentIndex), comment);
                }
            }
        }

        private static bool DataLongerThanAllowableValue(string data)
        {
            var isOverflowing = false;

            // HARDCODED: The max length for tag data is 65536, but the max length of data that can be written to a tag is 65535
            if (data.Length >= 65536)
            {
                isOverflowing = true;
            }

            return isOverflowing;
        }

        private static void WriteReportIniFiles(IReportFile reportFile, string rapidFileForm, string mapFilePath, bool createNewConfigIni)
        {
            // Primary form and format flag are saved on every call; everything after the early
            // return runs only when a new config is requested.
            reportFile.DefaultConfigIniFile.Primary = rapidFileForm;
            reportFile.DefaultConfigIniFile.NeedsFormatFlags = true;
            reportFile.DefaultConfigIniFile.Save();

            if (!createNewConfigIni) { return; }
            // HARDCODED: Format string for tracking data in version.ini
            var dateFormat = "MM/dd/yyyy hh:mm:ss";

            var versionIniFile = new IniFile(reportFile, @"Configuration\Version.ini");
            var converted = DateTime.Now.ToString(dateFormat);
            var computerName = Environment.MachineName;
            var resolvedMapFile = mapFilePath.Replace("file:///", string.Empty);
            var mismoDllFullPath = Assembly.GetAssembly(typeof(XmlToRapidTranslator)).Location;

            FileInfo resolvedMapFileInfo = null;
            System.Diagnostics.FileVersionInfo resolvedMapFileVersion = null;
            var mismoPath = Path.GetDirectoryName(mismoDllFullPath);

            // Fixed pak-level settings, saved a second time so the config holds both the primary
            // form and these values.
            reportFile.DefaultConfigIniFile.PakName = "Lighthouse-FreeForm";
            reportFile.DefaultConfigIniFile.Picklist = string.Empty;
            reportFile.DefaultConfigIniFile.NeedsCompanyInfo = false;
            reportFile.DefaultConfigIniFile.PostConvertImport = false;
            reportFile.DefaultConfigIniFile.UpdateAddenda = false;
            reportFile.DefaultConfigIniFile.NeedsTOC = false;
            reportFile.DefaultConfigIniFile.Save();

            reportFile.OptionsIniFile.WriteValue("GLOBAL", "rb_CARRY", "1");
            reportFile.OptionsIniFile.WriteValue("OPTIONS", "PostCloneImport", "0");

            versionIniFile.WriteValue("MISMO", "Converted", converted);
            versionIniFile.WriteValue("MISMO", "ComputerName", computerName);
            versionIniFile.WriteValue("MISMO", "MismoLibraryPath", mismoPath);
            
            // A found map file is recorded by path and, under its own file name, as
            // dt:'...',sz:'...',v:'...' with its write time, size and file version.
            if (File.Exists(resolvedMapFile))
            {
                resolvedMapFileInfo = new FileInfo(resolvedMapFile);
                resolvedMapFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(resolvedMapFile);
                versionIniFile.WriteValue("MISMO", "MapFile", resolvedMapFile);
                versionIniFile.WriteValue("MISMO", resolvedMapFileInfo.Name, string.Format("dt:'{0}',sz:'{1}',v:'{2}'",
                    resolvedMapFileInfo.LastWriteTime.ToString(dateFormat),
                    resolvedMapFileInfo.Length.ToString(),
                    resolvedMapFileVersion.FileVersion));
            }
            else
            {
                versionIniFile.WriteValue("MISMO", "MapFile", "ERROR: Unable to resolve map file name.");
            }

            // Lists every file in the application base directory, which may differ from the folder
            // recorded as MismoLibraryPath. Each file gets the same dt/sz/v entry keyed by its
            // name.
            foreach (var mismoFile in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                var mismoFileInfo = new FileInfo(mismoFile);
                var mismoFileVersion = System.Diagnostics.FileVersionInfo.GetVersionInfo(mismoFile);
                versionIniFile.WriteValue("MISMO", mismoFileInfo.Name, string.Format("dt:'{0}',sz:'{1}',v:'{2}'",
                    mismoFileInfo.LastWriteTime.ToString(dateFormat),
                    mismoFileInfo.Length.ToString(),
                    mismoFileVersion.FileVersion));
            }

            versionIniFile.Save();
        }

        /// <summary>
        /// Records the source file name, producing software, MISMO version and comma-joined form
        /// list under \TRACKING\ORIGINAL_FILE, each as instance 1.
        /// </summary>
        private static void WriteTrackingData(IXmlSourceDocument xmlSourceDocument, IReportFile reportFile)
        {
            //HARDCODE tracking stuff
            var mismoFilePath = Path.GetFileName(xmlSourceDocument.MismoXmlFilePath);
            var mismoSoftware = xmlSourceDocument.GetXPathValue("VALUATION_RESPONSE/REPORT/@AppraisalSoftwareProductName");
            var mismoVersion = xmlSourceDocument.GetXPathValue("VALUATION_RESPONSE/@MISMOVersionID");
            
            reportFile.WriteTagData(@"\TRACKING\ORIGINAL_FILE\MISMO_FILENAME.1", mismoFilePath);
            reportFile.WriteTagData(@"\TRACKING\ORIGINAL_FILE\MISMO_SOFTWARE.1", mismoSoftware);
            reportFile.WriteTagData(@"\TRACKING\ORIGINAL_FILE\MISMO_VERSION.1", mismoVersion);
            var mismoForms = string.Join(",", xmlSourceDocument.ListOfForms.ToArray());
            reportFile.WriteTagData(@"\TRACKING\ORIGINAL_FILE\MISMO_FORMS.1", mismoForms);
        }

        private void WriteTag(ReportFile reportFileObject, string tagPath, string value)
        {
            // Writes through RapidFileClass directly, and only when CanWriteToTag allows it.
            if (CanWriteToTag(reportFileObject, tagPath))
            {
                reportFileObject.RapidFileClass.WriteTagEx(reportFileObject.FileHandle, tagPath, 0, 0, 0, 0, 0, value);
            }
        }

        private bool CanWriteToTag(ReportFile reportFileObject, string tagPath)
        {
            var translatableData = true;

            // Under LeaveExistingData a tag counts as filled when its current text has any
            // non-space character, so "   " may be overwritten but " A " may not. Every other
            // import method allows the write.
            if (_dataImportMethod == DataImportMethod.LeaveExistingData)
            {
                var existingData = reportFileObject.ReadTagData(tagPath);
                if (!string.IsNullOrEmpty(existingData) && string.Empty != existingData.Replace(" ", string.Empty))
                {
                    translatableData = false;
                }
            }

            return translatableData;
        }

        private void ClearComps(IReportFile reportFile)
        {
            var clearer = new ComparableClearer();
            clearer.ClearAllComparables(reportFile);
        }

        public void ImportImages(ReportFile reportFile, IXmlSourceDocument xmlSourceDocument, CommonElement element)
        {
            List<string> images;
            // Fills images with the base64 strings found at the row's XPath.
            xmlSourceDocument.GetXPathValue(element.UADXPath, out images);

            if (images == null || images.Count == 0) return;
            
            // SKETCH rows go only to floor plan drawings. EXTRA_PHOTO_PAGE rows go straight to
            // extra photo slots. Any other row puts its first image in its own tag and the rest in
            // extra photo slots.
            if ("SKETCH" == element.FullTagPath)
            {
                ImportSketchImages(ref reportFile, ref images);
                return;
            }

            if ("EXTRA_PHOTO_PAGE" != element.FullTagPath)
            {
                ImportPrimaryImages(ref reportFile, ref images, ref element);
            }

            ImportExtraPhotos(ref reportFile, ref images, ref element);
        }

        public void ImportSketchImages(ref ReportFile reportFile, ref List<string> images)
        {
            // Images are numbered from 1, so image i goes to DRAW_FILE.i and stream RASTER.i and
            // is read from images[i-1].
            for (var i = 1; i <= images.Count; i++)
            {
                reportFile.RapidFileClass.WriteTagEx(reportFile.FileHandle,
                    string.Format(@"\DATA\FLOORPLANPAGE1\DRAW_FILE.{0}", i),
                    16384, 12288, 0, 0, 0, string.Format("RASTER.{0}", i));

                reportFile.WriteStream(new NORLETECCompoundStream()
                                       {
                                           Name = string.Format(@"\DRAWINGS\WMF\RASTER.{0}", i),
                                           RawData = Convert.FromBase64String(images[i-1])
                                       });
            }

            // The floor plan pak entry is added once, matched case-insensitively against existing
            // command lines.
            if (!reportFile.DefaultConfigIniFile.PakEntryList.Any(f => f.CommandLineText.ToUpper().Contains("FLOORPLANPAGE1")))
            {
                reportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(string.Format(
                        "SKETCH,FLOORPLANPAGE1,{0},Company_Logo_1", reportFile.DefaultConfigIniFile.Primary)));
            }
        }

        public void ImportPrimaryImages(ref ReportFile reportFile, ref List<string> images, ref CommonElement element)
        {
            // The tag holds the redirector name, and the image bytes go to a stream under
            // \IMAGES\<redirector>\IMAGE, linking the two.
            reportFile.RapidFileClass.WriteTagEx(reportFile.FileHandle,
                string.Format("\\DATA\\{0}", element.FullTagPath),
                0x1000, 12288, 0, 0, 0, element.NORLETECTagRedirector);

            reportFile.WriteStream(new NORLETECCompoundStream()
            {
                Name = string.Format("\\IMAGES\\{0}\\IMAGE", element.NORLETECTagRedirector),
                RawData = Convert.FromBase64String(images.First())
            });

            var pakList = reportFile.DefaultConfigIniFile.PakEntryList;
            // Known photo forms get their page pak entry once, matched case-insensitively on the
            // form name.
            if (element.FullTagPath.StartsWith("INT3KLB"))
            {
                if (!pakList.Any(f => f.CommandLineText.ToUpper().Contains("INT3KLB")))
                {
                    reportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(string.Format(
                        "INT3KLB,INT3KLB,INT3KLBKitchen,INT3KLBLivingArea,INT3KLBBathroom,{0}",
                        reportFile.DefaultConfigIniFile.Primary)));
                }
            }

            if (element.FullTagPath.StartsWith("SUBJECTPHOTOPAGE"))
            {
                if (!pakList.Any(f => f.CommandLineText.ToUpper().Contains("SUBJECTPHOTOPAGE")))
                {
                    reportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(string.Format(
                        "Sub3,SubjectPhotoPage,Subject_Front,Subject_Rear,Subject_Street,{0},Company_Logo_1",
                        reportFile.DefaultConfigIniFile.Primary)));
                }
            }

            // The primary image is removed, so ImportExtraPhotos writes only the remaining images
            // as extra photos.
            if (0 == images.Count) return;

            // Removing the first image here changes the shared list that ImportImages passes on to
            // ImportExtraPhotos.
            images.RemoveAt(0);
        }

        public void ImportExtraPhotos(ref ReportFile reportFile, ref List<string> images, ref CommonElement element)
        {
            foreach (var rawImageString in images)
            {
                // There are six photos per page. With _extraPhotoCount 7, the page is floor(7/6 +
                // 1) = 2 and the position is 7 % 6 + 1 = 2, giving \DATA\PHOTO6PAGE2\PHOTO_FILE.2
                // and redirector EXTRA6_2_PHOTO_2.
                var pageNumber = Math.Floor(decimal.Divide((decimal)_extraPhotoCount, 6m)+1);
                var position = _extraPhotoCount % 6 + 1;
                var photoFilePath = string.Format(@"\DATA\PHOTO6PAGE{0}\PHOTO_FILE.{1}", pageNumber, position);

                var imageTagRedirector = string.Format("EXTRA6_{0}_PHOTO_{1}", pageNumber, position);

                // Incremented before the writes, so an exception below still uses up the slot.
                _extraPhotoCount += 1;

                // The title goes through WriteTag, so it obeys LeaveExistingData, unlike the image
                // tag written below.
                if (!string.IsNullOrEmpty(element.NORLETECImageTitle))
                {
                    var photoTitlePath =string.Format(@"\DATA\PHOTO6PAGE{0}\EXTRA6_{0}_PHOTO_{1}\PHOTO_TITLE.{1}.1", pageNumber, position);
                    WriteTag(reportFile, photoTitlePath,element.NORLETECImageTitle);
                }
                
                reportFile.RapidFileClass.WriteTagEx(reportFile.FileHandle,
                photoFilePath,
                0x1000, 12288, 0, 0, 0, imageTagRedirector);

                reportFile.WriteStream(new NORLETECCompoundStream()
                {
                    Name = string.Format("\\IMAGES\\{0}\\IMAGE", imageTagRedirector),
                    RawData = Convert.FromBase64String(rawImageString)
                });

                var pakList = reportFile.DefaultConfigIniFile.PakEntryList;
                // The page entry lists Extra6_<page>_Photo_1 through _6, so once any slot of a
                // page is present the upper-cased match succeeds, and the entry is added once per
                // page.
                if (!pakList.Any(f => f.CommandLineText.ToUpper().Contains(imageTagRedirector)))
                {
                    var pakEntry = string.Format("Pht6,Photo6Page{0},Extra6_{0}_Photo_1,Extra6_{0}_Photo_2,Extra6_" +
                                      "{0}_Photo_3,Extra6_{0}_Photo_4,Extra6_{0}_Photo_5,Extra6_{0}_Photo_6,{1},Company_Logo_1",
                                      pageNumber, reportFile.DefaultConfigIniFile.Primary);

                    reportFile.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(pakEntry));
                }
            }
        }
    }
}

/*
 * COM-visible helper for a dialog built around a form field location. SetTagDataModel takes a
 * location, and other methods take a location or a full tag path. They build full tag data paths,
 * look up paths by name, produce the PDF view text, process unparsed data, and write wrap-up data
 * and additional data paths. Picklist items, or a single option item, come back as dialog list
 * items.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("D158202F-7E26-4BF4-ACB0-F23A730BD7F9")]
    public interface IManagerDialogHelper
    {
        void SetTagDataModel(IFormFieldLocation formFieldLocation);
        string GetTagPathByPathName(String nameOfPathInMap, Boolean useOtherPath);
        void ProcessUnparsedTagDataModel();
        void ProcessUnparsedTagDataModelEx(IFormFieldLocation formFieldLocation);
        void WriteWrapupData();
        void WriteAllAdditonalDataPaths();
        string BuildFullTagDataPath(IFormFieldLocation formFieldLocation);
        string GetPdfView(IFormFieldLocation formFieldLocation);
        IDialogListItem[] GetPicklistItems(string fullTagPath);
        IDialogListItem GetOptionPicklistItem(string fullTagPath);
    }        
}

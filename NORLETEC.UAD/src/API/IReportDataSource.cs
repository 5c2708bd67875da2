/*
 * COM-visible, disposable access to a report's data. It can open and close a named source, read
 * and write data by tag path, test for and remove storage paths, check for a form in the pak, and
 * query picklists and item descriptions by tag path.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("2F7FE800-5937-4435-AE2F-5AC5E17F0079")]
    public interface IReportDataSource : IDisposable
    {
        void Open(string dataSourceName);
        void Close();
        bool HasFormInPak(string formName);
        string ReadTagData(string tagPath);
        void WriteTagData(string tagPath, string tagData);
        bool RemoveDataStorage(string storagePath);
        bool HasDataStorage(string storagePath);
        bool HasPicklist(string bsTagPath);
        string GetPicklistItems(string tagPath);
        string GetPicklistItemDescription(string tagPath, string itemLabel);
    }
}

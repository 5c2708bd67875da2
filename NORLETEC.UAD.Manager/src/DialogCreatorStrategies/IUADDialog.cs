/*
 * Declares the state a UAD dialog carries: data source, field location, FctMap, editable and
 * guidance flags, and a read-only GuidanceAreaWidth that WorksheetMover subtracts when guidance is
 * hidden.
 */
using System.Windows.Forms;
using NORLETEC.UAD.API;

using NORLETEC.UAD.DataModels;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
    internal interface IUADDialog
    {
        IReportDataSource   DataSource          { get; set; }
        IFormFieldLocation  FormFieldLocation   { get; set; }
        FctMap              FctMapObject        { get; set; }
        bool                IsEditable          { get; set; }
        bool                ShowGuidance        { get; set; }
        int                 GuidanceAreaWidth   { get; }
    }
}

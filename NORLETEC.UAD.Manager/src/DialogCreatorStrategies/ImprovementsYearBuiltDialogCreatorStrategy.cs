/*
 * Lists one page-1 year-built field location for each form name, and Create wraps whatever
 * location and report data it receives in a year-built dialog.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
  internal class ImprovementsYearBuiltDialogCreatorStrategy : DialogCreatorStrategy
  {
    public ImprovementsYearBuiltDialogCreatorStrategy()
    {
      // The list must exist before the helpers run, since each appends to it; eleven calls give
      // eleven entries, one per form.
      FormFieldLocations = new System.Collections.Generic.List<IFormFieldLocation>();
      AddForm1004Fields("1004_05UAD");
      AddForm1004Fields("1004_20UAD");
      AddForm1004Fields("1004_20HUAD");
      AddForm1004Fields("1004P");
      AddForm1004Fields("1004CHASEUAD");
      AddForm1004Fields("FRMAC70H_19UAD");
      AddForm1004Fields("2055_05UAD");

      AddForm1073Fields("1073_05AUAD");
      AddForm1073Fields("1073_22DUAD");
      AddForm1073Fields("1073_22HUAD");
      AddForm1073Fields("1075_05AUAD");
    }

    private void AddForm1004Fields(string formName)
    {
      //Add for Subject Property Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 1, "GDES_YEAR_BUILT.1"));
    }
    /// <summary>
    /// The bath, location and quality strategies use page 2 or 3 for these forms, but this adds the
    /// same page-1 entry as AddForm1004Fields.
    /// </summary>
    private void AddForm1073Fields(string formName)
    {
      //Add for Subject Property Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 1, "GDES_YEAR_BUILT.1"));
    }

    /// <summary>
    /// Copies each argument onto a new dialog without checking it.
    /// </summary>
    public override Dialogs.UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, DataModels.FctMap fctMap, bool showGuidance, bool dialogIsEditable)
    {
      return new Dialogs.ImprovementsYearBuiltForm
      {
        DataSource = dataSource,
        FormFieldLocation = location,
        FctMapObject = fctMap,
        IsEditable = dialogIsEditable,
        ShowGuidance = showGuidance
      };
    }
  }
}

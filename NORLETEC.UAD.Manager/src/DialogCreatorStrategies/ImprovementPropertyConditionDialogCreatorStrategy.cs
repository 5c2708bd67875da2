/*
 * The constructor registers the field IMPR_CONDITION.1 for each listed form: page 1 for the seven
 * 1004-family forms and page 2 for the four 1073-family forms. Create builds an
 * ImprovementPropertyConditionForm bound to the location, data source and map it is handed.
 */
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
  /// <summary>
  /// Opens the property condition dialog on the subject's condition field: page 1 of the 1004
  /// family, page 2 of the 1073 family (the unit's improvements), one location per form.
  /// </summary>
  internal class ImprovementPropertyConditionDialogCreatorStrategy : DialogCreatorStrategy
  {
    public ImprovementPropertyConditionDialogCreatorStrategy()
    {
      // The list is replaced before any form is added, so only these eleven locations are
      // registered.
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
      FormFieldLocations.Add(new FormFieldLocation(formName, 1, "IMPR_CONDITION.1"));
    }
    private void AddForm1073Fields(string formName)
    {
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "IMPR_CONDITION.1"));
    }

    /// <summary>
    /// The dialog takes the arguments as they are; the location is not checked against the
    /// registered list here.
    /// </summary>
    public override Dialogs.UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, DataModels.FctMap fctMap, bool showGuidance, bool dialogIsEditable)
    {
      return new Dialogs.ImprovementPropertyConditionForm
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

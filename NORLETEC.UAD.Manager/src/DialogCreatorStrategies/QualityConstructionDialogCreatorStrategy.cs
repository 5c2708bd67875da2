using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
  /// <summary>
  /// Lists the fields that open the construction quality dialog. Each form gets 17 locations with
  /// no separate subject-property entry, so the eleven forms give 187 in total.
  /// </summary>
  internal class QualityConstructionDialogCreatorStrategy : DialogCreatorStrategy
  {
    public QualityConstructionDialogCreatorStrategy()
    {
      // Assigned before the helper calls below, because they only append to this list.
      FormFieldLocations = new System.Collections.Generic.List<IFormFieldLocation>();
      AddForm1004Fields("1004_05UAD");
      AddForm1004Fields("1004_20UAD");
      AddForm1004Fields("1004_20HUAD");
      AddForm1004Fields("1004P");
      AddForm1004Fields("1004CHASEUAD");
      AddForm1004Fields("FRMAC70H_19UAD");
      // 2055_05UAD is grouped with the 1004 layout, so its quality fields are expected on pages 2
      // and 7.
      AddForm1004Fields("2055_05UAD");

      AddForm1073Fields("1073_05AUAD");
      AddForm1073Fields("1073_22DUAD");
      AddForm1073Fields("1073_22HUAD");
      // 1075_05AUAD is grouped with the 1073 layout, so its quality fields are expected on pages 3
      // and 7.
      AddForm1073Fields("1075_05AUAD");
    }

    /// <summary>
    /// Page 2 carries the subject column and comparables 1 to 3. Page 7 carries one entry without a
    /// comparable index and comparables 4 to 15. Every entry on a page shares the field name, so
    /// the Sales tag group and comparable index are what distinguish them.
    /// </summary>
    private void AddForm1004Fields(string formName)
    {
      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_QUALITY_OF_CONST.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }

    /// <summary>
    /// Mirrors the 1004 layout with the first grid on page 3 instead of page 2. The page-7 entries
    /// are identical.
    /// </summary>
    private void AddForm1073Fields(string formName)
    {
      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_QUALITY_OF_CONST.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_QUALITY_OF_CONST.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }

    /// <summary>
    /// Creates a new dialog on every call and sets all five inputs on it. The strategy holds no
    /// reference to the returned form.
    /// </summary>
    public override Dialogs.UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, DataModels.FctMap fctMap, bool showGuidance, bool dialogIsEditable)
    {
      return new Dialogs.QualityConstructionForm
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

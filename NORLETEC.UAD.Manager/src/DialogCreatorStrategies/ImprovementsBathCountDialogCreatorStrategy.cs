using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;

namespace NORLETEC.UAD.Manager.DialogCreatorStrategies
{
  /// <summary>
  /// Lists every report field that opens the bath count dialog. Each form gets 18 locations, so the
  /// eleven forms below give 198 entries in total.
  /// </summary>
  internal class ImprovementsBathCountDialogCreatorStrategy : DialogCreatorStrategy
  {
    public ImprovementsBathCountDialogCreatorStrategy()
    {
      // The list must be assigned before the helper calls below, because every helper appends to
      // it rather than creating its own.
      FormFieldLocations = new System.Collections.Generic.List<IFormFieldLocation>();
      AddForm1004Fields("1004_05UAD");
      AddForm1004Fields("1004_20UAD");
      AddForm1004Fields("1004_20HUAD");
      AddForm1004Fields("1004P");
      AddForm1004Fields("1004CHASEUAD");
      AddForm1004Fields("FRMAC70H_19UAD");
      // 2055_05UAD is registered with the 1004 page layout, so its bath fields are looked for on
      // pages 1, 2 and 7.
      AddForm1004Fields("2055_05UAD");

      AddForm1073Fields("1073_05AUAD");
      AddForm1073Fields("1073_22DUAD");
      AddForm1073Fields("1073_22HUAD");
      // 1075_05AUAD is registered with the 1073 page layout, so its bath fields are looked for on
      // pages 2, 3 and 7.
      AddForm1073Fields("1075_05AUAD");
    }

    /// <summary>
    /// Registers the page-1 subject bath total, the page-2 grid (subject plus comparables 1 to 3)
    /// and the page-7 grid (one entry with no comparable index plus comparables 4 to 15). Page and
    /// field name repeat across a grid, so entries differ only by the Sales tag group and
    /// comparable index.
    /// </summary>
    private void AddForm1004Fields(string formName)
    {
      //Add for Subject Property Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 1, "ROOM_ABV_GRD_TOT_BATH.1"));

      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BATHS.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }

    /// <summary>
    /// Same field set as the 1004 layout, shifted by one page: the subject total is on page 2 and
    /// the first sales grid on page 3. Page 7 is unchanged.
    /// </summary>
    private void AddForm1073Fields(string formName)
    {
      //Add for Subject Property Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 2, "ROOM_ABV_GRD_TOT_BATH.1"));

      //Add for Subject Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BATHS.1"));

      //Add for Comp1 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp1));

      //Add for Comp2 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp2));

      //Add for Comp3 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 3, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp3));

      //Add for Adjusments Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1"));

      //Add for Comp4 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp4));

      //Add for Comp5 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp5));

      //Add for Comp6 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp6));

      //Add for Comp7 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp7));

      //Add for Comp8 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp8));

      //Add for Comp9 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp9));

      //Add for Comp10 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp10));

      //Add for Comp11 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp11));

      //Add for Comp12 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp12));

      //Add for Comp13 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp13));

      //Add for Comp14 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp14));

      //Add for Comp15 Section Field
      FormFieldLocations.Add(new FormFieldLocation(formName, 7, "GS_BATHS.1", TagGroupType.ComparableSales, ComparableIndex.Comp15));
    }

    /// <summary>
    /// Builds a new dialog on every call and passes it the location, data source, map and both
    /// flags. The strategy keeps no reference to the form it returns.
    /// </summary>
    public override Dialogs.UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, DataModels.FctMap fctMap, bool showGuidance, bool dialogIsEditable)
    {
      return new Dialogs.ImprovementsBathCountForm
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

/*
 * Picks the dialog for a form field location by asking a fixed, shared list of creator strategies
 * whether they can handle it. HasDialog only reports whether any strategy accepts the location.
 * Create passes the location, data source, FctMap and the guidance and editable flags to the first
 * accepting strategy, which builds the dialog.
 */
using System.Collections.Generic;
using System.Linq;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.DialogCreatorStrategies;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.Factories
{
    /// <summary>
    /// Holds every dialog creator strategy and hands a field location to the first one that can
    /// create a dialog for it.
    /// </summary>
    internal static class DialogFactory
    {
        /// <summary>
        /// List order is precedence: where two strategies accept the same location, Create uses the
        /// one listed earlier, so the order of entries matters when adding a strategy.
        /// </summary>
        private static readonly List<IDialogCreatorStrategy> Strategies = new List<IDialogCreatorStrategy>
        {
            new ActualAgeDialogCreatorStrategy(),
            new AddressDialogCreatorStrategy(),
            new AddressOptionalDialogCreatorStrategy(),
            new AnalysisContractDialogCreatorStrategy(),
            new BasementDialogCreatorStrategy(),
            new CommercialSpaceDialogCreatorStrategy(),
            new ComparableConcessionsDialogCreatorStrategy(),
            new ComparaleDataSourceDialogCreatorStrategy(),
            new DateTimeOfSaleDialogCreatorStrategy(),
            new DesignStyleDialogCreatorStrategy(),
            new DesignStyleCondoDialogCreatorStrategy(),
            new GarageCarportDialogCreatorStrategy(),
            new GarageCarportCondoDialogCreatorStrategy(),
            new ImprovementPropertyConditionDialogCreatorStrategy(),
            new ImprovementsBathCountDialogCreatorStrategy(),
            new ImprovementsYearBuiltDialogCreatorStrategy(),
            new LocationDialogCreatorStrategy(),
            new QualityConstructionDialogCreatorStrategy(),
            new SiteDialogCreatorStrategy(),
            new SiteViewDialogCreatorStrategy(),
            new SubjectConcessionsDialogCreatorStrategy(),
            new SubjectListingHistoryDialogCreatorStrategy(),
        };

        public static bool HasDialog(IFormFieldLocation location)
        {
            Switches.ForDialogFactory("DialogFactory - HasDialog()");
            // Any stops at the first strategy that accepts, so later CanCreate calls are skipped;
            // false here means Create would return null for the same location.
            return Strategies.Any(strategy => strategy.CanCreate(location));
        }

        /// <summary>
        /// Returns null when no strategy can create a dialog for the location.
        /// </summary>
        public static UADDialogForm Create(IFormFieldLocation location, IReportDataSource dataSource, FctMap fctMap, bool showGuidance, bool editable)
        {
            Switches.ForDialogFactory("DialogFactory - Create()");
            // CanCreate is asked again here rather than reusing a HasDialog result, so callers
            // need not call HasDialog first.
            var strategy = Strategies.FirstOrDefault(current => current.CanCreate(location));
            return null == strategy ? null : strategy.Create(location, dataSource, fctMap, showGuidance, editable);
        }
    }
}

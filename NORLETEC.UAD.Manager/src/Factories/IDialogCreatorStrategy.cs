using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.Dialogs;

namespace NORLETEC.UAD.Manager.Factories
{
    public interface IDialogCreatorStrategy
    {
        /// <summary>
        /// Builds the worksheet for one field location; showGuidance and dialogIsEditable are
        /// passed through from the host settings.
        /// </summary>
        UADDialogForm Create(IFormFieldLocation location
                            , IReportDataSource dataSource
                            , FctMap fctMap
                            , bool showGuidance
                            , bool dialogIsEditable
                              );

        /// <summary>
        /// This is NOT just a comparison of the tag itself but the page number, too. 
        /// So if the Grid is present on Version 9, you won't get the Version 9 Grid. You'll
        /// only get the V9 Grid if you are on the right page.
        /// </summary>
        bool CanCreate(IFormFieldLocation location);
    }
}

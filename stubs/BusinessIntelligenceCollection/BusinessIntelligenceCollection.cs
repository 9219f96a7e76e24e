// Stand-in for the maker's BusinessIntelligenceCollection usage-analytics library, which no
// registry serves. It is not rebuilt: the tracker reports success and sends nothing anywhere.
using System;
using System.Threading.Tasks;

namespace BusinessIntelligenceCollection.Collection
{
    public enum TrackingManagerID { ScreepXpert }

    public enum BIErrorCode { Success, Failed }

    public enum BI_SUBJECTS { SCREENXPERT_OFFICE_WORD, SCREENXPERT_OFFICE_EXCEL, SCREENXPERT_OFFICE_PPT }

    public enum BI_BEHAVIOR { Click, Launch, Exit, ErrorLog }

    public enum BI_PAGES
    {
        ERROR, ERROR_LOG, UNHANDLED_PAGE, WORD,
        ONE_WORD_ADD_PAGE_NUMBERS, ONE_WORD_NUMBERING, ONE_WORD_VIEW,
        PPT_INTRO, PPT_MENU, PPT_SHAPE_MENU, PPT_TEXT_MENU,
        SCREENXPERT_OFFICE_WORD, SCREENXPERT_OFFICE_WORD_INSERT, SCREENXPERT_WORD_FONT_SIZE,
        SCREENXPERT_WORD_LINK, SCREENXPERT_WORD_MAIN, SCREENXPERT_WORD_ROOT,
        SELDELOR_EXCEL_CONTROLLER_PAGE, SELDELOR_EXCEL_FORMULA_PAGE, SELDELOR_EXCEL_FUNCTION_PAGE,
        SELDELOR_EXCEL_HOREM_PAGE, SELDELOR_EXCEL_VIEW_PAGE,
        _3040_2_11207_SCREENXPERT_OFFICE_WORD_FIRST_SCREEN, _3040_2_11208_SCREENXPERT_OFFICE_WORD_MAIN_SCREEN
    }

    public class BITrackingManager
    {
        public bool Init(string appID, string devSN, string appVer, string serviceVer, string osVer, string uiLang, string appDataPath)
        {
            return true;
        }

        public Task<BIErrorCode> BISendEvent(BI_SUBJECTS subject, string category, BI_BEHAVIOR action, BI_PAGES page, uint count)
        {
            return Task.FromResult(BIErrorCode.Success);
        }

        public Task<BIErrorCode> BISendEventNoWait(BI_SUBJECTS subject, string category, BI_BEHAVIOR action, BI_PAGES page, uint count)
        {
            return Task.FromResult(BIErrorCode.Success);
        }
    }

    public class BIUtilityHelper
    {
        public string QueryBIOSSerialNumber()
        {
            return string.Empty;
        }

        public string GetWinVersion()
        {
            return Environment.OSVersion.Version.ToString();
        }
    }
}

namespace BusinessIntelligenceCollection.BusinessIntelligenceWin32Dispatcher
{
    using BusinessIntelligenceCollection.Collection;

    public static class Context
    {
        private static readonly BITrackingManager tracker = new BITrackingManager();

        public static BITrackingManager GetInstance(TrackingManagerID id)
        {
            return tracker;
        }
    }
}

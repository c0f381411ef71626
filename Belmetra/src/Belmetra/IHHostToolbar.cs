/*
 * Declares the calls through which a toolbar host is driven: setting its visibility, filling the
 * search box with a key list or adding one entry, setting the shortcut texts and setting every
 * button caption and tooltip. Implementers receive only strings and bools and decide how to show
 * them.
 */
using System.Reflection;

namespace Belmetra
{
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public interface IHHostToolbar
    {
        void SetToolbar(bool visible);
        void SetSearchBox(string[] keys);
        void AddSearchBox(string s);
        void SetVisible(bool visible);
        void SetShortcut(string shortCutTextOpenDialog, string shortCutTextSelectedFolder, string shortCutTextCorrespondence);
        /// <summary>
        /// After the two descriptions, the parameters come as caption/tooltip pairs, one per
        /// button, then the search-box text. Every argument is a string, so a swapped pair still
        /// compiles; caller and implementer must keep the same positional order.
        /// </summary>
        void SetButtonDescriptions(string descToobarPerson, string descToolbarSubject,
            string captionSearch, string tooltipSearch,
            string captionTextbox, string tooltipTextbox,
            string captionOptions, string tooltipOptions,
            string captionIndexer, string tooltipIndexer,
            string captionHelp, string tooltipHelp,
            string captionConversation, string tooltipConversation,
            string captionFindMore, string tooltipFindMore,
            string captionRegister, string tooltipRegister,
            string captionTellFriend, string tooltipTellFriend,
            string captionAbout, string tooltipAbout,
            string captionUpdate, string tooltipUpdate,
            string captionSendReport, string tooltipSendReport,
            string captionToday, string tooltipToday,
            string captionWeek, string tooltipWeek,
            string captionMonth, string tooltipMonth,
            string captionUnread, string tooltipUnread,
            string captionOnlineSupport, string tooltipOnlineSupport,
            string captionUserGuide, string tooltipUserGuide,
            string captionTryProfessional, string tooltipTryProfessional,
            string captionSwitchToFree, string tooltipSwitchToFree,
            string inTextBoxSearch);
    }
}

/*
 * Contract a host implements so callers can drive its toolbar: whether it is visible, its
 * search-box entries, the shortcut labels and the text of every button.
 */
using System.Reflection;

namespace Belmetra
{
    [Obfuscation(Exclude = true, StripAfterObfuscation = false)]
    public interface IHBelmetraHostToolbar
    {
        void SetToolbar(bool visible);
        /// <summary>
        /// SetSearchBox takes the whole key list in one call; AddSearchBox takes a single string.
        /// </summary>
        void SetSearchBox(string[] keys);
        void AddSearchBox(string s);
        void SetVisible(bool visible);

        /// <summary>
        /// Three shortcut texts passed by position, in this order: open dialog, selected folder,
        /// correspondence.
        /// </summary>
        void SetShortcut(
        string shortCutTextOpenDialog, 
        string shortCutTextSelectedFolder, 
        string shortCutTextCorrespondence );


        /// <summary>
        /// Forty strings passed by position: two descriptions, then nineteen caption/tooltip pairs
        /// in a fixed order. Swapping two arguments still compiles because all are strings, but it
        /// labels the wrong buttons.
        /// </summary>
        void SetButtonDescriptions(string descToobarPerson,
        string descToolbarSubject,
        string captionSearch,
        string tooltipSearch,
        string captionTextbox,
        string tooltipTextbox,
        string captionOptions,
        string tooltipOptions,
        string captionIndexer,
        string tooltipIndexer,
        string captionHelp,
        string tooltipHelp,
        string captionConversation,
        string tooltipConversation,
        string captionFindMore, 
        string tooltipFindMore,
        string captionRegister, 
        string tooltipRegister, 
        string captionTellFriend, 
        string tooltipTellFriend,
        string captionAbout,
        string tooltipAbout,
        string captionUpdate, 
        string tooltipUpdate,
        string captionSendReport, 
        string tooltipSendReport,
        string captionToday, 
        string tooltipToday,
        string captionWeek, 
        string tooltipWeek,
        string captionUnread, 
        string tooltipUnread,
        string captionOnlineSupport, 
        string tooltipOnlineSupport,
        string captionUserGuide, 
        string tooltipUserGuide,
        string captionTryProfessional, 
        string tooltipTryProfessional,
        string captionSwitchToFree, 
        string tooltipSwitchToFree);
    }
}

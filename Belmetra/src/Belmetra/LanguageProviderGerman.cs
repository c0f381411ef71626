/*
 * Supplies the German user-interface text for the add-in. It is a LanguageProvider subclass whose
 * constructor first runs the base constructor and then registers several hundred key/value pairs
 * through the inherited SetTerm. Its GetLanguageCode override reports LanguageCode.Deutsch. Each
 * key is the lookup name that other code passes when it needs a caption, tooltip, dialog message
 * or format string, so a key only works if its spelling matches the one the caller asks for.
 * Values are plain string literals, except two registration titles built from
 * MajorSettings.BELMETRA_SE. Many values contain {0}-style format slots or CR-LF line breaks.
 */
using System;

namespace Belmetra
{
    /// <summary>
    /// The class declares no fields of its own. Everything it contributes is passed to SetTerm
    /// inside the constructor, so adding or rewording a term is a one-line edit there. When
    /// editing, keep the key exactly as the lookup site spells it, including capitals and odd
    /// spellings such as Wizzard, Seach or Confimation, because a corrected spelling would no
    /// longer match.
    /// </summary>
    public class LanguageProviderGerman : LanguageProvider
    {
        /// <summary>
        /// Returns a fixed enum member; nothing is derived from the terms. The code reported here
        /// and the language of the strings below therefore have to be kept in agreement by hand.
        /// The override reads no instance state. If the base constructor calls this virtual method,
        /// the override still runs and still returns Deutsch, even though the derived constructor
        /// body has not executed yet.
        /// </summary>
        public override LanguageCode GetLanguageCode()
        {
            return LanguageCode.Deutsch;
        }

        /// <summary>
        /// The explicit :base() makes LanguageProvider's parameterless constructor run to
        /// completion before this body starts, so whatever the base prepares for SetTerm exists
        /// before the first term is stored. The body is one straight sequence of SetTerm calls with
        /// no branches or conditions. Every instance therefore receives the same keys and values in
        /// the same order, and the only value that can differ between builds is the constant joined
        /// into the server-edition titles.
        /// </summary>
        public LanguageProviderGerman():base()
        {
          
            // Many keys read like the names of the form controls they label (label…, button…,
            // checkBox…, groupBox…), while others name a message. The trailing colon in a value
            // such as this one belongs to the value itself and is shown exactly as written.
            SetTerm("labelMappingTable", "Zuordnungstabelle:");
            // A single {0} slot takes the network description, with blank lines above and below
            // it: each \r\n pair is a Windows line break, so \r\n\r\n ends the line and leaves one
            // empty line. The closing lines tell the user that Ja cancels indexing and Nein
            // indexes anyway. Whatever handles the yes/no result must map the buttons the same
            // way, or the dialog would promise the opposite of what happens.
            SetTerm("MessageNetworkDetectionConfirmation", "Das aktuell aktive Netzwerk auf der Belmetra-Blacklist:\r\n\r\n{0}\r\n\r\nDieses Netzwerk ist wahrscheinlich zu langsam für eine reibungslose Indizierung!\r\n\r\nJa: Indizierung abbrechen!\r\nNein: Trotzdem indizieren!");
            // This value contains no braces. Passing it through String.Format, with or without
            // arguments, would therefore return it unchanged. It ends by asking whether to
            // continue, so it is shaped for a yes/no confirmation.
            SetTerm("ActionSetSettingsAsGlobal", "ACHTUNG: Sie sind dabei, den Pfad für die Belmetra-Einstellungen zu ändern! Dies hat weitreichende Auswirkungen auf Ihre Belmetra-Installation! Für weitere Informationen lesen Sie bitte die Hilfe! Bitte starten Sie Outlook nach dieser Aktion neu!\r\n\r\nWollen Sie wirklich fortfahren?");
            SetTerm("buttonSettingsOneGlobal", "Eine Einstellung für alle Profile");
            SetTerm("groupBoxSettings", "Einstellungsdatei");
            // The text "(Default)" is part of the visible caption, not a marker that code reads.
            // If this option stops being the default elsewhere, the wording has to be edited here
            // by hand.
            SetTerm("buttonSettingsPerProfile", "Eine Einstellung pro Profil (Default)");
            SetTerm("SettingsLocation", "Einstellungsdatei: ");
            // The label ends with a colon because it introduces the list of blacklisted networks
            // that follows it in the options layout. The words in parentheses are display text
            // only.
            SetTerm("checkBoxNetworkBlacklist", "Nicht indizieren, wenn eines dieser (langsamen) Netzwerke aktiv ist (Netzwerk-Blacklist):");
            SetTerm("buttonShowNetworks", "Netzwerke auswählen...");
            SetTerm("checkBoxNetworkConfirmation", "Bestätigungsdialog vor Index, falls langsames Netzwerk erkannt wurde");
            SetTerm("groupBoxNetworkDetection", "Netzwerkerkennung (langsame Netzwerke)");
            // The one {0} slot takes the list of detected networks, framed by blank lines. The
            // closing sentence names JA as the button that moves those networks into the
            // blacklist, so the yes result is the one that has to apply the change.
            SetTerm("OptionsDetectedNetworks", "Die folgenden Netzwerke wurden erkannt:\r\n\r\n{0}\r\n\r\nDrücken Sie JA, um die Netzwerke in die Blacklist zu übernehmen!");
            SetTerm("DiscoverNoFound", "Es wurden keine neuen Outlook-Archive gefunden!");
            SetTerm("linkLabelDiscoverOutlook", "Neue Outlook-Archive suchen...");
            // The key keeps its spelling Confimation. {0} is the number of discovered archives and
            // {1} is their list. Only one \r\n follows {1}, so the list supplies any further
            // separation itself. Worked example: String.Format(text, 2, "A\r\nB\r\n") produces
            // "...2 neue Outlook-Archive erkannt:" followed by a blank line, A and B on their own
            // lines, a blank line, and then the question.
            SetTerm("DialogDiscoveryConfimation", "Belmetra hat {0} neue Outlook-Archive erkannt:\r\n\r\n{1}\r\nWollen Sie diese jetzt zu Ihrem Belmetra-Index hinzufügen?");
            SetTerm("groupBoxDiscovery", "Automatische Erkennung von Outlook Archiven");
            SetTerm("checkBoxDiscoverAtStart", "Beim Start von Outlook nach neuen Archiven suchen");
            SetTerm("checkBoxDiscoveryShowDialog", "Bestätigungsdialog nach Erkennung anzeigen");
            SetTerm("checkBoxDiscoveryIndex", "Neue Archive automatisch zur Indizierung hinzufügen");
            // This label ends with a colon for the number field beside it. The heading says that
            // the limit entered here applies to the next search only; the MoreResultsText entry
            // below points to the options for a lasting change.
            SetTerm("MoreResultslabelNumHead", "Anzeige-Limit (für die nächste Suche):");
            SetTerm("MoreResultsText", "Aktuell werden nicht alle Ergebnisse angezeigt! Sie können das Limit für die Anzeige hoch setzen und erneut suchen! Um das Limit dauerhaft zu ändern, nutzen Sie bitte die Optionen.");
            // The capital U in MoreResultsBUttonSearchAgain is part of the key and must stay, or
            // the lookup would miss this entry.
            SetTerm("MoreResultsBUttonSearchAgain", "Suche wiederholen");
            SetTerm("MoreResultsTitel", "Angezeigte Ergebnisse");
            SetTerm("SearchJobMore", "Mehr Ergebnisse anzeigen?");
            // This message asks for search text, while the later SearchEmpty entry states that the
            // input is empty. They are separate keys with separate wording, so changing one does
            // not change the other.
            SetTerm("SearchStringEmpty", "Bitte geben Sie einen Suchtext ein!");
            SetTerm("summarizeToolStripMenuItem", "Zusammenfassung erstellen");
            // The toolbar caption and its tooltip hold the same value. Either can be reworded
            // independently, because each is its own key.
            SetTerm("SearchToolbarStats", "Belmetra Analytics");
            SetTerm("SearchToolbarStatsTooltip", "Belmetra Analytics");
            SetTerm("editToolStripMenuItem", "Bearbeiten");
            SetTerm("actionsToolStripMenuItem", "Aktionen");
            SetTerm("moveToFolderToolStripMenuItem", "In Ordner verschieben");
            SetTerm("copyToFolderToolStripMenuItem", "In Ordner kopieren");
            // This and the following context-menu captions end with "..." wherever the action
            // opens a further dialog, such as Kategorien... or Externe Indexquellen auswählen....
            SetTerm("deleteToolStripMenuItem", "Entfernen");
            SetTerm("categorizeToolStripMenuItem", "Kategorien...");
            SetTerm("replyToolStripMenuItem", "Antworten");
            SetTerm("replyToAllToolStripMenuItem", "Allen antworten");
            SetTerm("forwardToolStripMenuItem", "Weiterleiten");
            SetTerm("startSearchToolStripMenuItem", "Suche starten");
            SetTerm("showCorrespondenceToolStripMenuItem", "Korrespondenz anzeigen");
            SetTerm("findMoreToolStripMenuItem", "Mehr vom gleichen Betreff finden");
            SetTerm("showSharedSourcesToolStripMenuItem", "Externe Indexquellen auswählen...");
            SetTerm("startAnalyticsToolStripMenuItem", "Starte Analytics");
            SetTerm("showTextToolStripMenuItem", "Analytics als Text anzeigen");
            SetTerm("showBarsToolStripMenuItem", "Analytics als Grafik anzeigen");
            SetTerm("showEmptyItemsToolStripMenuItem", "Leere Analytics-Elemente anzeigen");
            SetTerm("restrictToolStripMenuItem", "Angezeigte Elemente beschränken...");
            // The value starts and ends with a space, so a caller that places it between other
            // text (for example a control caption and a number) keeps the words apart. Trimming
            // the value would join them.
            SetTerm("StatSelTimeSpan", " Tage: ");
            // Three slots, so a caller formatting this string must supply three arguments. With
            // fewer, String.Format throws a FormatException. Worked example: String.Format(text,
            // 10, 4, 6) gives "Total: 10 Gesendet: 4 Empfangen: 6". Note that the labels inside
            // the value are German, apart from the first word.
            SetTerm("StatSelectionOverview", "Total: {0} Gesendet: {1} Empfangen: {2}");
            // The seven keys are the English day names, which are also the names of the
            // System.DayOfWeek members. A lookup keyed on DayOfWeek.ToString() would therefore
            // land on these entries, for example DayOfWeek.Monday yielding "Montag".
            SetTerm("Monday", "Montag");
            SetTerm("Tuesday", "Dienstag");
            SetTerm("Wednesday", "Mittwoch");
            SetTerm("Thursday", "Donnerstag");
            SetTerm("Friday", "Freitag");
            SetTerm("Saturday", "Samstag");
            SetTerm("Sunday", "Sonntag");
            // Button captions for the statistics view. Export... carries an ellipsis because it
            // leads to a further step, while Starten and Abbrechen start and stop the run.
            SetTerm("StatsbuttonExport", "Export...");
            SetTerm("StatsbuttonUpdate", "Starten");
            SetTerm("StatsbuttonStop", "Abbrechen");
            // Headings for the statistics time and item categories. Each value is a single word
            // with no slot or trailing space, so it can be used directly as a column or axis
            // label.
            SetTerm("SDYear", "Jahr");
            SetTerm("SDMonth", "Monat");
            SetTerm("SDDay", "Tag");
            SetTerm("SDDayOfWeek", "Wochentag");
            SetTerm("SDTotal", "Gesamt");
            SetTerm("SDReceived", "Empfangen");
            SetTerm("SDSent", "Gesendet");
            SetTerm("SDFiles", "Dateien");
            SetTerm("SDAppointment", "Termine");
            SetTerm("SDTasks", "Aufgaben");
            // Tab captions for the statistics pages. StattabPageOverall is spelled without the s
            // that its neighbours carry after Stat, and the key has to stay that way to be found.
            SetTerm("StatsTPDayOfWeek", "Wochentage");
            SetTerm("StatstabPageDays", "Tage");
            SetTerm("StatstabPageMonths", "Monate");
            SetTerm("StatstabPageYears", "Jahre");
            SetTerm("StattabPageOverall", "Überblick");
            // These three values end in a colon-space or a plain space, because the count or
            // elapsed time is meant to follow directly in the same line. For example, "Analytics
            // erstellt in " followed by "2s" reads "Analytics erstellt in 2s".
            SetTerm("SearchJobDisplayedItems", "Angezeigte Elemente: ");
            SetTerm("SearchJobDisplayedItemsStats", "Analysierte Elemente: ");
            SetTerm("SearchJobStatsDone", "Analytics erstellt in ");
            SetTerm("SearchStartStats", "Analytics wird erstellt...");
            // The value ends in a space so that whatever is appended after it follows as a
            // separate word.
            SetTerm("RegisterSEMoreInfo", "Für mehr Informationen und Testlizenzen besuchen Sie ");
            // The product name comes from MajorSettings.BELMETRA_SE and is joined at construction
            // time, so a change to that constant shows up here without editing this file.
            SetTerm("RegisterTitleServerEdition", MajorSettings.BELMETRA_SE+" registrieren");
            // Here the product name is written out inside the literal, unlike the server-edition
            // entries around it that read MajorSettings.BELMETRA_SE. This heading therefore keeps
            // its wording whatever that constant holds.
            SetTerm("RegisterLabelHeading", "Belmetra 2010 Professional registrieren");
            // Built the same way as RegisterTitleServerEdition, so at run time the two values are
            // identical strings. Rewording only one of them makes the registration window's title
            // and heading differ.
            SetTerm("RegisterLabelHeadingServerEdition", MajorSettings.BELMETRA_SE + " registrieren");
            SetTerm("DialogLocationText", "Index-Pfade");
            // The %name%-style tokens listed in this label are plain text. Adding or renaming a
            // token in the index-path template handling does not change this description; it has
            // to be edited here so the user sees the current list.
            SetTerm("DialogLocationLabelDesc", "Index Pfad (Platzhalter sind: %name%, %storename%, %storetype%, %path%, %pstpath%, %localpath%):");
            SetTerm("OptionsgroupBoxServiceConnect", "Verbinden zu Outlook");
            SetTerm("OptionsgroupBoxServiceLocations", "Index-Pfade");
            SetTerm("OptionsbuttonServiceAddAsSharedIndex", "Ordner zu zentralem Index hinzufügen...");
            SetTerm("OptionsbuttonServiceAddSubsAsSharedIndex", "Alle Ordner auf dieser Ebene hinzufügen...");
            SetTerm("OptionsbuttonServiceChangeLocation", "Index-Pfad ändern...");
            SetTerm("OptionsbuttonServiceExportList", "Index-Pfade exportieren...");
            // The key and value describe removing a source folder from the index. The value's
            // spelling is shown to users exactly as written.
            SetTerm("OptionsbuttonServiceRemoveLocation", "Quell-Order aus Index löschen");
            SetTerm("OptionsbuttonServiceSetCurrent", "Aktuelles Profil");
            SetTerm("OptionsbuttonServiceUpdate", "Aktualisieren");
            // Label for the profile password field. It ends with a colon for the input beside it,
            // like the Outlook-profile label that follows.
            SetTerm("OptionslabelServiceOLPassword", "Passwort für Profil:");
            SetTerm("OptionslabelServiceOutlookProfile", "Outlook Profil:");
            SetTerm("OptionscolumnHeaderServiceIndexPath", "Index-Pfad");
            SetTerm("OptionscolumnHeaderServiceLocationTemplate", "Index-Pfad (Schablone)");
            SetTerm("OptionscolumnHeaderServiceSourcePath", "Quell-Ordner");
            SetTerm("OptionscolumnHeaderServiceState", "Status");
            // The start-before and close-after captions are separate keys for two check boxes that
            // frame a service action.
            SetTerm("OptionscheckBoxServiceStartOutlook", "Outlook vor Aktion starten");
            SetTerm("OptionscheckBoxServiceCloseOutlook", "Outlook nach Aktion schließen");
            SetTerm("SearchLVColumnLocation", "Ort");
            // This and the trial texts below state the trial length and edition names as fixed
            // literals. A change to the actual trial period is not reflected here until these
            // values are edited.
            SetTerm("TryProfessionalNotPossible", "Es ist für diese Installation leider keine Test-Phase mehr möglich! Scheinbar gab es bereits zuvor eine Testphase!");
            SetTerm("WizzardDiscoverFree", "Belmetra indiziert folgende Quellen:");
            // {0} is filled with the name or path of the primary PST archive that the restricted
            // edition may open. The sentence reads correctly for any string placed there.
            SetTerm("TextShowRestrictionDialog", "Mit dieser Version können Sie Ihr primäres Outlook-PST-Archiv ({0}) und lokale Dateien öffnen! Nutzen Sie Belmetra Professional für mehr Funktionen!");
            SetTerm("TryProfessionalSuccess", "Ab heute können Sie Belmetra Professional für 14 Tage kostenlos und in vollem Umfang nutzen!");
            SetTerm("SwitchFreeSuccess", "Sie verwenden nun wieder Belmetra Free! Diese Version darf nicht gewerblich genutzt werden!");
            SetTerm("WizzardIndexerTryProf", "Jetzt kostenlos Belmetra Professional für 14 Tage testen!");
            SetTerm("WizzardIndexerFreeFreeRestriction", "Mit Belmetra Free können Sie Ihr persönliches Outlook-Archiv (PST) und Ihre persönlichen Dateien durchsuchen! Weitere E-Mail-Archive, Exchange-Server sowie Netzwerklaufwerke können Sie mit Belmetra Professional indizieren!");
            // {0} takes the edition the user may keep using. Since it sits between "Sie können"
            // and "weiterhin nutzen", the inserted text must fit that position in the sentence.
            SetTerm("TrialLabel", "Danke, dass Sie Belmetra Professional getestet haben! Ihre Testphase ist abgelaufen! Sie können {0} weiterhin nutzen oder eine Lizenz von Belmetra Professional erwerben! Mit Belmetra Professional steht Ihnen weiterhin der volle Funktionsumfang zur Verfügung!");
            SetTerm("TrialButtonUseFree", "Free Version nutzen...");
            SetTerm("TrialButtonUseUnregistered", "Unregistriert nutzen...");
            SetTerm("tbcaptionRegisterRunAsFree", "Belmetra Professional erwerben");
            SetTerm("SearchMenuTryBelmetraProfessional", "Belmetra Professional kostenlos testen!");
            SetTerm("SearchMenuSwitchToBelmetraFree", "Zurück zu Belmetra Free!");
            SetTerm("SearchMenuItemOptions", "Optionen");
            SetTerm("SearchMenuItemIndexer", "Indexer");
            // Upgrade prompts: this link text asks about an existing licence of an earlier major
            // version, and RegisterButtonUpgrade is the matching button wording in the
            // registration dialog.
            SetTerm("TrialLinkUpgrade", "Besitzen Sie bereits eine Lizenz von Belmetra 2? Dann nutzen Sie die Vorteile unseres Upgrade-Centers!");
            SetTerm("RegisterButtonUpgrade", "Ich besitzen eine Lizenz einer früheren Version und möchte umsteigen (Upgrade)!");
            // Captions for the image-preview submenu: the parent item followed by its three modes,
            // Off, Zoom and Centred.
            SetTerm("SearchMenuItemimagePreview", "Bildvorschau");
            SetTerm("SearchMenuItemimagePreviewOff", "Aus");
            SetTerm("SearchMenuItemimagePreviewZoom", "Zoom");
            SetTerm("SearchMenuItemimagePreviewCenter", "Zentiert");
            SetTerm("Remove", "Entfernen");
            SetTerm("RemoveAll", "Alle entfernen");
            // Favorites dialog texts. The column headings Name, Kürzel and Ausdruck line up with
            // the add-dialog field labels FavoritesAddName, FavoritesAddShortKey and
            // FavoritesAddQuery further down.
            SetTerm("FavoritesLabelFavorites", "Favoriten:");
            SetTerm("FavoritesColName", "Name");
            SetTerm("FavoritesColShortKey", "Kürzel");
            SetTerm("FavoritesColQuery", "Ausdruck");
            SetTerm("FavoritesUp", "Nach oben");
            SetTerm("FavoritesDown", "Nach unten");
            SetTerm("FavoritesTitel", "Favoriten organisieren");
            SetTerm("FavoritesEdit", "Ändern...");
            SetTerm("FavoritesAddTitel", "Favoriten hinzufügen");
            SetTerm("FavoritesAddName", "Name:");
            SetTerm("FavoritesAddShortKey", "Kürzel:");
            SetTerm("FavoritesAddQuery", "Anfrage:");
            // Search toolbar entries for history and favorites. The two items that open dialogs
            // carry an ellipsis.
            SetTerm("SearchToolbarHistory", "Verlauf");
            SetTerm("SearchToolbarFavorites", "Favoriten");
            SetTerm("SearchToolbaraddToFavorites", "Zu Favoriten hinzufügen...");
            SetTerm("SearchToolbarmanageFavorites", "Favoriten verwalten...");
            // View-menu captions. SearchMenubottom, SearchMenuoff, SearchMenurightBorder and
            // SearchMenupopup are the preview-placement choices beneath SearchMenuPreview, and
            // their lowercase second words belong to the keys.
            SetTerm("SearchMenuView", "Ansicht");
            SetTerm("SearchMenuPreview", "Vorschau");
            SetTerm("SearchMenuPreviewOnMotion", "Vorschau bei Mausbewegung");
            SetTerm("SearchMenubottom", "Unten");
            SetTerm("SearchMenuoff", "Aus");
            SetTerm("SearchMenurightBorder", "Rechts");
            SetTerm("SearchMenupopup", "Als Popup");
            SetTerm("SearchMenuextendedSearchFields", "Erweiterte Suchfelder anzeigen");
            SetTerm("SearchMenucustomizeColumns", "Anzeigefelder anpassen...");
            SetTerm("SearchMenucustomizeSearchFields", "Erweiterte Suchfelder anpassen...");
            // Address-book options. The check-box text ties address extraction to indexing, so it
            // describes an effect the user sees only after the next index run.
            SetTerm("OptionsAddressbookShow", "Anzeigen");
            SetTerm("OptionsAddressbookClear", "Löschen");
            SetTerm("OptionsAddressBookExport", "Exportieren...");
            SetTerm("OptionscheckBoxUseAdressbook", "Email Adressen bei Indizierung extrahieren und Adressbuch erstellen");
            SetTerm("OptionscheckBoxIndexOLBooks", "Indiziere alle Outlook-Adressbücher");
            SetTerm("OptionsTabAddressbook", "Adressbuch");
            SetTerm("ETBCustomize", "Anpassen...");
            // ETBToolTip…Customize is the tooltip that belongs with the ETBCustomize caption just
            // above it; the same pairing by suffix holds for the ETBToolTipextendedtoolStrip…
            // entries further down.
            SetTerm("ETBToolTipextendedtoolStripCustomize", "Erweiterte Suchmaske anpassen...");
            SetTerm("OptionscheckBoxShowPreview", "Vorschau anzeigen");
            // The text refers the user to the log file, so the failing move is expected to be
            // recorded there rather than detailed in the message.
            SetTerm("SearchNoMove", "Elemente konnten nicht verschoben werden. Bitte sehen Sie dazu die Protokolldatei!");
            SetTerm("WizzardVersionDiscover", "Aktualität wird überprüft...");
            // Wizard navigation captions. The arrows in "< Zurück" and "Weiter >" are part of the
            // values and show on the buttons.
            SetTerm("WIZCancel", "Abbruch");
            SetTerm("WIZBack", "< Zurück");
            SetTerm("WIZNext", "Weiter >");
            SetTerm("WIZFinish", "Fertigstellen");
            // Subtitle of the wizard registration page. It names the vendor's website as a place
            // to buy, as plain text without a format slot.
            SetTerm("WizzardRegisterSubtitle", "Registrieren Sie sich mit Ihrem Lizenschlüssel oder nutzen Sie die Gelegenheit zum Erwerb direkt von searchtool.example!");
            SetTerm("WizzardRegisterTitle", "Ihre Registrierungsdaten");
            // Messages for the version-check wizard page. They cover no connection, an outdated
            // install with the newest version in {0}, an up-to-date install, and a warning before
            // continuing without updating.
            SetTerm("WizzardVersionNoConnection", "Es konnte keine Verbindung zum Belmetra-Server hergestellt werden! Bitte prüfen Sie Ihre Internet-Verbindung und starten Sie erneut!");
            // {0} is the newest available version. The text tells the user that pressing
            // AKTUALISIEREN closes the dialog and starts the update, so that button has to behave
            // that way for the message to be accurate.
            SetTerm("WizzardVersionOutOfDate", "Die gerade installierte Version ist nicht mehr aktuell! Die aktuellste Version ist: {0}. Bitte drücken Sie auf AKTUALISIEREN. Dieser Vorgang schließt den Dialog und öffnet den Aktualisierungsvorgang! (Empfohlen)");
            SetTerm("WizzardVersionUpdateNow", "Jetzt aktualisieren (Empfohlen)!");
            SetTerm("WizzardVersionLatestVersionInstalled", "Sie haben die aktuellste Belmetra-Version installiert! Es sind keine Updates notwendig!");
            // The \r\n\r\n separates the warning from the closing question, which asks whether to
            // continue anyway. Answering yes means skipping the recommended update.
            SetTerm("WizzardVersionNeedsUpdate", "Achtung: Die gerade installierte Version ist nicht mehr aktuell! Nur die neueste Verion bietet Ihnen den maximalen Nutzen und maximale Leistung!\r\n\r\nWollen Sie trotzdem fortfahren (nicht empfohlen)?");
            SetTerm("WizzardVersionLabelText", "Belmetra überprüft automatisch die aktuelle Programmversion auf searchtool.example!");
            SetTerm("WizzardVersionButtonStart", "Starten");
            SetTerm("WizzardVersionSubtitle", "Überprüfen Sie Ihr Belmetra auf die neuest Version!");
            SetTerm("WizzardVersionTitle", "Belmetra aktualisieren!");
            // Subject and body for the recommend-to-a-friend mail. In the body, {0} is the
            // recipient's name, placed directly after "Hallo".
            SetTerm("CONST_TellAFriendSubject", "Meine Empfehlung: Belmetra für Outlook!");
            SetTerm("CONST_TellAFriendBody", "Hallo {0}! \r\nIch war gerade auf der Suche nach einer wichtigen E-Mail und habe sie auf Anhieb gefunden!\r\nDas verdanke ich der neuen integrierten Outlook-Suche BELMETRA!\r\nVielleicht ist dies ja auch etwas für Dich!\r\n\r\nDu kannst hier kostenlos testen: http://www.searchtool.example\r\n\r\n\r\n\r\nViele Grüße\r\n");
            // {0} receives the report data between two rows of asterisks. The <<…>> markers are
            // plain text for the user to overwrite. Angle brackets have no meaning to
            // String.Format, so only the {0} slot is filled.
            SetTerm("CONST_ErrorReportBody", "Belmetra für Outlook - Produkt Report**********************************************\r\n<<Ihre Kommentare>>\r\n\r\n<<Ihr Name>>\r\n\r\n\r\n**********************************************\r\n{0}**********************************************\r\n\r\nBitte beachten Sie:\r\nDiese E-Mail und/oder Anhänge können persönliche oder vertrauliche Nachrichten enthalten!\r\nStellen Sie bitte sicher, dass Sie keine vertraulichen Daten ungewollt versenden!\r\nVielen Dank! Ihr Belmetra Team\r\n");
            SetTerm("OptionscheckBoxEnableShortcutWithinDialog", "Im Suchdialog Ctrl-F für erneute Suche verwenden");
            // Option caption: if a search returns nothing, it is repeated with a * wildcard. The
            // asterisk is plain text here.
            SetTerm("OptionscheckBoxUseWildcard", "Erneut mit *-Wildcard suchen, wenn kein Ergebnis");
            SetTerm("SearchLVColumnExtension", "Dateiendung");
            // The key keeps its spelling DiabledByPolicy. The value is a general message for an
            // action that is switched off by group policy.
            SetTerm("DiabledByPolicy", "Aktion durch Gruppenrichtlinie ausgeschaltet!");
            SetTerm("OptionscheckBoxOnlyIndexawaketime", "Starte Index nur in der Zeit von:");
            SetTerm("tbcaptionUserGuide", "Belmetra Benutzerhandbuch");
            SetTerm("tbtooltipUserGuide", "Zeigt das Belmetra-Benutzerhandbuch");
            SetTerm("SearchLVColumnFirstname", "Vorname");
            SetTerm("SearchLVColumnPhone", "Telefon");
            // The dots in Dialog.Seach.ActionNotPossible are ordinary characters of one key
            // string, not a path. The key must be looked up with exactly these dots and this
            // spelling.
            SetTerm("Dialog.Seach.ActionNotPossible", "Diese Aktion kann nicht mit dem ausgewählten Element durchgeführt werden!");
            // Tooltips for the extended search fields. Each ETBToolTipextendedtoolStrip… key has a
            // short caption counterpart among the ETB… keys further down: Date/ETBDate,
            // Mailfolder/ETBFolder, Archive/ETBStore and so on.
            SetTerm("ETBToolTipextendedtoolStripDate", "Klicken Sie auf den Button DATUM und geben Sie einen gewünschten Zeitraum für Ihre Suche an");
            SetTerm("ETBToolTipextendedtoolStripMailfolder", "Geben Sie den Ordnernamen an, in dem Sie suchen möchten");
            SetTerm("ETBToolTipextendedtoolStripArchive", "Geben Sie den Namen des Outlookarchivs an, in dem Sie suchen möchten");
            SetTerm("ETBToolTipextendedtoolStripAttachment", "Geben Sie den Dateityp an (z.B.: doc) in dem Sie suchen möchten");
            SetTerm("ETBToolTipextendedtoolStripFilename", "Geben Sie ein Suchwort ein, welches im Dateinamen vorkommt");
            SetTerm("ETBToolTipextendedtoolStripName", "Geben Sie einen Vor- oder Zunamen ein, um in Ihren Outlookkontakten zu suchen");
            SetTerm("ETBToolTipextendedtoolStripSubject", "Geben Sie ein Suchwort ein, welches im Betreff einer Mail vorkommt");
            SetTerm("ETBToolTipextendedtoolStripFrom", "Geben Sie den Alias oder die Emailadresse des Absenders ein");
            SetTerm("ETBToolTipextendedtoolStripTo", "Geben Sie den Alias oder die Emailadresse des Empfängers ein");
            SetTerm("ETBToolTipextendedtoolStripCategory", "Geben Sie den Namen der Outlook-Kategorie an, in der Sie suchen möchten");
            // Labels for the start and end fields of the date-restriction dialog. Each ends with a
            // colon before its picker.
            SetTerm("DialogDateLabelStart", "Beginn:");
            SetTerm("DialogDateLabelEnd", "Ende:");
            SetTerm("OptionsCheckboxShortcut", "Suchdialog mit Shortcut öffnen");
            SetTerm("OptionscheckBoxShortcutCorrespondence", "Korrespondenz mit Shortcut öffnen (Ctrl-X)");
            // The shortcut shown in parentheses (Ctrl-K here, Ctrl-X above) is written into the
            // text. Changing a key binding does not update these labels.
            SetTerm("OptionsCheckBoxShortcutShowFolder", "Ausgewählen Outlook-Ordner mit Shortcut öffnen (Ctrl-K)");
            SetTerm("SearchDialogSearchFields", "Suchfelder auswählen...");
            SetTerm("CaptionDialogExtendedToolbarColumns", "Erweiterte Suchfelder");
            SetTerm("SearchDialogClear", "Löschen");
            SetTerm("SearchDialogTooltipDetailsOn", "Erweiterte Suchfelder anzeigen");
            SetTerm("SearchDialogTooltipDetailsOff", "Erweiterte Suchfelder ausblenden");
            // Short captions for the extended search fields, each matching one of the
            // ETBToolTipextendedtoolStrip… tooltips above.
            SetTerm("ETBDate", "Datum");
            SetTerm("ETBFolder", "Ordner");
            SetTerm("ETBStore", "Archiv");
            SetTerm("ETBAttachment", "Anhang");
            SetTerm("ETBCategory", "Kategorie");
            SetTerm("ETBTo", "An");
            SetTerm("ETBFrom", "Von");
            SetTerm("ETBSubject", "Betreff");
            SetTerm("ETBName", "Name");
            SetTerm("ETBFilename", "Dateiname");
            SetTerm("DialogDateCancel", "Abbrechen");
            SetTerm("DialogDateOK", "OK");
            SetTerm("DialogDateStart", "Starten");
            SetTerm("DialogDateText", "Datum beschränken");
            // {0} is the number of days the search is limited to. For example, String.Format(text,
            // 30) gives "Suche wird eingeschränkt auf 30 Tage."
            SetTerm("DialogDatePeriodDays", "Suche wird eingeschränkt auf {0} Tage.");
            SetTerm("SearchToolbarextractAddressesToolStripMenuItemText", "E-Mail Adressen extrahieren");
            SetTerm("SearchToolbarextractAddressesToolStripMenuItemTooltip", "Extrahiert alle E-Mail-Adressen aus den selektierten Elementen");
            // Explains shared (external) index sources. The single quotes around 'shared index'
            // need no escaping inside a C# double-quoted literal, and the value has no slot.
            SetTerm("OptionsbuttonUseSharedIndex", "Externe Indexquellen nutzen.\r\n\r\nExterne Indexquellen (oder engl. 'shared index') können Sie zusätzlich zu Ihrem regulären lokalen Index verwenden. Bitte lesen die Hilfe um weitere Informationen über die Nutzung und die Erzeugung von externen Indexquellen zu erhalten.");
            SetTerm("tbcaptionOnlineSupport", "Online Support");
            SetTerm("tbtooltipOnlineSupport", "Besuchen Sie die Webseite für den Belmetra Online Support!");
            SetTerm("SearchToolbarOpenPST", "PST Datei öffnen");
            // {0} takes the PST path that failed to open, so the user sees which archive was
            // affected.
            SetTerm("SearchOpenPSTFailed", "Belmetra konnte das folgende PST Archiv nicht öffnen: {0}");
            SetTerm("SearchLVColumnPSTPath", "PST Pfad");
            SetTerm("SearchLVColumnPSTPathUNC", "PST Pfad UNC");
            SetTerm("SearchLVColumnLocalPathUNC", "Dateipfad UNC");
            SetTerm("DialogOptionsBrowserStartMessage", "Bitte drücken Sie den Start-Button..");
            SetTerm("OptionsBrowseDialogTitle", "Outlook Archive auswählen");
            // Instruction text for the archive-browse dialog. It tells the user that grey entries
            // are already indexed and that ticked ones are added; the dialog's display has to
            // follow the same convention for the text to be true.
            SetTerm("OptionsBrowseDialogLabel", "Hier können Sie Outlook-Archive zum Index hinzufügen. Dazu drücken Sie bitte den Start-Button. Markieren Sie Archive, die Sie hinzufügen wollen mit einem Haken. Grau eingefärbte Archive sind bereits im Index enthalten.");
            SetTerm("OptionsBrowseDialogButtonAccect", "Archive hinzufügen");
            SetTerm("OptionsBrowseDialogButtonCancel", "Abbrechen");
            SetTerm("OptionsBrowseDialogButtonSelectAll", "Alle auswählen");
            SetTerm("OptionsBrowseDialogButtonUnselectAll", "Alle zurücksetzen");
            SetTerm("OptionsBrowseDialogButtonStart", "Starten");
            SetTerm("OptionsbuttonBrowseOutlook", "Mehrere Archive hinzufügen...");
            SetTerm("OptionsIndexerButtonStart", "Start");
            SetTerm("OptionsIndexerButtonCancel", "Abbrechen");
            SetTerm("WizzardDiscoveryDone", "Fertig.");
            SetTerm("WizzardDiscover", "Ihr Outlook Profil wird durchsucht...");
            // The General tab's caption is AddOn, not a translation of General; the key and the
            // visible caption differ on purpose as written.
            SetTerm("OptionsTabPageGeneral", "AddOn");
            SetTerm("OptionsOptimizationDone", "Optimierung abgeschlossen!");
            SetTerm("OptionsOptimizationFailed", "Optimierung fehlgeschlagen. Bitte Protokoll ansehen!");
            SetTerm("OptionsbuttonOptimize", "Index optimieren");
            SetTerm("OptionscheckBoxOptimize", "Index nach Indizierung optimieren");
            SetTerm("DialogIndexSelectionUpdate", "Aktualisieren");
            SetTerm("DialogIndexSelectionSearchAgain", "Suche wiederholen");
            SetTerm("SearchAssistentStatus", "Mehr Ergebnisse? Hier klicken.");
            // Two wordings for the external-index count. NoBlocked takes one number. Full takes
            // two slots joined by a slash, so String.Format(text, 2, 3) reads "2/3 externe
            // Indexquelle(n)".
            SetTerm("SearchSharedIndexOverviewNoBlocked", "{0} externe Indexquelle(n)");
            SetTerm("SearchSharedIndexOverviewFull", "{0}/{1} externe Indexquelle(n)");
            SetTerm("DialogIndexConnectionFailedState", "Verbindung zu einem externen Index fehlgeschlagen!");
            // The label states that the timeout is given in seconds, so the value entered beside
            // it is read as seconds by the user.
            SetTerm("OptionslabelSITimeOut", "Max. Wartezeit für die Verbindung zu einem Index (in Sek.):");
            SetTerm("ErrorIndexConnectionBroken", "Index existiert nicht oder ist beschädigt!");
            SetTerm("ErrorIndexConnectionTimeout", "Zeitüberschreitung der Verbindung zum einem Index!");
            SetTerm("OptionsTabpageSharedIndex", "Externe Indexquellen");
            SetTerm("DialogSearchConnecting", "Verbindung zu externen Indexquellen wird hergestellt...");
            // {0} carries the connection error details. The closing question asks whether to
            // exclude this source and continue, so a yes answer is the path that drops the index
            // from the search.
            SetTerm("DialogIndexConnectionFailedText", "Die Verbindung zu einem externen Index konnte nicht hergestellt werden. Details:\r\n\r\n{0}\r\n\r\nWollen Sie diese Indexquelle von der Suche ausschließen und mit der Suche fortfahren?");
            SetTerm("DialogIndexConnectionFailedCaption", "Problem mit einem externen Index");
            SetTerm("SearchToolbarIndexSelectText", "Externe Indexquellen");
            SetTerm("SearchToolbarIndexSelectTooltip", "Zusätzliche externe Indexquellen - Hier können Sie externe Indizies aus der Suche ein- bzw. ausschließen!");
            SetTerm("DialogIndexSelectionDesc", "Hier sehen Sie, welche zusätzlichen externen Indexquellen in der Suche berücksichtigt werden. Um einen Index auszuschließen entfernen Sie bitte die Markierung und starten Sie die Suche erneut.");
            SetTerm("DialogIndexSelectionCaption", "Übersicht über externe Indexquellen");
            SetTerm("OptionsButtonSIUpdate", "Aktualisieren");
            SetTerm("OptionsButtonSIAdd", "Index hinzufügen...");
            SetTerm("SearchLVColumnIndexSource", "Indexquelle");
            SetTerm("OptionsGroupboxIndexContent", "Inhalt des lokalen Index");
            SetTerm("OptionsGroupboxSI", "Einstellungen für externe Indexquellen");
            // In C#, each \\ in a regular string literal is one backslash. The user therefore sees
            // C:\meinindex\Reading as the example path.
            SetTerm("OptionsSIPath", "Verzeichnispfade (z.B. C:\\meinindex\\Reading):");
            SetTerm("OptionsButtonSIRemove", "Entfernen");
            SetTerm("ApplicationMessageSharedIndexNoPath", "Kein externer Index verwendet!");
            SetTerm("ApplicationMessageSharedIndexNotExists", "Der Index ist leer oder ist beschädigt! Bitte überprüfen Sie den Verzeichnispfad oder konsultieren Ihren Administrator.");
            // {0} is the element count of the shared index, for example "Index enthält 1500
            // Elemente."
            SetTerm("ApplicationMessageSharedIndexContains", "Index enthält {0} Elemente.");
            SetTerm("OptionsSIPathChangeText", "Auswählen...");
            SetTerm("OptionsCheckBoxCategories", "Outlook Kategorien indizieren und durchsuchbar machen");
            SetTerm("SearchLVColumnCategories", "Kategorien");
            SetTerm("OptionscheckBoxOOMOnly", "Ausschließlich OOM Methoden verwenden");
            SetTerm("IndexingSkipped", "Ordner wurde ausgelassen (siehe Gruppenrichtlinie)");
            SetTerm("SearchLVColumnConversationIndex", "Konversation-Index");
            SetTerm("SearchLVColumnEntryID", "Entry ID");
            SetTerm("SearchLVColumnSentitivity", "Sensibilität");
            // Rebuild prompt texts. DialogRebuild.Text is the title and DialogRebuild.Label the
            // question; the dots are part of the keys.
            SetTerm("DialogRebuild.Text", "Index neu aufbauen?");
            SetTerm("DialogRebuild.Label", "Belmetra möchte jetzt Ihren Index löschen und neu erstellen! Dadurch wird gewährleistet, dass Ihr Index im Laufe der Zeit immer aktuell bleibt! Wollen Sie Ihren Belmetra Index jetzt neu aufbauen (empfohlen)?");
            SetTerm("IndexerOverviewTimeSinceLastRebuild", "Zeit seit dem letzten Neuaufbau des Index: ");
            // The dotted key Options.CheckBox.AskBeforeRebuild is one literal string. It is looked
            // up as-is, just like the undotted keys around it.
            SetTerm("Options.CheckBox.AskBeforeRebuild", "Bei Neuaufbau Bestätigung fordern");
            // The label ends with "alle:" so that an interval field can follow it, like the other
            // "alle:" labels for quick-index intervals.
            SetTerm("OptionscheckBoxRebuild", "Index löschen und neu aufbauen, alle:");
            SetTerm("SearchLVColumnIndexDate", "Indiziert");
            SetTerm("SearchLVColumnLID", "Belmetra ID");
            SetTerm("SearchLVColumnModificationDate", "Geändert");
            SetTerm("SearchLVColumnCreationDate", "Erstellt");
            SetTerm("CaptionDialogColumns", "Feldauswahl");
            SetTerm("SearchToolbarColumns", "Anzeigefelder bearbeiten...");
            // Field labels for the preview pane. The dotted keys follow the same pattern as the
            // DialogRebuild entries, and From and To repeat the captions used by the result-list
            // columns.
            SetTerm("Preview.Name", "Name");
            SetTerm("Preview.Path", "Pfad");
            SetTerm("Preview.From", "Von");
            SetTerm("Preview.To", "An");
            SetTerm("RunningCurrentVersion", "Die aktuelle Version ist bereits installiert. Es ist kein Update notwendig!");
            SetTerm("RunningInternalVersion", "Internal version is installed. No update required!");
            // {0} is the new version number. The message then explains that old settings were
            // overwritten and asks the user to check the options. Its paragraphs are separated by
            // \r\n pairs.
            SetTerm("DialogNewVersionInstalledLabel", "Belmetra wurde erfolgreich aktualisiert! Sie verwenden nun die Version {0}.\r\n\r\nBelmetra hat existierende Einstellungen gefunden, die nicht mehr aktuell sind! Belmetra muss diese Einstellungen neu überschreiben, um die neue Version für Sie vollständig nutzbar zu machen! Bitte prüfen Sie Ihre Einstellungen im Belmetra-Optionsdialog!\r\nDie gute Nachricht zum Schluss: Die neue Version enthält einige neue sehr hilfreiche Eigenschaften die Ihnen dabei helfen werden, noch effektiver zu sein!\r\n\r\n\r\nBitte nutzen Sie das Belmetra zur automatischen Aktualisierung, um Ihre Belmetra-Installation auf dem neusten Stand zu halten!\r\n\r\n\r\nDas Belmetra Team");
            SetTerm("OptionsButtonResetSearchDialog", "Dialog zurücksetzen");
            // The two archive warnings order their slots differently. MsgOnCriticalError puts the
            // message in {0} and the archive in {1}, while MsgOnMsgStoreError puts the archive in
            // {0} and the reason in {1}. A caller must pass arguments in the order its own text
            // expects.
            SetTerm("MsgOnCriticalError", "Allgemeine Warnung (Kritisch)! Ein Outlook Archiv hat einen Fehler verursacht! Dies kann sich negativ auf die Schnellindizierung auswirken!\r\nMeldung: {0}\r\nArchiv: {1}");
            SetTerm("MsgOnMsgStoreError", "Allgemeine Warnung (Archiv-Fehler)! Ein Outlook Archiv hat einen Fehler verursacht! Dies kann sich negativ auf die Schnellindizierung auswirken!\r\nArchiv: {0}\r\nGrund: {1}");
            // This value has one slot, {0}, for the client error message. No space follows the
            // first exclamation mark, so the two sentences run together as written.
            SetTerm("MsgOnClientError", "Allgemeine Warnung (Client-Fehler)!Dieser Fehler kann sich negativ auf die Schnellindizierung auswirken!\r\nMessage: {0}");
            SetTerm("OptionsCheckBoxShowGeneralWarnings", "Allgemeine Warnungen anzeigen");
            // The leading space separates this text from a count placed in front of it, for
            // example "12" + text giving "12 Elemente entfernt".
            SetTerm("IndexerJobFilesRemoved", " Elemente entfernt");
            SetTerm("ApplySettings", "Die Optionseinstellungen haben sich geändert! Wollen Sie diese übernehmen?");
            SetTerm("SearchLVColumnPath", "Pfad");
            SetTerm("SearchToolbarOpenUnderlyingLocalFolder", "Übergeordneten Dateiordner öffnen");
            SetTerm("SearchToolbarHelpText", "Online-Hilfe für die Such-Syntax");
            SetTerm("SearchToolbarHelpTooltip", "Online-Hilfe für die Such-Syntax");
            SetTerm("SearchToolbarReplyText", "Antworten");
            SetTerm("SearchToolbarReplyToAllText", "Allen antworten");
            SetTerm("SearchToolbarForwardMailText", "Weiterleiten");
            SetTerm("TrialButtonBuy", "Jetzt kaufen");
            // The dialog text says that proxy password data is not stored. This is a statement to
            // the user, written as a fixed literal.
            SetTerm("DialogProxySettingsText", "Sie können hier Ihre persönlichen Proxy-Einstellungen für den Update-Vorgang einstellen. Aus Sicherheitsgründen werden die Passwort-Daten nicht gespeichert.\r\n\r\nWeitere Hinweise finden Sie in der Hilfe oder auf unserer Webseite.");
            SetTerm("OptionsButtonCustomProxySettings", "Einstellungen...");
            SetTerm("OptionscheckBoxAskForCustomProxySettings", "Eigene Proxy Einstellungen abfragen, wenn Update gestartet wird");
            SetTerm("UpdatesDisabled", "Updates werden über Organisationsrichtlinien zentral verwaltet!");
            SetTerm("IndexerDeleteExistingIndex", "Möchten Sie den bestehenden Index löschen?");
            SetTerm("AlreadyRegistered", "Belmetra ist bereits registriert! Vielen Dank!");
            // This warning says that starting the wizard overwrites the current archive and folder
            // selection, so a yes answer leads to that overwrite.
            SetTerm("WizardPressStartWhenRootExisting", "Es sind bereits Archive und Ordner zur Indizierung eingestellt. Diese Aktion überschreibt die aktuellen Einstellungen. Möchten Sie trotzdem fortfahren?");
            // The text says that removing an archive leaves its items in the index unless the user
            // resets it first. The Reset texts below offer that step.
            SetTerm("OptionsRemoveFolder", "Sie sind dabei, ein Archiv aus Belmetra zu entfernen! Die Elemente des Archivs bleiben dabei im Belmetra-Index erhalten! Sie können diese Elemente durch vorheriges 'Zurücksetzen' dauerhaft aus dem Index entfernen! Möchten Sie fortfahren?");
            SetTerm("OptionsSelectFolderFirst", "Bitte wählen Sie zuerst einen Ordner oder ein Archiv aus!");
            SetTerm("OptionsButtonResetStoreTooltip", "Entfernt einen einzelnen Order oder ein Archiv aus dem Index (alle übrigen Elemente verbleiben im Index)! Nähere Informationen entnehmen Sie bitte der Hilfe.");
            SetTerm("OptionsButtonResetAllStoresTooltip", "Löscht den gesamten Index für einen vollständigen Neuaufbau!");
            // {0} is the number of items removed from the index by a reset, for example "5
            // Elemente wurden aus dem Index entfernt!"
            SetTerm("OptionResetRemovedItems", "{0} Elemente wurden aus dem Index entfernt!");
            SetTerm("OptionResetStore", "Sie sind dabei, den Inhalt eines Archives/Ordners und seiner Unterordner aus dem Index zu löschen! Möchten Sie fortfahren?");
            SetTerm("OptionsButtonResetStore", "Unterindex löschen");
            SetTerm("OptionsButtonResetAllStores", "Index löschen");
            // This message asks the user to back up the old index before pressing OK, so the OK
            // action is the point after which the old index is no longer kept.
            SetTerm("StartupIndexOutofDate", "Der Belmetra Index ist für die aktuelle Version leider nicht mehr gültig!\r\nFalls Sie Ihren bestehenden Index sichern wollen, tun Sie dies bitte bevor Sie den OK Knopf drücken!");
            SetTerm("SearchLVColumnDueDate", "Fällig am");
            SetTerm("SearchLVColumnSend", "Gesendet");
            SetTerm("SearchLVColumnReceived", "Erhalten am");
            SetTerm("SearchLVColumnSize", "Größe");
            SetTerm("SearchLVColumnStarttime", "Beginn");
            SetTerm("SearchLVColumnName", "Name");
            SetTerm("SearchLVColumnCompany", "Firma");
            SetTerm("SearchLVColumnBirthday", "Geburtstag");
            SetTerm("SearchLVColumnFilename", "Datei");
            SetTerm("OptionsGroupLanguage", "Sprache");
            // The label tells the user that a language change needs an Outlook restart. This
            // provider is selected by its language code, so a changed choice takes effect only
            // when the providers are loaded again.
            SetTerm("OptionslableLanguage", "Sprache (Outlook Neustart erforderlich):");
            SetTerm("OptionsPreventOverflow", "Automatisches Clean-Up um Hauptspeicherauslastung zu minimieren");
            SetTerm("QuitWizard", "Sind Sie sicher, dass Sie den Wizard-Dialog beenden möchten?");
            // The single {0} follows "Vor" (ago). For example, String.Format(text, "3 Tagen")
            // gives "Vor 3 Tagen", so the inserted duration must already have the right German
            // case.
            SetTerm("OptionsMarkerDesc", "Vor {0}");
            SetTerm("OptionsClearIndex", "Index löschen");
            SetTerm("IndexerButtonNewIndexTooltip", "Erneuert ausgewählte Archive im bestehenden Index! Zur Auswahl: Siehe Optionen.");
            SetTerm("IndexerButtonStartTooltip", "Startet die Indizierung neue hinzugekommener Elemente!");
            SetTerm("IndexerButtonStopTooltip", "Stoppt die Indizierung!");
            // The one-hour limit in this tooltip and in IndexerPaused is fixed literal text. It
            // does not follow any pause setting.
            SetTerm("IndexerButtonPauseTooltip", "Unterbricht die Indizierung! Nach maximal einer Stunde wird der Vorgang automatisch vorgesetzt!");
            SetTerm("IndexerButtonHideTooltip", "Blendet diesen Dialog aus (Indizierung geht ggf. weiter)!");
            SetTerm("IndexerButtonDetailsTooltip", "Zeigt Index-Details oder blendet diese aus!");
            SetTerm("AreYouSure", "Sind Sie sicher, dass Sie diese Aktion ausführen wollen?");
            // Three slots: last index time, indexed count and skipped count, each on its own line
            // through \r\n. All three arguments are needed.
            SetTerm("LongDesc", "Letzter Index: {0}\r\nIndizierte Elemente: {1}\r\nÜbersprungene Elemente: {2}");
            SetTerm("NotIndexed", "Nicht indiziert");
            SetTerm("IndexerRunning", "Indizierung läuft! Bitte stoppen Sie zuerst den Vorgang und versuchen Sie es dann erneut!");
            // Descriptions for the quick searches. The two that end in a space (Korrespondenz mit,
            // Mehr von) expect a name or subject to be appended directly.
            SetTerm("SearchInfoDescToday", "Heute");
            SetTerm("SearchInfoDescMonth", "Dieser Monat");
            SetTerm("SearchInfoDescWeek", "Diese Woche");
            SetTerm("SearchInfoDescConversation", "Korrespondenz mit ");
            SetTerm("SearchInfoDescFindmorelike", "Mehr von ");
            SetTerm("SearchInfoDescUnread", "Ungelesene E-Mails");
            SetTerm("LookeeProblemOpeningOutlookItem", "Belmetra hat ein Problem, ein Outlook-Element zu öffnen! Bitte überprüfen Sie, ob der Index aktuell ist!");
            SetTerm("SearchSelected", " ausgewählt");
            SetTerm("tbcaptionToday", "Heute");
            SetTerm("tbtooltipToday", "Zeigt alle neuen Elemente von heute!");
            SetTerm("tbcaptionWeek", "Woche");
            SetTerm("tbtooltipWeek", "Zeigt alle neuen Elemente dieser Woche!");
            SetTerm("tbcaptionUnread", "Ungelesen");
            SetTerm("tbtooltipUnread", "Zeigt alle ungelesenen E-Mails!");
            // The quoted option name 'Darstellung des Gelesen-Status' matches the value of
            // OptionsgroupBoxReadUnreadSupport exactly. Renaming that group box caption without
            // changing this sentence would send the user looking for a heading that no longer
            // exists.
            SetTerm("ActivateReadUnreadSupport", "Um dieses Feature zu nutzen aktivieren Sie bitte 'Darstellung des Gelesen-Status' im Optionsdialog und starten Sie dann einen Neu-Index!");
            SetTerm("SearchtoolStripMenuItemSetAsRead", "Als gelesen markieren");
            SetTerm("SearchtoolStripMenuItemSetAsReadToolTip", "Selektierte Mails gelesen markieren (in Outlook!)");
            SetTerm("SearchtoolStripMenuItemSetUnread", "Als ungelesen markieren");
            SetTerm("SearchtoolStripMenuItemSetUnreadToolTip", "Selektierte Mails ungelesen markieren (in Outlook!)");
            // The include-only-unread menu item and its tooltip share the value "Gelesene
            // E-Mails". Each can be changed on its own, because they are two keys.
            SetTerm("SearchtoolStripMenuItemIncludeOnlyUnread", "Gelesene E-Mails");
            SetTerm("SearchtoolStripMenuItemIncludeOnlyUnreadToolTip", "Gelesene E-Mails");
            SetTerm("OptionscheckBoxReadUnreadSupport", "Gelesen-Status von E-Mails im Suchdialog anzeigen");
            SetTerm("OptionsgroupBoxReadUnreadSupport", "Darstellung des Gelesen-Status");
            // The worktime-related check boxes end with "von:" or "Anzahl:" because a time range
            // or number field follows each of them on the options page.
            SetTerm("OptionscheckBoxNoRebuildDuringWorktime", "Nicht während der Arbeitsphase");
            SetTerm("OptionscheckBoxQuickIndexIntervall", "Indizierung starten, alle:");
            SetTerm("OptionscheckBoxNoQuickindexDuringWorktime", "Nicht indizieren in der Zeit von:");
            SetTerm("OptionscheckBoxQuickindexOnNewElements", "Neue Elemente indizieren, wenn Anzahl:");
            // Directory error prompts that end in "Wiederholen?", so each is shaped for a retry
            // question. ErrorCreate and ErrorDeleting use {0} for the path and {1} for the reason.
            // ErrorMoving needs three arguments: source, target and reason.
            SetTerm("ErrorCreate", "Das Verzeichnis {0} konnte nicht erzeugt werden:\r\n{1}\r\nWiederholen?");
            SetTerm("ErrorDeleting", "Das Verzeichnis {0} konnte nicht gelöscht werden:\r\n{1}\r\nWiederholen?");
            SetTerm("ErrorMoving", "Das Verzeichnis {0} konnte nicht nach {1} verschoben werden:\r\n{2}\r\nWiederholen?");
            // The registration result texts. The wrong-key message says the product was NOT
            // registered, so it must only be shown when registration fails.
            SetTerm("RegistrationCompleteWRONG", "Der Lizenzschlüssel ist nicht korrekt! Belmetra wurde NICHT registriert! Bitte besuchen Sie die Belmetra Webseite!");
            SetTerm("RegistrationCompleteOK", "Herzlichen Glückwunsch! Belmetra ist nun registriert! Viel Spass weiterhin mit Ihrem Produkt!");
            // Field labels of the registration dialog. The licence holder and key labels end in a
            // colon for the input fields next to them.
            SetTerm("RegisterLabelEmail", "Lizenzinhaber (auf Ihrer Rechnung):");
            SetTerm("RegisterLabelKey", "Lizenzschlüssel (Registration Key):");
            SetTerm("RegisterLabelNoKey", "Sie möchten eine Lizenz von Belmetra 2010 erwerben?");
            SetTerm("RegisterLabelInfo", "Bitte geben Sie Ihre Registrierungsinformationen in die vorgesehenen Felder ein und drücken Sie dann auf 'Registrieren'! Ihr Belmetra ist anschließend registriert!");
            SetTerm("RegisterButtonBuy", "Ich bin neuer Belmetra-Kunde!");
            SetTerm("RegisterButtonLost", "Ich habe meinen Lizenzschlüssel verloren!");
            SetTerm("RegisterButtonRegister", "Registrieren");
            SetTerm("RegisterButtonClose", "Schließen");
            SetTerm("RegisterTitle", "Belmetra registrieren");
            SetTerm("OptionsLabelPreviewCharacters", "Maximale Länge der Vorschau (in Zeichen)! Durch Reduktion sparen Sie Speicherplatz!");
            // {0} is the number of archives that will be indexed, for example "Belmetra indiziert
            // 3 Archive!"
            SetTerm("WizzardIndexStoreCount", "Belmetra indiziert {0} Archive!");
            SetTerm("WizzardIndexerButtonStart", "Starten");
            SetTerm("WizzardIndexerButtonCancel", "Abbruch");
            SetTerm("WizzardIndexerButtonAddStore", "Mehr Optionen...");
            SetTerm("WizzardIndexerButtonAccept", "Übernehmen");
            // The text names 'Starten' and 'Weiter' in quotes. 'Starten' equals
            // WizzardIndexerButtonStart, and 'Weiter' is the first word of the WIZNext caption
            // "Weiter >", so these buttons and this instruction have to be reworded together.
            SetTerm("WizzardIndexerChooseText", "Bitte drücken Sie 'Starten' um Ihre verfügbaren Outlook-Archive zu sichten. Sie können unter 'Optionen' auch Archive manuell hinzufügen. Bitte kreuzen Sie die gewünschten Archive an und drücken Sie auf 'Weiter'!");
            SetTerm("WizzardIndexerNoStoresSure", "Sie haben kein Archiv ausgewählt, in dem Belmetra für Sie suchen soll! Sind Sie sicher?");
            SetTerm("IndexerButtonHide", "Ausblenden");
            SetTerm("IndexerOverviewTimeSinceLastIndex", "Startzeit der letzten Indizierung: ");
            SetTerm("OverviewIndexerRunning", "Indizierung läuft! Statistik während dieser Zeit nicht verfügbar!");
            SetTerm("IndexerButtonRefresh", "Aktualisieren");
            SetTerm("IndexerTabPageOverview", "Übersicht");
            SetTerm("IndexerTabPageProgress", "Indizierung");
            // {0} is the element count and {1} the time since the index was last started. For
            // example, String.Format(text, 800, "2 Stunden") gives "...800 Elemente. Index zuletzt
            // gestartet vor 2 Stunden!"
            SetTerm("IndexerOverviewIdle", "Der Index enthält {0} Elemente. Index zuletzt gestartet vor {1}!");
            // Both slots are folder counts, current first and total second. String.Format(text, 4,
            // 10) gives "Öffne 4 von 10 Ordnern".
            SetTerm("IndexerOverviewRunningExploring", "Öffne {0} von {1} Ordnern");
            SetTerm("IndexerOverviewRunningIndexing", " Elemente neu indiziert...");
            SetTerm("IndexerOverviewFatalError", "Ein Fehler ist aufgetreten! Bitte sehen Sie in den Details nach!");
            SetTerm("IndexerOverviewCriticalError", " (Bitte Details ansehen!)");
            // The leading space lets a number be prefixed directly, so "7" + text reads "7 Tage".
            SetTerm("Days", " Tage");
            // Re-search menu texts. Include and Hiding are the two parent items, and the Same…
            // entries are the criteria used with either one.
            SetTerm("SearchToolbarResearchInclude", "Suche wiederholen, nur mit...");
            SetTerm("SearchToolbarResearchIncludeToolTipText", "Wiederholt die Suche, beschränkt auf Elemente ähnlich zum selektieren Element!");
            SetTerm("SearchToolbarResearchHiding", "Suche wiederholen, ohne...");
            SetTerm("SearchToolbarResearchHidingToolTipText", "Wiederholt die Suche, ausgeschlossen alle Elemente ähnlich zum selektieren Element!");
            SetTerm("SearchToolbarResearchSameDay", "Vom gleichen Tag");
            SetTerm("SearchToolbarResearchSameWeek", "Aus der gleichen Woche");
            SetTerm("SearchToolbarResearchSameMonth", "Aus der gleichen Monat");
            SetTerm("SearchToolbarResearchSameFolder", "Gleicher Ordner");
            SetTerm("SearchToolbarResearchSameSender", "Gleicher Sender");
            SetTerm("SearchToolbarResearchSameStore", "Gleiches Archiv");
            SetTerm("SearchToolbarResearchSameSubject", "Gleicher Betreff");
            // Indexer pause and resume texts. IndexerResumedAt ends in a space for the time that
            // follows it.
            SetTerm("IndexerResuming", "Fortfahren..");
            SetTerm("IndexerResumedAt", "Fortgesetzt um: ");
            SetTerm("IndexerPause", "Pause!");
            SetTerm("IndexerPaused", "Pause! Nach 1 Stunde wird der Vorgang automatisch fortgesetzt!");
            SetTerm("IndexDescriptionQuickindex", "Index läuft...");            
            SetTerm("IndexerToolStripButtonStartText", "Start");
            SetTerm("IndexerToolStripButtonStopText", "Stop");
            SetTerm("IndexerToolStripButtonPauseText", "Pause");
            SetTerm("IndexerToolStripButtonHideDetailsText", "Details");
            SetTerm("IndexerToolStripButtonResumeText", "Weiter");
            // {0} is the finish time and {1} the duration. IndexerRunningWithTime takes remaining
            // minutes in {0}, and the unit "min" is already part of the text.
            SetTerm("IndexerQuickindexFinished", "Indizierung war erfolgreich um {0}. Dauer: {1}");
            SetTerm("IndexerStartedQuickindex", "Indizierung gestartet um ");
            SetTerm("IndexerRunningWithTime", "Indizierung läuft. Verbleibende Zeit: {0} min");
            SetTerm("IndexerIndexedItemsShort", "{0} Elemente indiziert!");            
            SetTerm("OptionsShowMessageWhenOutlookClosing", "Beim Schließen von Outlook warnen, wenn Index läuft");
            // The warning says that closing Outlook during indexing cancels the run. The
            // QuitOutlook caption that follows is the button that confirms closing anyway.
            SetTerm("QuitOutlookText", "Sie sind dabei, Outlook zu schließen! Belmetra indiziert gerade Ihre Outlook-Daten!\r\n\r\nBeachten Sie bitte: Wenn Sie Outlook nun schließen, wird der Index-Vorgang abgebrochen! Sie sollten den Index-Vorgang beim nächsten Start wiederholen! Sie können alternativ diesen Dialog auch solange geöffnet halten, bis die Indizierung abgeschlossen ist!");
            SetTerm("QuitOutlook", "Outlook beenden");
            SetTerm("OptionsGroupBoxProxy", "Proxy Einstellungen");
            SetTerm("OptionsGroupSearchWindows", "Einstellungen Suchdialog");
            SetTerm("OptionsCheckBoxSearchWindows", "Neuen Suchdialog für jede Suchanfrage öffnen");
            SetTerm("OptionsCheckBoxProxy", "Default Proxy Einstellungen verwenden");
            SetTerm("SearchToolbarCopyToFolderText", "Element in Ordner kopieren...");
            SetTerm("SearchToolbarCopyToFolderTooltip", "Ausgewählte Elemente in einen Outlook-Ordner kopieren");
            // The copy, move and delete confirmations take the item count in {0}. Copy and move
            // also take the target folder in {1}. Each notes that the index changes only after a
            // new index run.
            SetTerm("SearchContextMessageCopy", "Wollen Sie wirklich {0} Outlook-Elemente in den Ordner {1} kopieren?\r\n\r\nBeachten Sie bitte: Die kopierte Elemente erscheinen nicht im Index, bis Sie einen Neuindex durchführen!");
            SetTerm("SearchContextMessageMove", "Wollen Sie wirklich {0} Outlook-Elemente in den Ordner {1} verschieben?\r\n\r\nBeachten Sie bitte: Die verschobenen Elemente bleiben weiterhin im Index, bis Sie einen Neuindex durchführen!");
            SetTerm("SearchContextMessageDelete", "Wollen Sie wirklich {0} Elemente in Outlook löschen?\r\n\r\nBeachten Sie bitte: Die gelöschten Elemente bleiben weiterhin im Index, bis Sie einen Neuindex durchführen!");
            SetTerm("SearchToolbarShowUnderlyingItemText", "Zugehöriges Outlook-Element öffnen");
            SetTerm("SearchToolbarShowUnderlyingItemTooltip", "Öffnet das zu dem ausgewählten Anhang zugehörtige Outlook-Element");
            SetTerm("NotifyIndexerStarted", "Belmetra startet Index!");
            SetTerm("IndexerIndexerRunning", "Indizierung läuft!");
            SetTerm("SearchTabJournal", "Journal");
            SetTerm("SearchToolbarMoveToFolderText", "In Ordner verschieben");
            SetTerm("SearchToolbarMoveToFolderTooltip", "In Ordner verschieben");
            SetTerm("SearchToolbarDeleteText", "Element löschen");
            SetTerm("SearchToolbarDeleteTooltip", "Element löschen");
            SetTerm("SearchToolbarCategorizeText", "Kategorie setzen");
            SetTerm("SearchToolbarCategorizeTooltip", "Kategorie setzen");
            // All three prefixes end in a space, so the contact or address appended after them
            // stays a separate word.
            SetTerm("SearchContextMenuCorrespondenceWith", "Konversation mit ");
            SetTerm("SearchContextMenuCorrespondenceTo", "E-Mails an ");
            SetTerm("SearchContextMenuCorrespondenceFrom", "E-Mails von ");
            SetTerm("SearchToolbarBetweenText", "Innerhalb von");
            SetTerm("SearchToolbarBetweenTooltip", "Zeigt alle Elemente innerhalb der Zeitspanne der selektierten Mails");
            SetTerm("UpdaterPressStart", "Bitte drücken Sie 'Start' um den Updatevorgang zu starten.");
            // A yes answer to this question means interrupting the installation, so the dialog's
            // handling of yes has to match the text.
            SetTerm("ApplicationVersionTooOldProceed", "ACHTUNG:\r\nSie verwenden eine alte Outlook-Version! Belmetra ist für die Nutzung von Outlook 2003 oder neuer ausgelegt!\r\n\r\nMöchten Sie die weitere Installation von Belmetra unterbrechen (empfohlen)?");
            // {0} names the update that requires reinstallation. The step list is indented with
            // two spaces and a dash per line, using \r\n between lines.
            SetTerm("UpdaterReinstallationRequired", "Achtung: Wir versuchen, Belmetra immer besser zu machen! Das aktuelle Update {0} verlangt eine komplette Reinstallation von Belmetra!\r\n\r\nBitte befolgen Sie die folgenden Schritte (das sollte etwa 2 Minuten Ihrer Zeit in Anspruch nehmen):\r\n  - Schließen Sie Outlook\r\n  - Deinstallieren Sie die gerade laufende Version von Belmetra\r\n  - Downloaden Sie die aktuellste Version hier: www.searchtool.example\r\n  - Installieren Sie die neue Version\r\n  - Öffnen Sie Outlook\r\n\r\n\r\nVielen Dank! Ihr Belmetra Team");
            SetTerm("ApplicationActionConversation", "Diese Aktion zeigt Ihnen die Korrespondenz mit dem Sender der Nachricht an! Bitte selektieren Sie eine Nachricht oder einen Kontakt!");
            SetTerm("ApplicationActionFindMore", "Diese Aktion zeigt alle Elemente (E-Mails) mit ähnlichem Betreff an! Bitte selektieren Sie eine Nachricht oder einen Kontakt!");
            SetTerm("ApplicationAutoIndexingOff", "Automatische Indizierung abgeschaltet!");
            SetTerm("ApplicationCheckingIndexerState", "Überprüfe Index-Status...");
            SetTerm("ApplicationIndexingInProgress", "Indizierung läuft..");
            // {0} is the item count, for example "Index: 1200 Elemente".
            SetTerm("ApplicationMessageIndexContains", "Index: {0} Elemente");
            SetTerm("ApplicationMessageIndexingTimerStarted", "Timer für die Indizierung wurde gestartet..");
            SetTerm("ApplicationMessageIndexNotExists", "Der Index ist leer oder beschädigt!");
            SetTerm("ApplicationMessagePerformCompleteIndex", "Sie haben Änderungen an der Indexstruktur vorgenommen! Bitte führen Sie bei Gelegenheit einen Index durch, um in diesen Quellen suchen zu können!\r\n\r\nWollen Sie nun mit der Indizierung beginnen?");
            // These prefixes end in a space, or in a comma for the Today variant, so a time or
            // date can follow directly. "Nächster Refresh: Heute," then expects the time of day.
            SetTerm("ApplicationNextIndex", "Nächster Index: ");
            SetTerm("ApplicationNextRebuild", "Nächster Refresh: ");
            SetTerm("ApplicationNextRebuildToday", "Nächster Refresh: Heute,");
            SetTerm("ApplicationSleepTime", "Index im Schlafmodus: Keine Indizierung!");
            SetTerm("ApplicationNotAwaketime", "Ausserhalb der Indexzeit: Keine Indizierung!");
            // {0} is the newly available version and {1} the version currently in use. Swapping
            // the arguments would tell the user they are on the newer one.
            SetTerm("ApplicationUpdate", "Die Belmetra Version {0} ist ab jetzt verfügbar!\r\nSie nutzen zur Zeit die ältere Version {1}!\r\n\r\nDer Updatevorgang dauert in der Regel etwa eine Minute. Wollen Sie das aktuelle Update jetzt installieren (empfohlen)?");
            SetTerm("IndexerCheckboxRebuild", "Refresh des Index durchführen!");
            SetTerm("IndexerColumnMessage", "Hinweise");
            SetTerm("IndexerColumnProgress", "Vorgang");
            SetTerm("IndexerColumnTask", "Aufgabe");
            SetTerm("IndexerCompletingIndex", "Index abschließen...");
            SetTerm("IndexerContextIndexer", "Indexer");
            SetTerm("IndexerContextOptions", "Einstellungen");
            SetTerm("IndexerContextSearch", "Suchen");
            SetTerm("IndexerCreatingNewIndex", "Refresh des Index...");
            SetTerm("IndexerErrorWhileIndexing", "Fehler bei der Indizierung: ");
            SetTerm("IndexerErrorWhileIndexingSendReport", "Fehler bei der Indizierung! Bitte Fehlerreport senden!");
            SetTerm("IndexerIndexedItems", "{0} Elemente indiziert! Vorgang dauerte {1}.\r\nBelmetra ist nun zum Suchen bereit!");
            SetTerm("IndexerIndexingCanceled", "Indizierung gestoppt!");
            SetTerm("IndexerIndexingCanceledUser", "Indizierung wurde manuell gestoppt!");
            SetTerm("IndexerJobExploringFolders", "Ordner sichten...");
            SetTerm("IndexerJobFilesIndexed", " Elemente indiziert");
            SetTerm("IndexerJobFilesSkipped", " Elemente ausgelassen");
            SetTerm("IndexerJobFoldersFound", " Ordner gefunden!");
            // {0} is the number of folders indexed so far and {1} the total.
            // IndexerJobNewItemsIndexTimeRemaining likewise takes a count in {0} and minutes in
            // {1}.
            SetTerm("IndexerJobFoldersIndexed", "{0} von {1} Ordnern indiziert");
            SetTerm("IndexerJobIndexing", "Indizieren...");
            // These progress fragments end in a space so the folder or archive name can be
            // appended after them, for example "Indiziere " + "Posteingang".
            SetTerm("IndexerJobIndexingFolder", "Indiziere ");
            SetTerm("IndexerJobNewItems", " Elemente indiziert");
            SetTerm("IndexerJobNewItemsIndexTimeRemaining", "{0} Elemente indiziert. Verbleibende Zeit: {1}min");
            SetTerm("IndexerJobOpenFolders", "Öffne Ordner...");
            SetTerm("IndexerJobOpening", "Öffne ");
            SetTerm("IndexerJobStore", "Archiv ");
            SetTerm("IndexerJobWarning", "Warnung: ");
            SetTerm("IndexerLabelFolderProgress", "Default");
            SetTerm("IndexerNewItemsIndexed", " Elemente indiziert");
            SetTerm("IndexerNoHelpFile", "Keine Hilfedatei gefunden unter: ");
            SetTerm("IndexerOptimizingIndex", "Optimiere Index...");
            // The value starts with the percent sign. A number placed in front reads "45%
            // indiziert". '%' has no special meaning to String.Format, so it prints as written.
            SetTerm("IndexerPercentIndexed", "% indiziert");
            SetTerm("IndexerStoppedIndexing", "Indizierung wurde manuell gestoppt!");
            SetTerm("IndexerUpdatingSettings", "Aktualisiere Einstellungen..");
            // Generic button word for No. It sits apart from Yes, Cancel and OK, which appear
            // together at the end of this list.
            SetTerm("No", "Nein");
            SetTerm("OptionsAlreadyIncluded", "Das ausgewählte Archiv ist bereits im Index enthalten!");
            SetTerm("OptionsButtonAddLocal", "Lokalen Ordner hinzufügen...");
            SetTerm("OptionsButtonAddOutlook", "Outlook Archiv hinzufügen...");
            SetTerm("OptionsButtonApply", "Übernehmen");
            SetTerm("OptionsButtonCancel", "Abbrechen");
            SetTerm("OptionsButtonChangeColor", "Text-Farbe ändern...");
            SetTerm("OptionsButtonChangePath", "Ändern...");
            SetTerm("OptionsButtonClearHistory", "Historie löschen");
            SetTerm("OptionsButtonClearLog", "Protokoll löschen");
            SetTerm("OptionsButtonExtentions", "Dateiendungen prüfen");
            SetTerm("OptionsButtonRemove", "Entfernen");
            SetTerm("OptionsButtonRestore", "Default wiederherstellen");
            SetTerm("OptionsButtonShowLog", "Protokoll anzeigen");
            SetTerm("OptionsCheckBoxAttachments", "Anhänge indizieren");
            SetTerm("OptionsCheckBoxBallon", "Ballon Informationen anzeigen");
            SetTerm("OptionsCheckBoxCheckForUpdates", "Beim Start von Outlook automatisch nach Updates suchen");
            SetTerm("OptionsCheckBoxDeleteAttachmentAfterIndexing", "Beta: Delete attachments after indexing");
            SetTerm("OptionsCheckBoxRemoveAttachments", "Beta: Remove attachments after indexing");
            SetTerm("OptionsCheckBoxSearchHistory", "Suchhistorie anlegen, um Suchanfragen wiederzuverwenden");
            SetTerm("OptionsCheckBoxSkip", "Verschlüsselte Elemente überspringen (ohne Security Dialog)");
            SetTerm("OptionsCheckBoxSleepMode", "Arbeitszeit Modus:");
            SetTerm("OptionsCheckBoxSystray", "Belmetra Symbol in Taskleiste anzeigen");
            SetTerm("OptionsCheckBoxUpdate", "Index automatisch starten");
            SetTerm("OptionsClearHistoryConfirm", "Wollen Sie die Suchhistorie wirklich löschen?");
            SetTerm("OptionsCloseFolder", "Der ausgewählte Ordner oder ein Überordner sind bereits im Index enthalten! Löschen Sie ggf. den Ordner im Index und wählen Sie einen gemeinsamen Unterordner!");
            SetTerm("OptionsDeleteLogConfirm", "Wollen Sie die Protokolldatei wirklich löschen?");
            SetTerm("OptionsErrorGetNewStore", "Fehler beim Öffnen:");
            SetTerm("OptionsErrorStore", "Fehler beim Öffnen: ");
            SetTerm("OptionsGroupBoxAutomaticIndex", "Automatisches Indizieren");
            SetTerm("OptionsGroupBoxDataStore", "Datenablage");
            SetTerm("OptionsGroupBoxFiles", "Erweiterte Index-Einstellungen");
            SetTerm("OptionsGroupBoxGeneral", "Allgemeine Einstellungen");
            SetTerm("OptionsGroupBoxHighlight", "Hervorheben");
            SetTerm("OptionsGroupBoxHistory", "Suchhistorie");
            SetTerm("OptionsGroupBoxLogging", "Protokoll");
            SetTerm("OptionsGroupBoxRestriction", "Beschränkungen");
            SetTerm("OptionsGroupBoxSystem", "System Leistung und Indexgeschwindigkeit");
            SetTerm("OptionsHighlightColorText", "Farbe in der Elemente von der eigenen Adressen dargestellt werden:");
            SetTerm("OptionsIndexPath", "Lokaler Dateipfad des Belmetra-Index");
            SetTerm("OptionsIndexPathStatus", "Status des Index");
            SetTerm("OptionsIndexPatterns", "Indiziere Dateien mit folgender Dateiendung:");
            SetTerm("OptionsIndexQuick", "Index immer:");
            // The interval messages state the minimums (5 minutes for the index, 1 day for a
            // refresh) as fixed text. If the limits checked in the options change, these literals
            // have to be edited to match.
            SetTerm("OptionsInvervalQuickTooLarge", "Das Intervall für den Schnellindex ist größer als für den Refresh! Bitte ändern Sie eins der Intervalle!");
            SetTerm("OptionsInvervalQuickTooSmall", "Intervall für Index ist zu klein! Minimum: 5 Minuten!");
            SetTerm("OptionsInvervalRebuildTooSmall", "Invervall für Refresh ist zu klein! Minimum: 1 Tag!");
            SetTerm("OptionsLogFileLevel", "Detail Level:");
            SetTerm("OptionsMainTitle", "Belmetra Optionen");
            SetTerm("OptionsMaximumResult", "Maximale Anzahl der angezeigten Ergebnisse:");
            SetTerm("OptionsNoIndexFrom", "Arbeitszeit von:");
            SetTerm("OptionsNoIndexTo", "bis");
            SetTerm("OptionsOnlyRoots", "Nur Archive und lokale Ordner können zum Index hinzugefügt werden! Um den selektierten Ordner zu indizieren, fügen Sie einfach das gesamte Archiv hinzu und nutzen Sie anschließend die Checkboxen!");
            SetTerm("OptionsOpen", "Öffne...");
            SetTerm("OptionsOpening", "Öffne...");
            SetTerm("OptionsOwnAddress", "Eigene Adresse(n) und Alias:");
            SetTerm("OptionsPatterns", "Dateiendungen:");
            // The text shows the user the expected pattern format: *.ext entries separated by a
            // semicolon and a space.
            SetTerm("OptionsPatternsWrong", "Format für die Dateiendungen ist *.txt; *.msg");
            SetTerm("OptionsRebuild", "Refresh der ausg. Archive (langsam) immer:");
            SetTerm("OptionsResetConfirm", "Wollen Sie die Einstellungen wirklich zurücksetzen?");
            // The speed description says that faster indexing uses more memory and can be adjusted
            // while indexing runs. OptionsSpeedFast and OptionsSpeedSlow label the two ends of
            // that control.
            SetTerm("OptionsSpeedDesc", "Verbrauch für Systemresourcen: Schnelleres Indizieren sorgt für hohe Speicherauslastung. Wichtig: Sie können auch WÄHREND der Indizierung die Geschwindigkeit regulieren!");
            SetTerm("OptionsSpeedFast", "Schnell");
            SetTerm("OptionsSpeedSlow", "Langsam");
            SetTerm("OptionsStatus", "Status");
            SetTerm("OptionsStoresAndFolders", "Archive/Ordner im lokalen Index (+ Zeit seit letzter Indizierung):");
            SetTerm("OptionsTabPageSystem", "System");
            SetTerm("OptionsTabPageIndex", "Index");
            SetTerm("OptionsTabPageIndexDetails", "Index Details");
            SetTerm("OptionsTabPageSearching", "Suche");
            // The value ends in a space so that further text can follow on the same status line.
            SetTerm("SearchEmpty", "Sucheingabe ist leer! ");
            SetTerm("SearchJobDisplayTime", "Anzeigezeit:");
            SetTerm("SearchJobIndexingInProgress", "Indizierung läuft! Aktuell indizierte Elemente: ");
            SetTerm("SearchJobIndexIsEmpty", "Der Index ist leer oder beschädigt! Bitte starten Sie den Indexer!");
            SetTerm("SearchJobIndexNotUptodate", "Kein Suchergebnis! Ist der Index aktuell?");
            // Spaces on both sides let a count precede and a location follow, so "3" + text +
            // "Posteingang" reads "3 Element gefunden in Posteingang".
            SetTerm("SearchJobItemsFoundIn", " Element gefunden in ");
            SetTerm("SearchJobNoSearchResults", "Kein Suchergebnis!");
            SetTerm("SearchJobSearchFailed", "Kein Suchergebnis, bitte Sucheingabe überprüfen!");
            SetTerm("SearchJobSearchingFailed", "Suche kann nicht verarbeitet werden! Bitte Report senden!");
            SetTerm("SearchJobSearchQueryCannot", "Suche kann nicht verarbeitet werden!");
            // Result-list column headings and result-tab captions. Each is a bare word without
            // trailing space or punctuation.
            SetTerm("SearchLVColumnDate", "Datum");
            SetTerm("SearchLVColumnFolder", "Ordner");
            SetTerm("SearchLVColumnFrom", "Von");
            SetTerm("SearchLVColumnStore", "Archiv");
            SetTerm("SearchLVColumnSubject", "Betreff");
            SetTerm("SearchLVColumnTo", "An");
            SetTerm("SearchLVColumnType", "Typ");
            SetTerm("SearchMainTitle", "Belmetra Suche");
            SetTerm("SearchSearching", "Suche läuft...");
            SetTerm("SearchTabAll", "Alles");
            SetTerm("SearchTabAppointments", "Kalender");
            SetTerm("SearchTabAttachments", "Anhänge");
            SetTerm("SearchTabContacts", "Kontakte");
            SetTerm("SearchTabFiles", "Dateien");
            SetTerm("SearchTabMails", "E-Mails");
            SetTerm("SearchTabMeetings", "Meetings");
            SetTerm("SearchTabNotes", "Notizen");
            SetTerm("SearchTabTasks", "Aufgaben");
            // Toolbar Text and Tooltip keys come in pairs, and in this block each pair carries the
            // same value. The FindMore pair is spelled FindeMoreText for the caption but
            // FindMoreTooltip for the tooltip, and both spellings have to be kept.
            SetTerm("SearchToolbarBackText", "Zurück");
            SetTerm("SearchToolbarBackTooltip", "Zurück");
            SetTerm("SearchToolbarComboboxTooltip", "Suchanfrage eingeben und ENTER drücken");
            SetTerm("SearchToolbarConversationText", "Korrespondenz");
            SetTerm("SearchToolbarConversationTooltip", "Korrespondenz");
            SetTerm("SearchToolbarDayText", "Tag");
            SetTerm("SearchToolbarDayTooltip", "Tag");
            SetTerm("SearchToolbarFindeMoreText", "Mehr finden");
            SetTerm("SearchToolbarFindMoreTooltip", "Mehr finden");
            SetTerm("SearchToolbarForwardText", "Vor");
            SetTerm("SearchToolbarForwardTooltip", "Vor");
            SetTerm("SearchToolbarMonthText", "Monat");
            SetTerm("SearchToolbarMonthTooltip", "Monat");
            SetTerm("SearchToolbarSearchText", "Suche");
            SetTerm("SearchToolbarSearchTooltip", "Suche");
            SetTerm("SearchToolbarSummaryText", "Zusammenfassung");
            SetTerm("SearchToolbarSummaryTooltip", "Zusammenfassung");
            SetTerm("SearchToolbarWeekText", "Woche");
            SetTerm("SearchToolbarWeekTooltip", "Woche");
            // Captions (tbcaption…) and tooltips (tbtooltip…) for the main toolbar. Most tooltips
            // add a longer explanation to the short caption.
            SetTerm("tbcaptionAbout", "Über Belmetra");
            SetTerm("tbcaptionConversation", "Korrespondenz");
            SetTerm("tbcaptionFindMore", "Mehr finden");
            SetTerm("tbcaptionHelp", "Hilfe");
            SetTerm("tbcaptionIndexer", "Indexer");
            SetTerm("tbcaptionOptions", "Optionen");
            SetTerm("tbcaptionRegister", "Kaufen und registrieren");
            SetTerm("tbcaptionSearch", "Belmetra");
            SetTerm("tbcaptionSendReport", "Bericht senden...");
            SetTerm("tbcaptionTellFriend", "Weiterempfehlen");
            SetTerm("tbcaptionTextbox", "Text");
            SetTerm("tbcaptionUpdate", "Nach Updates suchen...");
            SetTerm("tbtooltipAbout", "Über");
            SetTerm("tbtooltipConversation", "Korrespondenz - Zeigt die gesamten Verlauf der Kommunikation mit dem Sender oder Kontakt!");
            SetTerm("tbtooltipFindMore", "Mehr zu diesem Thema finden!");
            SetTerm("tbtooltipHelp", "Hilfe");
            SetTerm("tbtooltipIndexer", "Zeigt den aktuellen Stand der Indizierung");
            SetTerm("tbtooltipOptions", "Verändern Sie Einstellungen und Optionen");
            SetTerm("tbtooltipRegister", "Kaufen und Registrieren");
            SetTerm("tbtooltipSearch", "Suche starten!");
            SetTerm("tbtooltipSendReport", "Bericht senden");
            SetTerm("tbtooltipTellFriend", "Belmetra weiterempfehlen");
            SetTerm("tbtooltipTextbox", "Geben Sie einen Suchbegriff ein und drücken Sie ENTER!");
            SetTerm("tbtooltipUpdate", "Update suchen");
            // {0} is the installed version number. UpdaterUpdateToVersionSuccessful takes the
            // version the same way and adds a request to restart Outlook.
            SetTerm("UpdaterAlreadyUptodate", "Belmetra ist bereits akuell (Version {0})!");
            SetTerm("UpdaterCancelingUpdate", "Updatevorgang abbrechen...");
            SetTerm("DontShowMessageAgain", "Diese Meldung nicht mehr anzeigen!");
            // Download and update prefixes ending in a space, so the file name or version can be
            // appended directly.
            SetTerm("UpdaterDownloading", "Download von ");
            SetTerm("UpdaterUpdateCanceled", "Updatevorgang abgebrochen!");
            SetTerm("UpdaterUpdateInProgress", "Vorgang läuft! Bitte zuerst abbrechen!");
            SetTerm("UpdaterUpdateToVersionSuccessful", "Aktualisierung zu Version {0} war erfolgreich! Starten Sie Outlook erneut, um die Änderungen zu aktivieren!");
            SetTerm("UpdaterUpdatingFailed", "Updatevorgang fehlgeschlagen: ");
            SetTerm("UpdatingToVersion", "Aktualisiere zu Version ");
            SetTerm("WizzardVersionCanceled", "Verbindung zum Belmetra Update Service wurde unterbrochen!");
            // The long wizard texts build their lists from \r\n followed by indented "+ " lines.
            // The spacing inside the literals is what gives the bullet layout.
            SetTerm("WizzardCompleteCaption", "Unternehmensweite Suche?");
            SetTerm("WizzardCompleteText", "IT-Administratoren schätzen die Vorteile von Belmetra:\r\n  + Nutzen Sie zentrale Indexdaten: Sicher und skalierbar!\r\n  + Keine unnötigen Mehrfachindizierungen mehr!\r\n  + Reduziert Auslastung von Netzwerk und Exchange Server!\r\n  + Schont Rechnerleistung und Speicherplatz beim Anwender!\r\n  + Persönliche und Unternehmens-Daten gleichzeitig durchsuchbar!\r\n  + Einrichtung eines zentralen Index dauert Minuten - NICHT Tage ;)!\r\n  + Gruppenrichtlinien für maximale Kontrolle über Client-Installationen!\r\n\r\nAll dies macht Belmetra zur Ihrer perfekte Lösung für unternehmensweites Suchen!\r\n\r\n\r\nVielen Dank. Ihr Belmetra Team");
            SetTerm("WizzardFirstPageText", "Steigern Sie mit Belmetra Ihre Produktivität im täglichen Umgang mit Outlook:\r\n\r\n   + Blitzschnelle Suche nach E-Mails in Ihren Outlook-Archiven\r\n\r\n   + Integrierte Desktop-Suche direkt aus Ihrem Outlook\r\n\r\n   + Überblick über Korrespondenzen mit Personen auf Knopfdruck\r\n\r\n   + Reduktion von Ablage- und Verwaltungsaufgaben\r\n\r\nDieser Wizard gibt Ihnen einen kurzen Überblick über Belmetra. Dies sollte nicht mehr als eine Minute Ihrer Zeit in Anspruch nehmen...");
            SetTerm("WizzardIndexerButton", "Archiv auswählen...");
            SetTerm("WizzardIndexerCheckbox", "Indizierung nach Wizard starten (empfohlen)");
            SetTerm("WizzardIndexerMessageDiscovered", "Gefunden: ");
            SetTerm("WizzardIndexerMessageDone", "Fertig.");
            SetTerm("WizzardIndexerMessageFailed", "Fehler! ");
            SetTerm("WizzardIndexerMessageGoingToIndex", "Zum Indizieren ausgewählt:  ");
            SetTerm("WizzardIndexerMessageInitialCollecting", "Suche Outlook-Archive...");
            SetTerm("WizzardIndexerMessageNoOutlookStores", "Keine Outlook Archive gefunden!");
            SetTerm("WizzardIndexerMessageOutlookStoresFound", " Outlook Archive gefunden!");
            SetTerm("WizzardIndexerMessageTotalFound", "Insgesamt gefundene Outlook-Archive: ");
            SetTerm("WizzardIndexerSubtitle", "Belmetra baut im Hintergrund automatisch einen Index aller Outlook-Elemente");
            SetTerm("WizzardIndexerText", "Vor der ersten Suche muss Belmetra Ihre Outlook-Elemente indizieren. Dies kann je nach Umfang einige Zeit in Anspruch nehmen. Anschließend indiziert Belmetra automatisch und bleibt so auf dem neusten Stand.");
            SetTerm("WizzardIndexerTitle", "Ihr Belmetra Index");
            SetTerm("WizzardInfo1Subtitle", "Suchen Sie nach Wörtern, Phrasen und Mustern im Belmetra-Textbereich");
            // Each wizard info page has Title, Subtitle and Text keys with a shared prefix
            // (WizzardInfo1…, WizzardInfo2…, WizzardOwnAddress…).
            SetTerm("WizzardInfo1Text", "Suchen mit Belmetra ist ganz einfach: Suchbegriff eingeben, dann sucht Belmetra alle indizierten Quellen danach ab!\r\n\r\nVerwenden Sie den Rechtsklick auf das Belmetra-Symbol in der Taskleiste, um auch ohne geöffnetes Outlookfenster zu suchen!");
            SetTerm("WizzardInfo1Title", "Blitzschnelle Suche!");
            SetTerm("WizzardInfo2Subtitle", "Belmetra findet alles: E-Mails, Kontakte, Kalendereinträge, Anhänge und Dateien!");
            SetTerm("WizzardInfo2Text", "Finden Sie alle Informationen schnell und zielgenau. Durch Text-Highlighting erkennen Sie sofort die Suchbegriffe in Ihren E-Mails oder Ihren Dokumenten.");
            SetTerm("WizzardInfo2Title", "Finden Sie, was Ihnen wichtig ist!");
            // The own-address page ends its text with a colon, ready for the entry of the user's
            // own addresses and aliases. The parenthesised example is display text only.
            SetTerm("WizzardOwnAddressSubtitle", "Farben helfen Ihnen dabei, den Überblick über Ihre Konversationen zu verbessern!");
            SetTerm("WizzardOwnAddressText", "Belmetra kann die von Ihnen gesendeten E-Mails farblich kennzeichnen!\r\n\r\nEigene E-Mail-Adressen und Aliasse (z.B. Erika Beispiel, erika@beispiel.example):");
            SetTerm("WizzardOwnAddressTitle", "Mehr Überblick durch Farbe!");
            // The welcome caption stops at "Willkommen bei" without a product name, so it reads
            // correctly only if the name is shown right after it.
            SetTerm("WizzardWelcomeCaption", "Willkommen bei");
            SetTerm("WizzardWelcomeText", "Ihr Belmetra Team!");
            // Generic button words for Yes, Cancel and OK. They are plain values without slots or
            // punctuation, which lets any dialog reuse them.
            SetTerm("Yes", "Ja");
            SetTerm("Cancel", "Abbrechen");
            SetTerm("OK", "OK");


        }

    }
}

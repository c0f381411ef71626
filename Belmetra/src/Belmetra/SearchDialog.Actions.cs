/*
 * Menu actions, drag-and-drop export, summaries and preview handling for the search results
 * dialog, all working from the selected rows of the list view returned by
 * GetCurrentSearchListView, whose Tag holds a ViewerItem. Most search actions build a query string
 * (date range, subject, folder, correspondents, or an added +/- attribute clause) into a
 * SearchInfo and pass it to StartSearch. Selection and mouse events send the chosen row to
 * ShowPreview, which uses the DetailsPanel setting to pick the tooltip or the split panel. Both
 * previews get their text from GetPreview. GetMarks turns the current Lucene query into highlight
 * terms for the panel. Fields such as _selectedLVI, _lastToolTipViewerItem and _lastLimit carry
 * state between these handlers.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Lucene.Net.Search;
using Belmetra.Configuration.Settings;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
	public partial class SearchDialog : Form, SearchJobViewer
	{
		#region Contact information extraction

		/// <summary>
		/// Builds a list of every distinct person in the To and From display fields of the selected
		/// rows. Quotes are stripped, entries are compared without regard to case, and names the
		/// settings report as the owner are left out. An empty selection returns an empty list.
		/// </summary>
		ArrayList GetAllInvolvedPersons()
		{
			ListView currentLV = GetCurrentSearchListView();

			ArrayList list = new ArrayList();

			if (currentLV.SelectedIndices.Count == 0)
				return list;

			// all persons
			string all = "";

			for (int i = 0; i < currentLV.SelectedIndices.Count; i++)
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[i]];
				ViewerItem vi = lvi.Tag as ViewerItem;
				
				if (vi.toDisplay.Trim() != "")
					all += vi.toDisplay + ";";

				if (vi.fromDisplay.Trim() != "")
					all += vi.fromDisplay + ";";

				// The check runs after row i has been added, so rows 0 through the limit plus one
				// are read: the limit plus two rows in all.
				if (i > MajorSettings.CONST_MAX_SEL_MAILS)
					break;
			}

			// The joined string ends with ";", so Split yields a final empty piece, which the p !=
			// "" test drops.
			foreach (string person in all.Split(';'))
			{
				string p = person;
				p = p.Replace("'", "");
				p = p.Replace("\"", "");
				p = p.Trim();

				if (p != "")
				{
					// check for doubles	
					bool contained = false;
					for (int j = 0; j < list.Count; j++)
					{
						string ldp = (string)list[j];
						// The duplicate test is case-insensitive, so the first spelling seen is
						// kept.
						if (ldp.ToUpper() == p.ToUpper())
						{
							contained = true;
							break;
						}
					}

					if (!contained && !ApplicationBase.App.Settings.IsOwner(p))
						list.Add(p);
				}
			}

			return list;
		}

		/// <summary>
		/// Joins the chosen property of the selected rows, each non-blank value followed by ";".
		/// The result keeps the trailing separator, repeats duplicates, and reads rows only up to
		/// the same limit as GetAllInvolvedPersons. It returns "" when nothing is selected.
		/// </summary>
		private string GetAllAttributes(ViewerItemProperty whatToExtract)
		{
			ListView currentLV = GetCurrentSearchListView();

			if (currentLV.SelectedIndices.Count == 0)
				return "";

			// all persons
			string all = "";

			for (int i = 0; i < currentLV.SelectedIndices.Count; i++)
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[i]];
				ViewerItem vi = lvi.Tag as ViewerItem;

				string a = vi.GetProperty(whatToExtract);
				if (a.Trim() != "")
					all += a + ";";
							
				if (i > MajorSettings.CONST_MAX_SEL_MAILS)
					break;
			}
			
			return all;
		}

		#endregion


		#region menu actions
		
		/// <summary>
		/// Senders arrive as "a;b;". ActionShowConversation parses and deduplicates them.
		/// </summary>
		private void ActionConversationWithSender()
		{
			string sender = GetAllAttributes(ViewerItemProperty.From);
			ActionShowConversation(sender, true, true);
		}

		/// <summary>
		/// Each person from the deduplicated list is followed by "; ", so a non-empty result ends
		/// with a separator and an empty list gives "".
		/// </summary>
		private string GetAllInvolvedPersons(string sep)
		{
			ArrayList list = GetAllInvolvedPersons();
			
			string result = "";
			for (int i = 0; i < list.Count; i++)
			{
				string person = (string)list[i];
				result += person + "; ";
			}

			return result;
		}

		private void ActionConversation()
		{
			// The string is kept in _cachedAllInvolvedPersonsStr as well as passed on, so other
			// code in the class can reuse the last conversation's participants.
			_cachedAllInvolvedPersonsStr = GetAllInvolvedPersons("; ");
			ActionShowConversation(_cachedAllInvolvedPersonsStr, true, true);
		}
		#endregion

		#region tak and drag&drop

		// Copy: Save selected items to filesystem for DROPing them into explorer
		private string[] SaveSelectedItems()
		{
			// Returns file paths for the selected rows. Local files use their own path,
			// attachments are written out by SaveAttachmentToLocalFile, and other items are saved
			// through SaveOutlookItem with their entry and store IDs.
			ListView currentLV = GetCurrentSearchListView();

			ArrayList paths = new ArrayList();

			try
			{
				for (int i = 0; i < currentLV.SelectedIndices.Count; i++)
				{
					ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[i]];

					string path = "";

					ViewerItem vi = lvi.Tag as ViewerItem;
					if (vi.isLocalFile())
						path = vi.path;
					else if (vi.isAttachment())
						path = SaveAttachmentToLocalFile(vi, paths);
					else
						path = SaveOutlookItem(vi.EntryID, vi.StoreEntryID);

					if (path != "")
						paths.Add(path);
				}
			}
			catch (Exception ex)
			{
				// A failure stops the loop, but the paths gathered before it are still returned.
				Logger.LogToFile("Drag and drop", ex);
			}

			return (string[])paths.ToArray(typeof(string));
		}

		/// <summary>
		/// Returns a summary of the selected ListView items which are E-mails!
		/// </summary>
		private string GetSummary(out string subject)
		{
			// Builds a plain-text digest of the selected rows: a header with item count, date
			// range, span and distinct persons, then one numbered block per item. On any exception
			// the result stays "", and subject stays "" if the failure came before the loop ended.
			ListView currentLV = GetCurrentSearchListView();

			string result = "";
			subject = "";
			try
			{
				string mailResult = "";
				string allPersons = "";

				// DateTime.MinValue works as an "unset" marker, so the first row always sets both
				// bounds.
				DateTime min = DateTime.MinValue;
				DateTime max = DateTime.MinValue;
				for (int i = 0; i < currentLV.SelectedIndices.Count; i++)
				{
					ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[i]];
					ViewerItem vi = lvi.Tag as ViewerItem;

					string mail = "";

					if (min == DateTime.MinValue || min > vi.Date)
						min = vi.Date;

					if (max == DateTime.MinValue || max < vi.Date)
						max = vi.Date;

					// Items are numbered from zero with three digits, for example 000, 001, 002.
					mail += i.ToString("000") + ". " + vi.Date.ToShortDateString() + " " + vi.Date.ToShortTimeString() + "\r\n";
					mail += "Subject: " + vi.subject + "\r\n";
					mail += "From: " + vi.fromDisplay + "\r\n";
					mail += "To: " + vi.toDisplay + "\r\n";
					allPersons += vi.toDisplay + "; " + vi.fromDisplay + "; ";

					string b = vi.body;
					// Line breaks and tabs become spaces, so each body fits on one line under its
					// headers before spaces are trimmed.
					b = b.Replace("\r\n", " ");
					b = b.Replace("\t", " ");
					b = Support.TrimSpaces(b);
					mail += b + "\r\n";

					mailResult += mail + "\r\n\r\n";
				}

				subject = "Conversation Summary (" + currentLV.SelectedIndices.Count + " items)";

				// Duration makes the span positive. With one selected item, min equals max and the
				// span is zero.
				TimeSpan timespan = max - min;

				string persons = "";
				string[] praw = SearchSupport.GetPersons(allPersons);
				ArrayList pclean = SearchSupport.RemoveDoublePersons(praw); 
				for (int p = 0; p < pclean.Count; p++)
				{
					persons += (string)pclean[p] + "; ";
				}

				result = "Conversation Summary\r\nItems: " + currentLV.SelectedIndices.Count.ToString() + "\r\n" + min.ToShortDateString() + "  -  " + max.ToShortDateString() + "  (" + Support.ConvertTimeSpan(timespan.Duration()) + ")\r\nPersons involved: " + pclean.Count + "\r\n\r\n" + persons + "\r\n\r\n" + mailResult + "\r\n";
			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}
			return result;
		}
		#endregion

		#region menu actions -> searches

		private string GetQuerySameDay()
		{
			// Uses only the first selected row. With nothing selected, SelectedIndices[0] throws,
			// the exception is discarded, and "" is returned.
			ListView currentLV = GetCurrentSearchListView();

			try
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[0]];
				ViewerItem vi = lvi.Tag as ViewerItem;
				return GetQuerySameDay(vi.Date);
			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}

			return "";
		}

		/// <summary>
		/// Same pattern as GetQuerySameDay, keyed on the first selected row's month.
		/// </summary>
		private string GetQuerySameMonth()
		{
			ListView currentLV = GetCurrentSearchListView();

			try
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[0]];
				ViewerItem vi = lvi.Tag as ViewerItem;
				return GetQuerySameMonth(vi.Date);
			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}

			return "";
		}

		/// <summary>
		/// Same pattern as GetQuerySameDay, keyed on the first selected row's week.
		/// </summary>
		private string GetQuerySameWeek()
		{
			ListView currentLV = GetCurrentSearchListView();

			try
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[0]];
				ViewerItem vi = lvi.Tag as ViewerItem;
				return GetQuerySameWeek(vi.Date);
			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}

			return "";
		}

		// Special search variants.
		// Search in E-Mails
		private void SearchWithSame(ViewerItemProperty prop, string attrText)
		{
			// Joins the selected values as spaces inside one quoted phrase. For example, text
			// "report", attrText "from" and values "a;b;" give report +from:"a b".
			string sender = GetAllAttributes(prop);
			sender = sender.Replace(";", " ").Trim();
			// This is the same object as _currentSearch, so its Searchtext and Description are
			// changed in place before the search restarts.
			SearchInfo si = _currentSearch;
			si.Searchtext = toolStripComboBox1.Text + " +" + attrText + ":\"" + sender + "\"";
			si.Description = si.GetSearchString();
			StartSearch(si, true);
		}

		private void SearchWithoutSame(ViewerItemProperty prop, string attrText)
		{
			// Mirrors SearchWithSame, but the "-" prefix excludes results matching the selected
			// values instead of requiring them.
			string sender = GetAllAttributes(prop);
			sender = sender.Replace(";", " ").Trim();
			SearchInfo si = _currentSearch;
			si.Searchtext = toolStripComboBox1.Text + " -" + attrText + ":\"" + sender + "\"";
			si.Description = si.GetSearchString();
			StartSearch(si, true);
		}
		// Search in Calendar

		public void ActionToday()
		{
			// The range is built from the current clock, not from any selection, and the search
			// field stays visible so the user can narrow it.
			SearchInfo si = new SearchInfo(GetQuerySameDay(DateTime.Now));
			si.Description = LanguageService.GetResourceString("SearchInfoDescToday");
			si.ShowSearchfield = true;
			StartSearch(si, true);
		}

		public void ActionThisWeek()
		{
			SearchInfo si = new SearchInfo(GetQuerySameWeek(DateTime.Now));
			si.Description = LanguageService.GetResourceString("SearchInfoDescWeek");
			si.ShowSearchfield = true;
			StartSearch(si, true);
		}

		private void ActionThisMonth()
		{
			SearchInfo si = new SearchInfo(GetQuerySameMonth(DateTime.Now));
			si.Description = LanguageService.GetResourceString("SearchInfoDescMonth");
			si.ShowSearchfield = true;
			StartSearch(si, true);
		}

		// Known ones
		public void ActionShowConversation(string personsStr, bool from, bool to)
		{
			// Persons are parsed from the ";"-style string and deduplicated. The owner is removed,
			// so a conversation search never matches only the user's own address. The from/to
			// flags tell GetCorrespondenceQuery which directions to include.
			ArrayList searchFor = new ArrayList();
			string[] persons = SearchSupport.GetPersons(personsStr);
			ArrayList persons_filtered = SearchSupport.RemoveDoublePersons(persons);

			string desc = "";
			for (int i = 0; i < persons_filtered.Count; i++)
			{
				string person = (string)persons_filtered[i];
				if (!ApplicationBase.App.Settings.IsOwner(person))
				{
					searchFor.Add(person);
					desc += person + ";";
				}
			}

			string query = SearchSupport.GetCorrespondenceQuery(searchFor, from, to);

			SearchInfo si = new SearchInfo(query);
			si.Description = LanguageService.GetResourceString("SearchInfoDescConversation") + desc;
			si.ShowSearchfield = false;
			StartSearch(si, true);
		}

		public void ActionShowMoreLikeThis(string query)
		{
			// Lowercases the subject and removes reply and forward prefixes wherever they appear.
			// For example, "Re: AW: Budget" becomes "re: aw: budget", then "  budget", then
			// "budget" after the space collapse and Trim.
			string c = query.ToLower();
			c = c.Replace("re:", "");
			c = c.Replace("aw:", "");
			c = c.Replace("aww:", "");
			c = c.Replace("wg:", "");
			// This is a single pass, so four spaces become two, not one.
			c = c.Replace("  ", " ");
			c = c.Trim();

			// A subject made only of prefixes leaves nothing to search, so no search starts.
			if (c == "")
				return;

			SearchInfo si = new SearchInfo("subject:\"" + c + "\"");
			si.Description = LanguageService.GetResourceString("SearchInfoDescFindmorelike") + c;
			si.ShowSearchfield = false;
			StartSearch(si, true);
		}

		public void ActionShowUnread()
		{
			// Is readState tracking supported?
			if (!ApplicationBase.App.Settings.SupportReadState)
			{
				MessageBox.Show(LanguageService.GetResourceString("ActivateReadUnreadSupport"));
				return;
			}
			
			SearchInfo si = new SearchInfo("itemtype:mail");
			si.Description = LanguageService.GetResourceString("SearchInfoDescUnread");
			si.ShowSearchfield = false;
			si.OnlyUnread = true;
			// Every mail item is queried and OnlyUnread filters them. The large MaxResults keeps
			// unread mail from being cut off by the normal result limit.
			si.MaxResults = 50000;
			StartSearch(si, true);
		}

		private void ActionFindMore()
		{
			ListView currentLV = GetCurrentSearchListView();

			// Only runs with exactly one selected row. With several, nothing happens.
			if (currentLV.SelectedIndices.Count == 1)
			{
				ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[0]];
				ViewerItem vi = lvi.Tag as ViewerItem;
				string c = vi.subject;
				ActionShowMoreLikeThis(c);
			}
		}

		private void ActionOpenUnderlyingFolder()
		{
			ListView currentLV = GetCurrentSearchListView();
			try
			{
				if (currentLV.SelectedIndices.Count == 1)
				{
					ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[0]];
					ViewerItem vi = lvi.Tag as ViewerItem;

					// Opens the directory that holds the item's path. An empty or invalid path
					// throws inside the try and is only logged.
					FileInfo fi = new FileInfo(vi.path);

					Support.StartApplication(fi.Directory.FullName);
				}
			}
			catch (Exception ex)
			{
				Logger.LogToFile("OpenUnderlyingFolder", ex);
			}
		}

		/// <summary>
		/// Checks if alle selected items are allowed to be displayed in the preview panel
		/// </summary>
		private bool IsAllowed(ListView lv)
		{
			// Returns false as soon as one selected item forbids display. An empty selection
			// returns true.
			for (int i = 0; i < lv.SelectedIndices.Count; i++)
			{
				ListViewItem lvi = lv.Items[lv.SelectedIndices[i]];
				ViewerItem vi = lvi.Tag as ViewerItem;

				if (!vi.AllowDisplay)
					return false;
			}
			return true;
		}

		private void SearchDialog_Activated(object sender, EventArgs e)
		{

		}

		private string CreateDateQuery(DateTime minDate, DateTime maxDate)
		{
			// Lucene range syntax with square brackets, so both end dates are included.
			string query = "date:[" + Support.MyDateToShortString(minDate) + " TO " + Support.MyDateToShortString(maxDate) + "]";

			return query;
		}

		private void OpenIndexSelectionDialog()
		{
			Belmetra.Search.DialogIndexSelection dlg = new Belmetra.Search.DialogIndexSelection();
			// The dialog starts from the current blocked set. The set is copied back only on OK,
			// and a new search runs only if the dialog asks for it.
			dlg.SetBlockedIndexes(BlockedIndexes);
			if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				BlockedIndexes = dlg.BlockedIndexes;
				if (dlg.searchAgain)
					ReSearch();
			}

			// The overview is refreshed whether the dialog was accepted or cancelled.
			ShowSharedIndexOverview();
		}

		private bool TryOpenPST(string p)
		{
			Logger.LogToFile("Try open pst... " + p);
			Redemption.RDOPstStore store = null;
			Redemption.RDOStores stores = null;
			try
			{
				// Both COM objects are queued for release and also released in finally. The
				// finally block runs even on the success path, before true reaches the caller.
				stores = ApplicationBase.RedemptionSessionCOM.Stores;
				COMSupport.AddCOMObjectToRelease(stores);
				store = stores.AddPSTStore(p, 1, p);
				COMSupport.AddCOMObjectToRelease(store);
				return true;
			}
			catch (Exception ex)
			{
				Logger.LogToFile("Try open pst " + p, ex);
			}
			finally
			{
				COMSupport.ReleaseCOM(store);
				store = null;
				COMSupport.ReleaseCOM(stores);
				stores = null;
			}

			return false;
		}

		// without trailing ;
		internal void ActionShowFolder(string foldername)
		{
			// The folder name is lowercased before going into the query, and an empty name starts
			// no search.
			string name = foldername.ToLower();

			if (name == "")
				return;

			// ignore the case here! Upper or lower does not matter!
			SearchInfo si = new SearchInfo("folder:\"" + name + "\"");
			si.Description = name;
			si.ShowSearchfield = true;
			StartSearch(si, true);
		}

		private void ActionExtractAddresses()
		{
			ListView currentLV = GetCurrentSearchListView();
			try
			{
				ArrayList addresses = new ArrayList();
				// With no selection it returns before creating a file.
				if (currentLV.SelectedIndices.Count < 1)
					return;

				for (int i = 0; i < currentLV.SelectedIndices.Count; i++)
				{
					ListViewItem lvi = currentLV.Items[currentLV.SelectedIndices[i]];
					ViewerItem vi = lvi.Tag as ViewerItem;

					ArrayList localaddresses = ExtractAddressesFromItem(vi);
					for (int j = 0; j < localaddresses.Count; j++)
					{
						string addr = (string)localaddresses[j];
						// Addresses from all rows are merged through Support.ListContainsString,
						// so each appears once in the output.
						if (!Support.ListContainsString(addresses, addr))
							addresses.Add(addr);
					}
				}

				string result = "";
				for (int j = 0; j < addresses.Count; j++)
				{
					string addr = (string)addresses[j];
					result += addr + ";\r\n";
				}

				// Each address is written on its own line ending in ";" to a temp file with ".txt"
				// added, then opened with the associated application.
				string filename = Path.GetTempFileName() + ".txt";
				Support.WriteTextFile(filename, result);
				Support.StartApplication(filename);

			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}
		}

		private ArrayList ExtractAddressesFromItem(ViewerItem vi)
		{
			ArrayList addresses = new ArrayList();
			// Body, sender, recipients and subject are searched together. Separators and brackets
			// become spaces, so an address written in angle brackets or followed by a comma stands
			// alone as a token.
			string all = vi.body + " " + vi.from + " " + vi.to + " " + vi.subject;
			all = all.Replace(";", " ");
			all = all.Replace("\r\n", " ");
			all = all.Replace(":", " ");
			all = all.Replace(",", " ");
			all = all.Replace("!", " ");
			all = all.Replace("?", " ");
			all = all.Replace("<", " ");
			all = all.Replace(">", " ");
			all = all.Replace("(", " ");
			all = all.Replace(")", " ");
			all = all.Replace("[", " ");
			all = all.Replace("]", " ");

			foreach(string s in all.Split(' '))
			{
				// Any token with both "@" and "." counts as an address. Tokens are lowercased, so
				// different spellings of the same address merge during deduplication.
				if (s.Contains("@") && s.Contains("."))
					addresses.Add(s.ToLower());			// There is little chance to get 2 different E-Mail address just in case and case
			}

			return addresses;
		}

		/// <summary>
		/// Searches all E-Mails between the selected ones in terms of dates
		/// </summary>
		private void ActionBetween()
		{
			ListView currentLV = GetCurrentSearchListView();
			try
			{
				// Needs at least two selected rows to form a range.
				if (currentLV.SelectedIndices.Count < 2)
					return;

				// Only the first and last selected rows are used. Their dates are ordered into min
				// and max because selection order does not guarantee which is earlier.
				ListViewItem fst = currentLV.Items[currentLV.SelectedIndices[0]];
				ListViewItem lst = currentLV.Items[currentLV.SelectedIndices[currentLV.SelectedIndices.Count - 1]];

				ViewerItem fsti = fst.Tag as ViewerItem;
				DateTime fstd = fsti.Date;
				ViewerItem lsti = lst.Tag as ViewerItem;
				DateTime lstd = lsti.Date;

				DateTime min = fstd;
				if (fstd > lstd)
					min = lstd;

				DateTime max = fstd;
				if (fstd < lstd)
					max = lstd;

				string query = "date:[" + Support.MyDateToShortString(min) + " TO " + Support.MyDateToShortString(max) + "]";
				SearchInfo nsi = new SearchInfo(query);
				StartSearch(nsi, true);
			}
			catch (Exception ex)
			{
				Logger.NoLog(ex);
			}
		}

		// More results
		private void ActionDialogShownItems()
		{
			Belmetra.Search.DialogMoreResults dlg = new Belmetra.Search.DialogMoreResults();
			// Zero means no limit has been chosen yet, so the first opening starts from the
			// configured maximum.
			if (_lastLimit == 0)
				_lastLimit = ApplicationBase.App.Settings.MaxSearchResults;
			dlg.Limit = _lastLimit;
			if (dlg.ShowDialog() == DialogResult.OK)
			{
				_lastLimit = dlg.Limit;
				// The chosen limit is remembered even when there is no search to repeat.
				if (_currentSearch == null)
					return;

				_currentSearch.MaxResults = _lastLimit;
				RepeatSearch(_currentSearch, false);
			}
		}
		#endregion

		#region result pane mode control

		/// <summary>
		/// Applies the DetailsPanel setting. Bottom and Right show the split panel in the matching
		/// orientation, Popup and Off collapse it, and every mode turns the tooltip off until a
		/// hover turns it on again. The saved splitter size is restored only for the two panel
		/// modes.
		/// </summary>
		private void SetPreviewMode()
		{
			UpdateMenuState();
			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Bottom)
			{
				SetPreviewPanelPhysically(true, true);
				toolTip1.Active = false;
			}
			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Right)
			{
				SetPreviewPanelPhysically(true, false);
				toolTip1.Active = false;
			}
			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Popup)
			{
				SetPreviewPanelPhysically(false, false);
				toolTip1.Active = false;
			}
			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Off)
			{
				SetPreviewPanelPhysically(false, false);
				toolTip1.Active = false;
			}


			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Right)
				splitContainer1.SplitterDistance = ApplicationBase.SearchDialogSettings.SplitterSize;

			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Bottom)
				splitContainer1.SplitterDistance = ApplicationBase.SearchDialogSettings.SplitterSize;
		}

		private void SetPreviewPanelPhysically(bool visible, bool bottom)
		{
			try
			{
				if (visible)
				{
					splitContainer1.Panel2Collapsed = false;

					if (bottom)
					{
						// Horizontal orientation stacks the two panels, placing the preview below
						// the list. Vertical puts it to the right.
						splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
						splitContainer1.Panel2MinSize = 150;
					}
					else
					{
						splitContainer1.Orientation = System.Windows.Forms.Orientation.Vertical;
						splitContainer1.Panel2MinSize = 150;
					}
				}
				else
				{
					// Collapsing Panel2 hides the preview and gives the list the whole area.
					splitContainer1.Panel2Collapsed = true;
				}
			}
			catch (Exception)
			{
				// Collection cannot be updated in this state...
			}
		}

		/// <summary>
		/// Shows preview in a popup tooltip
		/// </summary>
		private void ShowPreviewTooltip(ListView lv, ListViewItem lvi)
		{
			// Earlier tooltips are cleared first so text from the previous item never stays
			// attached to the list.
			this.toolTip1.RemoveAll();

			ViewerItem vi = lvi.Tag as ViewerItem;
			if (vi != null)
			{
				toolTip1.Active = true;			// Set true if visible, as off at startup

				_currentToolTipItem = vi;
				string title = "";
				string info = "";
				string c = "";
				Image img = null;
				GetPreview(lvi, out title, out info, out c, out img);

				// For items that may not be displayed, each text is cut with Support.TrimText(…,
				// 3) and given "...", so only a stub is shown.
				if (!vi.AllowDisplay)
				{
					c = Support.TrimText(c, 3) + "...";
					title = Support.TrimText(title, 3) + "...";
					info = Support.TrimText(info, 3) + "...";
				}

				this.toolTip1.SetToolTip(lv, info + "\r\n" + c);
				this.toolTip1.ToolTipTitle = title;
			}
			else
				toolTip1.Active = false;

		}

		/// <summary>
		/// Gets the content of the preview panel
		/// </summary>
		private void GetPreview(ListViewItem item, out string title, out string infos, out string content, out Image img)
		{
			// Every out value gets a default first, so callers get empty strings when the row or
			// its ViewerItem is missing.
			title = "";
			infos = "";
			content = "";
			img = null;
			if (item == null)
				return;

			ViewerItem vi = item.Tag as ViewerItem;
			if (vi == null)
				return;

			// Doubled line breaks are merged once to shorten the body. Header lines are added only
			// for non-empty name, path, from and to, and long values are limited to 120
			// characters.
			string c = vi.body.Replace("\r\n\r\n", "\r\n");
			string desc = "";
			if (vi.name != "")
				desc += LanguageService.GetResourceString("Preview.Name") + ": " + vi.name + "\r\n";
			if (vi.path != "")
				desc += LanguageService.GetResourceString("Preview.Path") + ": " + Support.Restrict(vi.path, 120) + "\r\n";
			if (vi.fromDisplay != "")
				desc += LanguageService.GetResourceString("Preview.From") + ": " + Support.Restrict(vi.fromDisplay, 120) + "\r\n";
			if (vi.toDisplay != "")
				desc += LanguageService.GetResourceString("Preview.To") + ": " + Support.Restrict(vi.toDisplay, 120) + "\r\n";

			title = Support.Restrict(vi.subject, 120);
			content = c;

			// For specific Outlook item types, their own data comes first and the body follows
			// after a blank line.
			if (vi.isSpecificOutlookItem())
			{
				content = vi.GetSpecificData();
				content += "\r\n\r\n" + c;
			}

			infos = desc;
		}

		/// <summary>
		/// Shows the content of the preview panel
		/// </summary>
		private void ShowPreviewPanel(ListView lv, ListViewItem lvi)
		{
			// A null row hides the panel instead of leaving stale content.
			if (lvi == null)
			{
				previewPanel1.ShowPanel(false);
				return;
			}

			ViewerItem vi = lvi.Tag as ViewerItem;
			if (vi != null)
			{
				string title = "";
				string infos = "";
				string c = "";
				Image img = null;
				GetPreview(lvi, out title, out infos, out c, out img);

				if (!vi.AllowDisplay)
				{
					c = Support.TrimText(c, 3) + "...";
					title = Support.TrimText(title, 3) + "...";
					infos = Support.TrimText(infos, 3) + "...";
				}

				// The same marks from _currentQuery are passed to content, infos and title, so
				// query terms are highlighted in all three.
				previewPanel1.SetContent(c, GetMarks(_currentQuery));
				previewPanel1.SetInfos(infos, GetMarks(_currentQuery));
				previewPanel1.SetTitle(title, GetMarks(_currentQuery));

				if (ApplicationBase.SearchDialogSettings.DetailsImagePanel == ImagePanelMode.Off)
					previewPanel1.ShowImage("", false);
				else if (Support.isImage(vi.filename))
				{
					string imgpath = vi.path;
					bool isAttachment = false;
					// Attachments have no file on disk, so the image is saved locally first and
					// the panel is told it came from an attachment.
					if (vi.isAttachment())
					{
						imgpath = SaveAttachmentToLocalFile(vi, new ArrayList());
						isAttachment = true;
					}
					previewPanel1.Mode = ApplicationBase.SearchDialogSettings.DetailsImagePanel;
					previewPanel1.ShowImage(imgpath, isAttachment);
				}
				else
					previewPanel1.ShowImage("", false);

				previewPanel1.ShowPanel(true);
			}
			else
				previewPanel1.ShowPanel(false);
		}

		/// <summary>
		/// Collects highlight terms from a Lucene query by recursing into BooleanQuery clauses and
		/// taking the text of TermQuery and PhraseQuery terms. Other query types add nothing, and a
		/// null query gives an empty list. Duplicates and one-character terms are filtered at every
		/// level.
		/// </summary>
		private ArrayList GetMarks(Query query)
		{
			ArrayList result = new ArrayList();

			if (query == null)
				return result;

			if (query is BooleanQuery)
			{
				BooleanQuery bq = query as BooleanQuery;
				for (int i = 0; i < bq.GetClauses().Length; i++)
				{
					BooleanClause clause = bq.GetClauses()[i];
					ArrayList subresult = GetMarks(clause.Query);
					result.AddRange(subresult);
				}
			}

			if (query is TermQuery)
			{
				TermQuery tq = query as TermQuery;
				result.Add(new MarkItem(tq.Term.Text, false));
			}

			if (query is PhraseQuery)
			{
				PhraseQuery pq = query as PhraseQuery;
				for (int i = 0; i < pq.GetTerms().Length; i++)
				{
					Lucene.Net.Index.Term term = pq.GetTerms()[i];
					result.Add(new MarkItem(term.Text, false));
				}
			}

			result = FilterDoubleMarks(result);

			return result;
		}

		/// <summary>
		/// Filter double marks, so that highlighting is ok for regex query marks
		/// </summary>
		private ArrayList FilterDoubleMarks(ArrayList marks)
		{
			ArrayList need = new ArrayList();
			for (int i = 0; i < marks.Count; i++)
			{
				bool contains = false;
				MarkItem current = marks[i] as MarkItem;
				for (int j = 0; j < need.Count; j++)
				{
					MarkItem was = need[j] as MarkItem;

					if (was._text == current._text)
					{
						contains = true;
						break;
					}
				}

				if (!contains)
				{
					if (current._text.Trim().Length > 1)
						need.Add(current);
				}
			}

			return need;
		}

		// Determines the split value in the middle for small screen resolutions
		private int GetSplitPosition(int screen, int prefered)
		{
			// For example, screen 1000 and preferred 600 give 500 because 1200 exceeds 1000, while
			// preferred 300 gives 700.
			if (2 * prefered > screen)
				return screen / 2;	// Split in the middle is not too nice

			return screen - prefered;
		}

		#endregion

		#region ListView Events
		
		private void listView1_VirtualItemsSelectionRangeChanged(object sender, ListViewVirtualItemsSelectionRangeChangedEventArgs e)
		{
			SelectionChanged(sender as ListView);
		}

		private void listView1_SelectedIndexChanged(object sender, EventArgs e)
		{
			SelectionChanged(sender as ListView);
		}

		/// <summary>
		/// Updates buttons and the "n selected" status, records the first selected row in
		/// _selectedLVI (cleared when nothing is selected), and previews it. Any exception is
		/// swallowed so selection events never break the UI.
		/// </summary>
		void SelectionChanged(ListView lv)
		{
			UpdateButtonStates();
			try
			{
				if (lv.SelectedIndices.Count == 0)
				{
					ShowSelectedItems("");
					_selectedLVI = null;
				}
				else
				{
					ShowSelectedItems(lv.SelectedIndices.Count.ToString() + LanguageService.GetResourceString("SearchSelected"));
				}

				if (lv.SelectedIndices.Count >= 1)
				{
					ListViewItem lvi = lv.Items[lv.SelectedIndices[0]];
					_selectedLVI = lvi;
				}

				ShowPreview(lv, _selectedLVI);
			}
			catch (Exception)
			{
				// ignore
			}
		}

		private void listView1_MouseLeave(object sender, EventArgs e)
		{
			// When the pointer leaves the list, the preview goes back from the hovered item to the
			// selected one. ShowPreview ignores null, so nothing changes without a selection.
			ListView lv = sender as ListView;

			if (_selectedLVI != null)
				ShowPreview(lv, _selectedLVI);
			else
				ShowPreview(lv, null);
		}

		private void listView1_MouseEnter(object sender, EventArgs e)
		{
		}

		private void listView_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				// Hover preview runs only when MouseOverPreview is enabled.
				if (!ApplicationBase.SearchDialogSettings.MouseOverPreview)
					return;

				ListView lv = sender as ListView;
				ListViewItem lvi = lv.GetItemAt(e.X, e.Y);

				// Over empty space the tooltip state is reset, so moving back onto the same item
				// shows it again.
				if (lvi == null)
				{
					_lastToolTipViewerItem = null;
					toolTip1.RemoveAll();
					_currentToolTipItem = null;
					return;
				}

				ViewerItem vi = lvi.Tag as ViewerItem;
				// The preview is rebuilt only when the pointer reaches a different item, not on
				// every pixel of movement over the same row.
				if (vi != _lastToolTipViewerItem)
				{
					ShowPreview(lv, lvi);
					_lastToolTipViewerItem = vi;
				}
			}
			catch (Exception ex)
			{
				Logger.LogToFile("Move", ex);
			}
		}

		/// <summary>
		/// Routes a preview to the tooltip in Popup mode and to the split panel in the other
		/// non-Off modes. Off mode and null rows are ignored.
		/// </summary>
		private void ShowPreview(ListView lv, ListViewItem lvi)
		{
			if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Off)
				return;

			if (lvi == null)
				return;

			ViewerItem vi = lvi.Tag as ViewerItem;
			if (vi != null)
			{
				if (ApplicationBase.SearchDialogSettings.DetailsPanel == DetailsPanelMode.Popup)
				{
					ShowPreviewTooltip(lv, lvi);
				}
				else
				{
					ShowPreviewPanel(lv, lvi);
				}
			}
		}
		#endregion
	}
}

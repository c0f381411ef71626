/*
 * Runs one search for the dialog on a worker thread and hands the results to a viewer. Start
 * builds the query text with GetSearchString and parses it through a QueryParser subclass that
 * rewrites the dialog's short field names into one or more index fields. It then runs the query
 * with a hit limit and turns each hit into a ViewerItem. The items go either to the analytics or,
 * in batches, to the result tabs. The three public fields must be set before Start, and every exit
 * except a thread abort tells the viewer the job has finished.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;

namespace Belmetra
{
    /// <summary>
    /// The search behind SearchDialog._myViewerJob: runs the query of _searchInfo on the searcher
    /// of ApplicationBase.App.Index and reports every hit to _viewer (result tabs, or the
    /// analytics when _createanalysis is set). Start runs on its own thread.
    /// </summary>
    public class SearchJob
    {
        public SearchJobViewer _viewer;
        public bool _createanalysis;
        public SearchInfo _searchInfo;

        public void Start()
        {
            // Taken before any work, so the reported time covers parsing, searching and building
            // the list.
            DateTime started = DateTime.Now;
            try
            {
                IndexSearcher searcher = ApplicationBase.App.Index.Searcher;
                // Null when SearchIndex.GetSearcher opened nothing or CloseSearcher ran; the job
                // then ends at once with a message.
                if (searcher == null)
                {
                    _viewer.StatusCrossThreading(LanguageService.GetResourceString("SearchJobIndexIsEmpty"));
                    Finish();
                    return;
                }
                Query query;
                try
                {
                    // Only a ParseException is handled here, turning bad syntax into a message
                    // plus the search assistant; other failures fall to the outer catch.
                    query = ParseQuery(_searchInfo.GetSearchString());
                }
                catch (ParseException ex)
                {
                    Logger.LogToFile("Query " + _searchInfo.GetSearchString(), ex);
                    _viewer.StatusCrossThreading(LanguageService.GetResourceString("SearchJobSearchQueryCannot"));
                    _viewer.ShowSearchAssistentCrossThreading(true);
                    Finish();
                    return;
                }
                _viewer.SetCurrentQuery(query);

                // A per-search limit wins over the settings limit; e.g. MaxResults 0 with a
                // setting of 500 gives 500. Analytics, or a limit of zero or below, uses
                // Lucene_Core.MaxHits so every hit up to that cap is counted.
                int max = _searchInfo.MaxResults > 0 ? _searchInfo.MaxResults : ApplicationBase.App.Settings.MaxSearchResults;
                if (_createanalysis || max <= 0) max = Lucene_Core.MaxHits;
                TopDocs hits = searcher.Search(query, max);
                // Asked once per search rather than once per hit.
                bool full = ApplicationBase.LSPR.HasFullPermissions();
                List<ViewerItem> items = new List<ViewerItem>();
                foreach (ScoreDoc sd in hits.ScoreDocs)
                {
                    ViewerItem vi = new ViewerItem(searcher.Doc(sd.Doc));
                    // The unread filter runs after the hit limit, so fewer than max items can
                    // appear; an item whose read state cannot be read counts as read and is
                    // dropped.
                    if (_searchInfo.OnlyUnread && !IsUnread(vi)) continue;
                    // The free version shows in full only local files (indexed only where allowed
                    // in free) and the items of the primary store, known by its lower-case name.
                    vi.AllowDisplay = full || vi.isLocalFile() || vi.store.ToLower() == ApplicationBase.PrimaryPSTStoreID;
                    items.Add(vi);
                }
                // Oldest first, as StartSearch marks the date column (ascending).
                items.Sort(delegate(ViewerItem a, ViewerItem b) { return a.Date.CompareTo(b.Date); });

                // Analytics gets every item with no tab refresh and signals the end itself, so
                // Finish is not reached on this path.
                if (_createanalysis)
                {
                    foreach (ViewerItem vi in items) _viewer.AddItemToStat(vi);
                    _viewer.ShowShownStatusDisplayedElementsCrossThreading(LanguageService.GetResourceString("SearchJobDisplayedItemsStats") + items.Count);
                    _viewer.StatusCrossThreading(LanguageService.GetResourceString("SearchJobStatsDone") + Support.ConvertTimeSpan(DateTime.Now - started));
                    _viewer.JobFinishedStatsCrossThreading();
                    return;
                }
                for (int i = 0; i < items.Count; i++)
                {
                    _viewer.AddItemToTabPages(items[i]);
                    // Refreshes the list view and tab counts after every 200 items (i = 199, 399,
                    // ...), so long result lists appear in steps; the Report after the loop covers
                    // the rest.
                    if (i % 200 == 199) Report();
                }
                Report();
                if (items.Count == 0)
                    _viewer.StatusCrossThreading(LanguageService.GetResourceString("SearchJobNoSearchResults"));
                else
                    _viewer.StatusCrossThreading(hits.TotalHits + LanguageService.GetResourceString("SearchJobItemsFoundIn") + Support.ConvertTimeSpan(DateTime.Now - started));
                // TotalHits counts every match in the index, so a limit of 500 with 1200 matches
                // reads "500 / 1200"; the second figure is left out when all matches are shown.
                _viewer.ShowShownStatusDisplayedElementsCrossThreading(LanguageService.GetResourceString("SearchJobDisplayedItems") + items.Count + (hits.TotalHits > items.Count ? " / " + hits.TotalHits : ""));
            }
            catch (ThreadAbortException)
            {
                // An aborted thread ends without a status text or a finish callback to the viewer.
                return;
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Search job", ex);
                _viewer.StatusCrossThreading(LanguageService.GetResourceString("SearchJobSearchingFailed"));
            }
            // Reached after the tab results are shown and after a general failure.
            Finish();
        }

        void Report()
        {
            _viewer.UpdateCurrentListViewSizeCrossThreading();
            _viewer.UpdateSearchTabResultsCrossThreading();
        }

        void Finish()
        {
            if (_createanalysis)
                _viewer.JobFinishedStatsCrossThreading();
            else
                _viewer.JobFinishedCrossThreading();
        }

        /// <summary>Mails are asked for their read state through the Redemption session.</summary>
        static bool IsUnread(ViewerItem vi)
        {
            try
            {
                // The item is opened read-only by its entry and store ids, and UnRead is then
                // fetched by late binding through reflection.
                object mail = ApplicationBase.RedemptionSessionCOM.GetMessageFromID(vi.EntryID, vi.StoreEntryID, Redemption.RDO_OPEN_OPTIONS.olReadOnlyItem);
                return (bool)mail.GetType().InvokeMember("UnRead", BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.Instance, null, mail, null);
            }
            catch (Exception ex)
            {
                Logger.LogToFile("Read state", ex);
            }
            // Any failure yields false, so under OnlyUnread the item is left out.
            return false;
        }

        /// <summary>Parses the query text; the field names the dialog writes meet the index's fields.</summary>
        public static Query ParseQuery(string text)
        {
            SearchQueryParser parser = new SearchQueryParser();
            // Lets terms such as *port start with a wildcard, which the classic parser refuses by
            // default.
            parser.AllowLeadingWildcard = true;
            return parser.Parse(text);
        }

        /// <summary>
        /// The query field names of the dialog ("from", "date", ...) and the ResourceStrings ids of
        /// the index fields MailIndexer writes for them.
        /// </summary>
        static readonly Dictionary<string, int[]> _fields = new Dictionary<string, int[]>
        {
            { "date", new int[] { -2120218779 } },
            { "from", new int[] { -2120074161, -2120074196 } },
            { "to", new int[] { -2120074190, -2120074219 } },
            { "subject", new int[] { -2120074131 } },
            { "folder", new int[] { -2120073768 } },
            { "store", new int[] { -2120172693 } },
            { "itemtype", new int[] { -2120218805 } },
            { "category", new int[] { -2120073730 } },
            { "name", new int[] { -2120060169, -2120074157 } },
            { "filename", new int[] { -2120074170 } },
            { "attachment", new int[] { -2120202979 } },
            { "extension", new int[] { -2120074235 } },
            { "location", new int[] { -2120074225 } },
            { "body", new int[] { -2120218766 } },
            { "path", new int[] { -2120066699 } },
        };

        class SearchQueryParser : QueryParser
        {
            /// <summary>
            /// Terms with no field go to the default field given by this resource id, and their
            /// text is analysed with the index's analyzer.
            /// </summary>
            public SearchQueryParser() : base(Lucene.Net.Util.LuceneVersion.LUCENE_48, ResourceStrings.Get(-2120069725), Lucene_Core.GetAnalyzer())
            {
            }

            static string[] Map(string field)
            {
                int[] ids;
                // Names are matched case-insensitively; an unknown name, such as a raw index
                // field, passes through unchanged as the only field.
                if (field == null || !_fields.TryGetValue(field.ToLower(), out ids)) return new string[] { field };
                return Array.ConvertAll(ids, id => ResourceStrings.Get(id));
            }

            Query Each(string field, Func<string, Query> make)
            {
                string[] fields = Map(field);
                // A single field needs no wrapper; several fields are joined with SHOULD, so
                // "from:x" matches either mapped field, and null parts are skipped.
                if (fields.Length == 1) return make(fields[0]);
                BooleanQuery bq = new BooleanQuery();
                foreach (string f in fields)
                {
                    Query q = make(f);
                    if (q != null) bq.Add(q, Occur.SHOULD);
                }
                return bq;
            }

            protected override Query GetFieldQuery(string field, string queryText, bool quoted)
            {
                // Each mapped field gets the analysed query ORed with the whole-word regexp from
                // Stored, which receives the typed name to tell whether a mapping took place.
                return Each(field, f => Or(base.GetFieldQuery(f, queryText, quoted), Stored(field, f, queryText)));
            }

            protected override Query GetFieldQuery(string field, string queryText, int slop)
            {
                return Each(field, f => Or(base.GetFieldQuery(f, queryText, slop), Stored(field, f, queryText)));
            }

            /// <summary>
            /// Fields stored as they are (the recipients' names and addresses, "a; b") also match
            /// the text as whole words of theirs, whatever the case ("alice" in "Sam; Alice Berger").
            /// </summary>
            static Query Stored(string field, string f, string text)
            {
                // When the name came through unmapped, no regexp is added and only the analysed
                // query is used.
                if (f == field) return null;
                // Each letter becomes a two-case class and every character that is neither a
                // letter nor a digit is escaped, so "al.i" becomes "[aA][lL]\.[iI]"; digits stay
                // as they are.
                string word = Regex.Replace(text, @"\p{L}|[^\p{L}\p{N}]", m => char.IsLetter(m.Value[0]) ? "[" + m.Value.ToLower() + m.Value.ToUpper() + "]" : "\\" + m.Value);
                // A regexp query must match the whole term, so the word either fills it or is
                // bounded by the start, a space, ";" or "<" before and the end, a space, ";" or
                // ">" after.
                return new RegexpQuery(new Term(f, "(.*[ ;<])?" + word + "([ ;>].*)?"));
            }

            protected override Query GetRangeQuery(string field, string part1, string part2, bool startInclusive, bool endInclusive)
            {
                // Ranges get no regexp; with several mapped fields the same range is ORed across
                // them.
                return Each(field, f => base.GetRangeQuery(f, part1, part2, startInclusive, endInclusive));
            }

            protected override Query GetPrefixQuery(string field, string termStr)
            {
                return Each(field, f => base.GetPrefixQuery(f, termStr));
            }

            protected override Query GetWildcardQuery(string field, string termStr)
            {
                return Each(field, f => base.GetWildcardQuery(f, termStr));
            }

            static Query Or(Query a, Query b)
            {
                // Stored returns null for unmapped fields, and then the other query is returned
                // alone without a wrapper.
                if (a == null || b == null) return a ?? b;
                BooleanQuery bq = new BooleanQuery();
                bq.Add(a, Occur.SHOULD);
                bq.Add(b, Occur.SHOULD);
                return bq;
            }
        }
    }
}

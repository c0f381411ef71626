/*
 * Counts Outlook-style items by period and type for a statistics list view. StatItem holds six
 * counters (files, appointments, tasks, sent, received, total) for one year, month, day, weekday
 * or overall scope, and can give its date range and a bar width for a chosen column. Statistic
 * keeps five hashtables of StatItems, keyed by zero-padded date strings or weekday names.
 * AddStatItemVI classifies each ViewerItem and increments the matching bucket in every table, then
 * raises a running maximum item for each table. CreateYear and CreateMonth pre-fill zero-count
 * buckets, and Clear resets everything and refills only the weekday buckets.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Configuration.Install;
using Microsoft.Office.Interop.Outlook;
using System.IO;
using Lucene.Net.Index;

namespace Belmetra
{
	/// <summary>
	/// Object representing an item in the LV for statistics
	/// </summary>
	public class StatItem : LVGraphicalItem
	{
		/// <summary>
		/// Scope decides which of Year, Month and Day are used; for DayOfWeek, Total and Unknown,
		/// GetStart and GetEnd both return DateTime.MinValue.
		/// </summary>
		public StatScope Scope = StatScope.Unknown;

		public int Year;
		public int Month;		
		public int Day;
		public DayOfWeek DayOfWeek = DayOfWeek.Monday;
		
		public int IncludedDays;
		
		public DateTime Date = DateTime.MinValue;

		public int Files;
		public int Appointments;
		public int Tasks;
		public int Sent;
		public int Received;
		public int Total;

		/// <summary>
		/// Sums all six counters; every item counted by AddStatItemVI raises Total, so a bucket
		/// that received any item is not empty.
		/// </summary>
		public bool isEmpty()
		{
			int i = Files + Appointments + Tasks + Sent + Received + Total;
			return (i == 0);
		}

		/// <summary>
		/// Inclusive start of the interval, e.g. Month scope with Year 2020 and Month 2 gives
		/// 2020-02-01.
		/// </summary>
		public DateTime GetStart()
		{
			if (Scope == StatScope.Year)
				return new DateTime(Year, 1, 1);

			if (Scope == StatScope.Month)
				return new DateTime(Year, Month, 1);

			if (Scope == StatScope.Day)
				return new DateTime(Year, Month, Day, 0, 0, 0);

			return DateTime.MinValue;
		}

		/// <summary>
		/// Exclusive end, one unit after GetStart; for December 2020 AddMonths gives 2021-01-01, so
		/// DateTime handles the year rollover.
		/// </summary>
		public DateTime GetEnd()
		{
			if (Scope == StatScope.Year)
			{
				DateTime d = GetStart();
				return d.AddYears(1);
			}

			if (Scope == StatScope.Month)
			{
				DateTime d = GetStart();
				return d.AddMonths(1);
			}

			if (Scope == StatScope.Day)
			{
				return GetStart().AddDays(1);
			}

			return DateTime.MinValue;
		}

		public DateInterval GetInterval()
		{
			DateInterval di = new DateInterval();
			di.start = GetStart();
			di.end = GetEnd();
			return di;
		}

		public StatItem()
		{
		}

		/// <summary>
		/// Copies every date part whatever the scope, so a Month bucket built here keeps the item's
		/// exact Date and Day, unlike StatItem(y, m), which uses the first of the month.
		/// </summary>
		public StatItem(DateTime d, StatScope scope)
		{
			this.Year = d.Year;
			this.Month = d.Month;
			this.Day = d.Day;
			this.Date = d;
			this.DayOfWeek = d.DayOfWeek;
			this.Scope = scope;
		}

		public StatItem(int y)
		{
			this.Year = y;
			this.Date = new DateTime(y, 1, 1);
			this.Scope = StatScope.Year;
		}

		/// <summary>
		/// A weekday bucket has no calendar date: Year, Month and Day stay zero and Date stays
		/// MinValue.
		/// </summary>
		public StatItem(DayOfWeek dow)
		{
			this.DayOfWeek = dow;
			this.Scope = StatScope.DayOfWeek;
		}

		public StatItem(int y, int m)
		{
			this.Year = y;
			this.Month = m;
			this.Date = new DateTime(y, m, 1);
			this.Scope = StatScope.Month;
		}

		public StatItem(int y, int m, int d)
		{
			this.Year = y;
			this.Month = m;
			this.Day = d;
			this.Date = new DateTime(y, m, d);
			this.DayOfWeek = Date.DayOfWeek;
			this.Scope = StatScope.Day;
		}

		/// <summary>
		/// The localized format receives Total, Sent and Received as arguments 0, 1 and 2.
		/// </summary>
		internal string GetOverview()
		{
			return string.Format(LanguageService.GetResourceString("StatSelectionOverview"), 
				Total.ToString(), Sent.ToString(), Received.ToString());
		}

		int LVGraphicalItem.GetWidth(object col)
		{
			// col must be a boxed StatSortType or the cast throws; the raw count is used as the
			// width, and unmatched sort types give 0.
			StatSortType t = (StatSortType) col;
			if (t == StatSortType.Total) return Total;
			if (t == StatSortType.Sent) return Sent;
			if (t == StatSortType.Received) return Received;
			if (t == StatSortType.Task) return Tasks;
			if (t == StatSortType.File) return Files;
			if (t == StatSortType.Appointment) return Appointments;
			return 0;
		}

		/// <summary>
		/// Takes the maximum field by field, so each counter of the result can come from a
		/// different bucket.
		/// </summary>
		internal void SetMax(StatItem si)
		{
			// Maxima
			if (si.Files > Files) Files = si.Files;
			if (si.Appointments > Appointments) Appointments = si.Appointments;
			if (si.Tasks > Tasks) Tasks = si.Tasks;
			if (si.Sent > Sent) Sent = si.Sent;
			if (si.Received > Received) Received = si.Received;
			if (si.Total > Total) Total = si.Total;
		}

		internal void Add(StatItem si)
		{
			Total += si.Total;
			Received += si.Received;
			Sent += si.Sent;
			Tasks += si.Tasks;
			Files += si.Files;
			Appointments += si.Appointments;
		}
	}


	/// <summary>
	/// This Class computes information for the Calendar
	/// Pay attention with indexing: both "day" and "dayOfWeek"
	/// start
	/// day: 1 (--> 01.)
	/// month: 1 (--> January)
	/// dayOfWeek: 1 --> Monday
	/// 
	/// Inverval: Left inclusive, right exclusive
	/// </summary>
	public class Statistic
	{
		/// <summary>
		/// Sole key of TableTotal.
		/// </summary>
		private const string totalKey = "all";

		// statistics table
		public System.Collections.Hashtable TableDays = new System.Collections.Hashtable();
		/// <summary>
		/// Keys: years "yyyy", months "yyyy-MM", days "yyyy-MM-dd", weekdays the enum name such as
		/// "Monday".
		/// </summary>
		public System.Collections.Hashtable TableYears = new System.Collections.Hashtable();
		public System.Collections.Hashtable TableMonths = new System.Collections.Hashtable();
		public System.Collections.Hashtable TableDaysOfWeek = new System.Collections.Hashtable();
		public System.Collections.Hashtable TableTotal = new System.Collections.Hashtable();

		/// <summary>
		/// One running maximum per table, all starting at zero and raised after every added item.
		/// </summary>
		public StatItem maxDay = new StatItem();
		public StatItem maxYear = new StatItem();
		public StatItem maxMonth = new StatItem();
		public StatItem maxDaysOfWeek = new StatItem();
		public StatItem maxTotal = new StatItem();

		// default constructor
		public Statistic()
		{
			// Weekday buckets come first, then the current month with all its days.
			CreateWeekDays();
			
			// update current month
			CreateMonth(System.DateTime.Now);
		}

		private void CreateWeekDays()
		{
			CreateWeekDay(DayOfWeek.Monday);
			CreateWeekDay(DayOfWeek.Thursday);
			CreateWeekDay(DayOfWeek.Wednesday);
			CreateWeekDay(DayOfWeek.Tuesday);
			CreateWeekDay(DayOfWeek.Friday);
			CreateWeekDay(DayOfWeek.Saturday);
			CreateWeekDay(DayOfWeek.Sunday);
		}

		/// <summary>
		/// Adds only when missing, so repeated calls keep existing counts.
		/// </summary>
		private void CreateWeekDay(DayOfWeek dayOfWeek)
		{
			string skey = dayOfWeek.ToString();
			if (TableDaysOfWeek[skey] == null)
				TableDaysOfWeek.Add(skey, new StatItem(dayOfWeek));
		}

		// Cannot handle unchanged items that span multiple months but that's not a problem
		// for we are dealing only with single entities.
		public void AddStatItemVI(ViewerItem vi)
		{
			// there must be no items before 1980!?!
			if (vi.Date.Year < 1980)
				return;

			// Create years
			if (vi.Date.Year < System.DateTime.Now.Year)
				CreateYear(vi.Date.Year);

			// Create months
			if (vi.Date.Month < System.DateTime.Now.Month)
				if (vi.Date.Year <= System.DateTime.Now.Year)
					CreateMonth(vi.Date);

			// Create total
			if (TableTotal[totalKey] == null)
			{
				// The total bucket is created lazily on the first item, because neither the
				// constructor nor Clear creates it.
				StatItem si = new StatItem();
				si.Scope = StatScope.Total;
				TableTotal.Add(totalKey, si);
			}

			// Get key values
			string ldKey = GetYearKey(vi.Date);	// year
			// Uses the enum name, matching the keys made by CreateWeekDay, so counts land in the
			// pre-filled weekday buckets.
			string ldowKey = vi.Date.DayOfWeek.ToString();
			string ddKey = GetDayKey(vi.Date);

			string lmKey = GetMonthKey(vi.Date);

			// Check empty statistics
			if (TableYears[ldKey] == null)
				TableYears.Add(ldKey, new StatItem(vi.Date.Year));
			// Covers periods the pre-fill skipped: if now is June 2024, an item from August 2023
			// runs CreateYear(2023), one from March 2024 runs CreateMonth, but one from March 2025
			// gets its year, month and day buckets only here.
			if (TableMonths[lmKey] == null)
				TableMonths.Add(lmKey, new StatItem(vi.Date, StatScope.Month));
			if (TableDays[ddKey] == null)
				TableDays.Add(ddKey, new StatItem(vi.Date, StatScope.Day));
			if (TableDaysOfWeek[ldowKey] == null)
				TableDaysOfWeek.Add(ldowKey, new StatItem(vi.Date, StatScope.DayOfWeek));
			
			StatItem siTotal = (TableTotal[totalKey] as StatItem);
			StatItem siYears = (TableYears[ldKey] as StatItem);
			StatItem siMonth = (TableMonths[lmKey] as StatItem);
			StatItem siDay = (TableDays[ddKey] as StatItem);
			StatItem siDayOfWeek = (TableDaysOfWeek[ldowKey] as StatItem);

			// Increment total values
			siYears.Total++;
			siMonth.Total++;
			siDay.Total++;
			siDayOfWeek.Total++;

			// Every item raises Total once in all five buckets, whatever its type.
			siTotal.Total++;

			// Mails...
			if (vi.isMail())
			{
				// Determine Sent or Received
				if (ApplicationBase.App.Settings.IsOwner(vi.to))
				{
					// A mail whose vi.to is the owner counts as received; a mail is never counted
					// as appointment, task or file.
					siYears.Received++;
					siMonth.Received++;
					siDay.Received++;
					siDayOfWeek.Received++;
					siTotal.Received++;
				}
				else
				{
					// Any other mail counts as sent.
					siYears.Sent++;
					siMonth.Sent++;
					siDay.Sent++;
					siDayOfWeek.Sent++;
					siTotal.Sent++;
				}
			}				
			else
			{
				// b tracks whether the item matched a type; an item that is both an appointment or
				// meeting and a task is counted in both columns but in Total only once.
				bool b = false;
				if (vi.isAppointment() || vi.isMeeting())
				{
					siYears.Appointments++;
					siMonth.Appointments++;
					siDay.Appointments++;
					siDayOfWeek.Appointments++;
					siTotal.Appointments++;
					b = true;
				}

				if (vi.isTask())
				{
					siYears.Tasks++;
					siMonth.Tasks++;
					siDay.Tasks++;
					siDayOfWeek.Tasks++;
					siTotal.Tasks++;
					b = true;
				}

				// Attachments...
				if (b == false)
				{
					// Non-mail items that are neither appointment, meeting nor task count as
					// files.
					siYears.Files++;
					siMonth.Files++;
					siDay.Files++;
					siDayOfWeek.Files++;
					siTotal.Files++;
				}
			}

			// Keep the maxima:
			maxDay.SetMax(siDay);
			// Counters only rise between Clear calls, so each maximum only grows.
			maxDaysOfWeek.SetMax(siDayOfWeek);
			maxMonth.SetMax(siMonth);
			maxYear.SetMax(siYears);
			maxTotal.SetMax(siTotal);
		}

		// private ViewerItem methods
		private string GetDayKey(DateTime dateTime)
		{
			return GetDayKey(dateTime.Year, dateTime.Month, dateTime.Day);
		}

		private string GetMonthKey(DateTime dateTime)
		{
			return GetMonthKey(dateTime.Year, dateTime.Month);
		}

		private string GetYearKey(DateTime dateTime)
		{
			return GetYearKey(dateTime.Year);
		}

		// parameterized methods
		private string GetYearKey(int y)
		{
			// Pads to four digits, e.g. 987 gives "0987".
			return y.ToString("0000");	
		}

		private string GetDayKey(int y, int m, int d)
		{
			// Zero padding makes keys sort as text in date order, e.g. "2024-03-05" before
			// "2024-11-01".
			return y.ToString("0000") + "-" + m.ToString("00") + "-" + d.ToString("00");
		}

		private string GetMonthKey(int y, int m)
		{
			return y.ToString("0000") + "-" + m.ToString("00");
		}

		internal void Clear()
		{
			// TableTotal is cleared with the other tables, so the "all" item starts empty too.
			TableTotal.Clear();
			TableYears.Clear();
			TableDays.Clear();
			TableDaysOfWeek.Clear();
			TableMonths.Clear();
			
			// Fresh objects replace the maxima, so a reference read before Clear keeps the old
			// values.
			maxDay = new StatItem();
			maxYear = new StatItem();
			maxMonth = new StatItem();
			maxDaysOfWeek = new StatItem();
			maxTotal = new StatItem();
			
			// Unlike the constructor, the current month is not pre-filled again.
			CreateWeekDays();
		}
		
		internal void CreateYear(int y)
		{
			// If the year key already exists, its months and days are not filled again.
			if (TableYears [GetYearKey(y)] != null)
				return;

			TableYears.Add(GetYearKey(y), new StatItem(y));

			// For 2024 this adds 12 month buckets and 366 day buckets, since DaysInMonth counts
			// February 29.
			for (int m=1;m<=12;m++) 
			{
				string lmKey = GetMonthKey(y, m);
				if (TableMonths[lmKey] == null)
					TableMonths.Add(lmKey, new StatItem(y, m));

				int days = DateTime.DaysInMonth(y, m);
				for (int d=1;d<=days;d++)
				{
					string lkey = GetDayKey(y, m, d);
					if (TableDays[lkey] == null)
						TableDays.Add(lkey, new StatItem(y, m, d));
				}
			}
		}

		internal void CreateMonth(DateTime date)
		{
			// A month key already present, even one added lazily by AddStatItemVI, stops the day
			// pre-fill.
			if (TableMonths[GetMonthKey(date)] != null)
				return;

			TableMonths.Add(GetMonthKey(date), new StatItem(date.Year, date.Month));

			int days = DateTime.DaysInMonth(date.Year, date.Month);
			for (int d=1;d<=days;d++)
			{
				string lkey = GetDayKey(date.Year, date.Month, d);
				if (TableDays[lkey] == null)
					TableDays.Add(lkey, new StatItem(date.Year, date.Month, d));
			}
		}
	}
}

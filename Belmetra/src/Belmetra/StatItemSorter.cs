/*
 * Orders analytics rows for the list view. Compare reduces each row's StatItem to a long through
 * Value, for the property set by PropertyToSort. It flips the sign when the order is descending.
 * SetCol should run on each column click, before sorting, so that the direction toggles.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// Sorts the rows of an analytics list view (StatItem in each row's Tag) by the clicked
    /// column; clicking the same column again reverses the order.
    /// </summary>
    public class StatItemSorter : IComparer
    {
        StatSortType _property = StatSortType.Date;
        int _col = -1;
        bool _ascending = true;

        public StatSortType PropertyToSort
        {
            set { _property = value; }
        }

        public void SetCol(int col)
        {
            // Clicking column 2 twice goes ascending, then descending. Clicking a different column
            // starts ascending again.
            _ascending = col == _col ? !_ascending : true;
            _col = col;
        }

        public int Compare(object x, object y)
        {
            StatItem a = (x as ListViewItem).Tag as StatItem;
            StatItem b = (y as ListViewItem).Tag as StatItem;
            // Rows without a StatItem in their Tag compare as equal.
            if (a == null || b == null) return 0;
            int r = Value(a).CompareTo(Value(b));
            return _ascending ? r : -r;
        }

        long Value(StatItem s)
        {
            switch (_property)
            {
                case StatSortType.Total: return s.Total;
                case StatSortType.Received: return s.Received;
                case StatSortType.Sent: return s.Sent;
                case StatSortType.File: return s.Files;
                case StatSortType.Appointment: return s.Appointments;
                case StatSortType.Task: return s.Tasks;
                // Makes Monday 0 and Sunday 6: Sunday gives (0+6)%7 = 6, Monday gives (1+6)%7 = 0.
                case StatSortType.DayOfWeek: return ((int)s.DayOfWeek + 6) % 7;
                case StatSortType.Year: return s.Year;
            }
            // Date, and any property not listed above, sort by the date's ticks.
            return s.Date.Ticks;
        }
    }
}

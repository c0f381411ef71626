/*
 * Event delegates and arguments for a three-state tree view and a time-span control, plus the
 * periods that statistics can cover.
 */
using System;
using Microsoft.Office.Interop.Outlook;
using Belmetra;

namespace Belmetra {
    public delegate void ThreeStateTreeViewHandler(object sender, ThreeStateTreeViewEventArgs e);
    /// <summary>
    /// The node whose check state was toggled.
    /// </summary>
    public class ThreeStateTreeViewEventArgs : EventArgs {
        /// <summary>
        /// The field is readonly, so handlers can read the node but cannot replace it.
        /// </summary>
        public readonly System.Windows.Forms.TreeNode Node;
        public ThreeStateTreeViewEventArgs(System.Windows.Forms.TreeNode node) { Node = node; }
    }
    public delegate void TimeSpanControlChangeHandler(object sender, EventArgs e);

    /// <summary>
    /// Unknown is declared last, so default(StatScope) is Day, not Unknown.
    /// </summary>
    public enum StatScope { Day, Total, Month, Year, DayOfWeek, Unknown }
    
}

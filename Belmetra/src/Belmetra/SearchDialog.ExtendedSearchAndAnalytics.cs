/*
 * Two features of the search dialog live here: an extended toolbar of per-field search boxes, and
 * a set of analytics list views that show counts per day, month, year, weekday and overall. The
 * toolbar is built once by InitExtendedToolbar. UpdateExtendedToolbar then shows or hides it from
 * the shared ExtendedToolbarSettings. GetExtendedSearchInfo turns the box texts into a SearchInfo,
 * which Return or the date dialog passes to StartSearch. For analytics, InitAnalytics must run
 * first to attach sorters and columns. AddItemToStat then feeds items into Statistic, and
 * UpdateDataAnalytics rebuilds every list view from Statistic's hashtables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AddinExpress.MSO;
using Belmetra;
using Microsoft.Office.Interop.Outlook;

namespace Belmetra
{
	public partial class SearchDialog : Form, SearchJobViewer
	{
		/// <summary>
		/// Creates every extended toolbar item, then sets sizes, key handlers, names, tooltips and
		/// captions, and adds the items to toolStripExtended. It only fills toolStripExtended,
		/// which must already exist; visibility is left to UpdateExtendedToolbar.
		/// </summary>
		private void InitExtendedToolbar() {
			// All these fields must be assigned before any property is set on them below, or those
			// lines throw NullReferenceException.
			this.extendedtoolStripButtonCustomize = new System.Windows.Forms.ToolStripButton();
			this.extendedtoolStripButtonDate = new System.Windows.Forms.ToolStripButton();
			this.extendedtoolStripTextBoxDate = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelExtension = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxExtension = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelMailfolder = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxFolder = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelAttachment = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxAttachment = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelCategories = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxCategory = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelTo = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxTo = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelFrom = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxFrom = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelArchive = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxStore = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelName = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxName = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelFilename = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxFilename = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelSubject = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxSubject = new System.Windows.Forms.ToolStripTextBox();
			this.extendedtoolStripLabelLocation = new System.Windows.Forms.ToolStripLabel();
			this.extendedtoolStripComboBoxLocation = new System.Windows.Forms.ToolStripTextBox();
			// 
			// toolStripExtended
			// 
			this.toolStripExtended.Location = new System.Drawing.Point(0, 25);
			// The text boxes below get fixed widths: 130 for the date box and 75 for each field
			// box.
			this.toolStripExtended.Name = "toolStripExtended";
			this.toolStripExtended.Size = new System.Drawing.Size(1076, 25);
			this.toolStripExtended.TabIndex = 8;
			this.toolStripExtended.Text = "";
			//
			// extendedtoolStripButtonCustomize
			//
			this.extendedtoolStripButtonCustomize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.extendedtoolStripButtonCustomize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.extendedtoolStripButtonCustomize.Size = new System.Drawing.Size(34, 22);
			this.extendedtoolStripButtonCustomize.Click += new System.EventHandler(this.toolStripButtonCustomize_Click);
			//
			// extendedtoolStripButtonDate
			//
			this.extendedtoolStripButtonDate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.extendedtoolStripButtonDate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.extendedtoolStripButtonDate.Size = new System.Drawing.Size(34, 22);
			this.extendedtoolStripButtonDate.Click += new System.EventHandler(this.toolStripButtonESDate_Click);
			//
			// extendedtoolStripTextBoxDate
			//
			this.extendedtoolStripTextBoxDate.Size = new System.Drawing.Size(130, 25);
			// Every editable box shares the same two handlers. KeyDown starts the search on
			// Return, and KeyPress swallows the newline character that Return also produces.
			this.extendedtoolStripTextBoxDate.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripTextBoxDate.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			// 
			// extendedtoolStripLabelMailfolder
			//
			this.extendedtoolStripLabelMailfolder.Size = new System.Drawing.Size(37, 22);
			//
			// extendedtoolStripComboBoxFolder
			//
			this.extendedtoolStripComboBoxFolder.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxFolder.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxFolder.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxExtension
			// 
			this.extendedtoolStripComboBoxExtension.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxExtension.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxExtension.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxStore
			//
			this.extendedtoolStripComboBoxStore.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxStore.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxStore.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxAttachment
			//
			this.extendedtoolStripComboBoxAttachment.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxAttachment.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxAttachment.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxCategory
			//
			this.extendedtoolStripComboBoxCategory.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxCategory.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxCategory.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			// 
			// extendedtoolStripComboBoxTo
			// 
			this.extendedtoolStripComboBoxTo.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxTo.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxTo.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			// 
			// extendedtoolStripComboBoxFrom
			// 
			this.extendedtoolStripComboBoxFrom.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxFrom.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxFrom.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			// 
			// extendedtoolStripComboBoxSubject
			// 
			this.extendedtoolStripComboBoxSubject.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxSubject.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxSubject.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxName
			//
			this.extendedtoolStripComboBoxName.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxName.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxName.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxFilename
			//
			this.extendedtoolStripComboBoxFilename.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxFilename.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxFilename.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// extendedtoolStripComboBoxLocation
			//
			this.extendedtoolStripComboBoxLocation.Size = new System.Drawing.Size(75, 25);
			this.extendedtoolStripComboBoxLocation.KeyDown += new KeyEventHandler(this.extended_KeyDown);
			this.extendedtoolStripComboBoxLocation.KeyPress += new KeyPressEventHandler(this.extended_KeyPress);
			//
			// set names
			//
			this.extendedtoolStripLabelLocation.Name = "extendedtoolStripLabelLocation";
			this.extendedtoolStripComboBoxLocation.Name = "extendedtoolStripComboBoxLocation";
			this.extendedtoolStripButtonCustomize.Name = "extendedtoolStripButtonCustomize";
			this.extendedtoolStripButtonDate.Name = "extendedtoolStripButtonDate";
			this.extendedtoolStripTextBoxDate.Name = "extendedtoolStripTextBoxDate";
			this.extendedtoolStripLabelMailfolder.Name = "extendedtoolStripLabelMailfolder";
			this.extendedtoolStripComboBoxFolder.Name = "extendedtoolStripComboBoxFolder";
			this.extendedtoolStripLabelArchive.Name = "extendedtoolStripLabelArchive";
			this.extendedtoolStripComboBoxStore.Name = "extendedtoolStripComboBoxStore";
			this.extendedtoolStripLabelAttachment.Name = "extendedtoolStripLabelAttachment";
			this.extendedtoolStripComboBoxAttachment.Name = "extendedtoolStripComboBoxAttachment";
			this.extendedtoolStripLabelCategories.Name = "extendedtoolStripLabelCategories";
			this.extendedtoolStripLabelTo.Name = "extendedtoolStripLabelTo";
			this.extendedtoolStripLabelFrom.Name = "extendedtoolStripLabelFrom";
			this.extendedtoolStripLabelFilename.Name = "extendedtoolStripLabelFilename";
			this.extendedtoolStripComboBoxFilename.Name = "extendedtoolStripComboBoxFilename";
			this.extendedtoolStripLabelName.Name = "extendedtoolStripLabelName";
			this.extendedtoolStripComboBoxName.Name = "extendedtoolStripComboBoxName";
			this.extendedtoolStripLabelSubject.Name = "extendedtoolStripLabelSubject";
			this.extendedtoolStripComboBoxSubject.Name = "extendedtoolStripComboBoxSubject";
			this.extendedtoolStripComboBoxFrom.Name = "extendedtoolStripComboBoxFrom";
			this.extendedtoolStripComboBoxTo.Name = "extendedtoolStripComboBoxTo";
			this.extendedtoolStripComboBoxCategory.Name = "extendedtoolStripComboBoxCategory";
			this.extendedtoolStripComboBoxExtension.Name = "extendedtoolStripComboBoxExtension";
			this.extendedtoolStripLabelExtension.Name = "extendedtoolStripLabelExtension";
			//
			// set the language-dependend tooltip texts
			//
			this.extendedtoolStripLabelLocation.ToolTipText = LanguageService.GetResourceString("SearchLVColumnLocation");
			this.extendedtoolStripComboBoxLocation.ToolTipText = LanguageService.GetResourceString("SearchLVColumnLocation");
			this.extendedtoolStripLabelExtension.ToolTipText = LanguageService.GetResourceString("SearchLVColumnExtension");
			this.extendedtoolStripComboBoxExtension.ToolTipText = LanguageService.GetResourceString("SearchLVColumnExtension");
			this.extendedtoolStripButtonCustomize.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripCustomize");
			this.extendedtoolStripButtonDate.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripDate");
			this.extendedtoolStripTextBoxDate.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripDate");
			this.extendedtoolStripLabelMailfolder.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripMailfolder");
			this.extendedtoolStripComboBoxFolder.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripMailfolder");
			this.extendedtoolStripLabelArchive.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripArchive");
			this.extendedtoolStripComboBoxStore.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripArchive");
			this.extendedtoolStripLabelAttachment.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripAttachment");
			this.extendedtoolStripComboBoxAttachment.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripAttachment");
			this.extendedtoolStripLabelFilename.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripFilename");
			this.extendedtoolStripComboBoxFilename.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripFilename");
			this.extendedtoolStripLabelName.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripName");
			this.extendedtoolStripComboBoxName.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripName");
			this.extendedtoolStripLabelSubject.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripSubject");
			this.extendedtoolStripComboBoxSubject.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripSubject");
			this.extendedtoolStripComboBoxFrom.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripFrom");
			this.extendedtoolStripLabelFrom.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripFrom");
			this.extendedtoolStripComboBoxTo.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripTo");
			this.extendedtoolStripLabelTo.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripTo");
			this.extendedtoolStripComboBoxCategory.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripCategory");
			this.extendedtoolStripLabelCategories.ToolTipText = LanguageService.GetResourceString("ETBToolTipextendedtoolStripCategory");
			//
			// set the language-dependend texts
			//
			this.extendedtoolStripLabelLocation.Text = LanguageService.GetResourceString("SearchLVColumnLocation");
			this.extendedtoolStripButtonCustomize.Text = LanguageService.GetResourceString("ETBCustomize");
			this.extendedtoolStripButtonDate.Text = LanguageService.GetResourceString("ETBDate");
			this.extendedtoolStripLabelAttachment.Text = LanguageService.GetResourceString("ETBAttachment");
			this.extendedtoolStripLabelCategories.Text = LanguageService.GetResourceString("ETBCategory");
			this.extendedtoolStripLabelArchive.Text = LanguageService.GetResourceString("ETBStore");
			this.extendedtoolStripLabelMailfolder.Text = LanguageService.GetResourceString("ETBFolder");
			this.extendedtoolStripLabelFrom.Text = LanguageService.GetResourceString("ETBFrom");
			this.extendedtoolStripLabelSubject.Text = LanguageService.GetResourceString("ETBSubject");
			this.extendedtoolStripLabelName.Text = LanguageService.GetResourceString("ETBName");
			this.extendedtoolStripLabelFilename.Text = LanguageService.GetResourceString("ETBFilename");
			this.extendedtoolStripLabelTo.Text = LanguageService.GetResourceString("ETBTo");
			this.extendedtoolStripLabelExtension.Text = LanguageService.GetResourceString("SearchLVColumnExtension");
			// Layout is suspended only around the insertion, because the property changes above
			// happen before the items belong to the strip.
			this.toolStripExtended.SuspendLayout();
			// The order of this array is the order shown on the toolbar, with each label directly
			// before its box and the shared clear button last.
			this.toolStripExtended.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.extendedtoolStripButtonDate,
            this.extendedtoolStripTextBoxDate,
            this.extendedtoolStripLabelMailfolder,
            this.extendedtoolStripComboBoxFolder,
            this.extendedtoolStripLabelArchive,
            this.extendedtoolStripComboBoxStore,
            this.extendedtoolStripLabelAttachment,
            this.extendedtoolStripComboBoxAttachment,
            this.extendedtoolStripLabelCategories,
            this.extendedtoolStripComboBoxCategory,
            this.extendedtoolStripLabelFrom,
            this.extendedtoolStripComboBoxFrom,
            this.extendedtoolStripLabelTo,
            this.extendedtoolStripComboBoxTo,
            this.extendedtoolStripLabelSubject,
            this.extendedtoolStripComboBoxSubject,
            this.extendedtoolStripLabelName,
            this.extendedtoolStripComboBoxName,
            this.extendedtoolStripLabelFilename,
            this.extendedtoolStripComboBoxFilename,
            this.extendedtoolStripLabelExtension,
            this.extendedtoolStripComboBoxExtension,
            this.extendedtoolStripLabelLocation,
            this.extendedtoolStripComboBoxLocation,
            this.toolStripButtonClear2});
			// Mono sizes a text box by its text (none: zero wide); the minimum keeps the width set above.
			foreach (ToolStripItem item in this.toolStripExtended.Items)
				if (item is ToolStripTextBox) ((ToolStripTextBox)item).TextBox.MinimumSize = new Size(item.Width, 0);
			// ResumeLayout lays the strip out once after all items and minimum sizes are in place.
			this.toolStripExtended.ResumeLayout();
        }

		/// <summary>
		/// Only refreshes the localized caption of the menu entry that opens the search-field
		/// chooser.
		/// </summary>
		private void UpdateExtendedContextMenu() {
			this.chooseSearchFieldsToolStripMenuItem.Text = LanguageService.GetResourceString("SearchDialogSearchFields");
		}

		/// <summary>
		/// Applies the current ExtendedToolbarSettings to the UI. It runs after every customization
		/// and reads the settings fresh each time, so it may be called repeatedly.
		/// </summary>
		private void UpdateExtendedToolbar() {
			// The Show Details and Hide Details buttons are kept mutually exclusive: exactly one
			// of them is visible, and it matches the opposite of the toolbar's state.
			if (ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On) {
				toolStripExtended.Visible = true;
				toolStripButtonShowDetails.Visible = false;
				toolStripButtonHideDetails.Visible = true;
			} else {
				toolStripExtended.Visible = false;
				toolStripButtonShowDetails.Visible = true;
				toolStripButtonHideDetails.Visible = false;
			}
			// Each label and its box share one flag, so a field is always shown or hidden as a
			// pair. This runs even when the toolbar itself is off, so the flags take effect as
			// soon as it is turned on.
			ExtendedToolbarSettings ss = ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings;
			extendedtoolStripButtonDate.Visible = ss.FlagDate;
			extendedtoolStripTextBoxDate.Visible = ss.FlagDate;
			extendedtoolStripLabelMailfolder.Visible = ss.FlagMailFolder;
			extendedtoolStripComboBoxFolder.Visible = ss.FlagMailFolder;
			extendedtoolStripLabelAttachment.Visible = ss.FlagAttachment;
			extendedtoolStripComboBoxAttachment.Visible = ss.FlagAttachment;
			extendedtoolStripLabelCategories.Visible = ss.FlagCategory;
			extendedtoolStripComboBoxCategory.Visible = ss.FlagCategory;
			extendedtoolStripLabelTo.Visible = ss.FlagTo;
			extendedtoolStripComboBoxTo.Visible = ss.FlagTo;
			extendedtoolStripLabelFrom.Visible = ss.FlagFrom;
			extendedtoolStripComboBoxFrom.Visible = ss.FlagFrom;
			extendedtoolStripLabelArchive.Visible = ss.FlagStore;
			extendedtoolStripComboBoxStore.Visible = ss.FlagStore;
			extendedtoolStripLabelName.Visible = ss.FlagName;
			extendedtoolStripComboBoxName.Visible = ss.FlagName;
			extendedtoolStripLabelFilename.Visible = ss.FlagFilename;
			extendedtoolStripComboBoxFilename.Visible = ss.FlagFilename;
			extendedtoolStripLabelSubject.Visible = ss.FlagSubject;
			extendedtoolStripComboBoxSubject.Visible = ss.FlagSubject;
			extendedtoolStripLabelExtension.Visible = ss.FlagExtension;
			extendedtoolStripComboBoxExtension.Visible = ss.FlagExtension;
			extendedtoolStripLabelLocation.Visible = ss.FlagLocation;
			extendedtoolStripComboBoxLocation.Visible = ss.FlagLocation;
		}

		/// <summary>
		/// Click handler of the date button; all the logic lives in ActionExtendedRestictDate.
		/// </summary>
		private void toolStripButtonESDate_Click(object sender, EventArgs e) {
			ActionExtendedRestictDate();
		}

		/// <summary>
		/// Opens the date range dialog and keeps the chosen range in _lastMin and _lastMax for the
		/// next opening. The range is passed to the search only as the formatted text of the date
		/// box.
		/// </summary>
		private void ActionExtendedRestictDate() {
			Belmetra.Search.DialogDate d = new Belmetra.Search.DialogDate();
			// The dialog is seeded with the previous range, so reopening it shows the last
			// selection rather than an empty one.
			d.SetDate(this._lastMin, this._lastMax);
			DialogResult dr = d.ShowDialog();
			// Both OK and Yes accept the range. The box text is rebuilt from the two dates by
			// Support.GetDateInterval, so any hand-typed date text is overwritten.
			if (dr == DialogResult.OK || dr == DialogResult.Yes) {
				this._lastMax = d.MaxDate;
				this._lastMin = d.MinDate;
				this.extendedtoolStripTextBoxDate.Text = Support.GetDateInterval(this._lastMin, this._lastMax);
			}
			// Yes also starts a search right away. It goes through GetExtendedSearchInfo, so the
			// new date text is already included.
			if (dr == DialogResult.Yes) {
				SearchInfo si = GetExtendedSearchInfo();
				StartSearch(si, true);
			}
		}

		/// <summary>
		/// Shared KeyDown handler for every extended text box.
		/// </summary>
		private void extended_KeyDown(object sender, KeyEventArgs e) {
			// Ctrl+A is consumed here and selects the text of the main search box
			// toolStripComboBox1, not the text of the box that has focus.
			if (e.KeyCode == Keys.A && e.Control) {
				e.Handled = true;
				e.SuppressKeyPress = true;
				this.toolStripComboBox1.SelectAll();
				return;
			}
			// Return in any extended box starts a search from all boxes at once, just as the date
			// dialog's Yes does.
			if (e.KeyCode == Keys.Return) {
				// SuppressKeyPress keeps the Return from reaching the text box as a character.
				e.Handled = true;
				e.SuppressKeyPress = true;
				SearchInfo si = GetExtendedSearchInfo();
				StartSearch(si, true);
			}
		}

		/// <summary>
		/// Collects the search criteria from the toolbar. When the extended toolbar is off, only
		/// the main search text is used, and any text left in the hidden boxes is ignored.
		/// </summary>
		private SearchInfo GetExtendedSearchInfo() {
			SearchInfo si = new SearchInfo();
			// The early return builds its own SearchInfo from the main text, so the empty object
			// created above is not used in this case.
			if (!ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.On) {
				return new SearchInfo(this.toolStripComboBox1.Text);
			}
			// Each SearchInfo field is copied verbatim from one box, so an empty box yields an
			// empty string for that field.
			si.Searchtext = this.toolStripComboBox1.Text;
			si.TextAttachment = this.extendedtoolStripComboBoxAttachment.Text;
			// TextDate carries the display string written by ActionExtendedRestictDate or typed by
			// the user, not the _lastMin and _lastMax values.
			si.TextDate = this.extendedtoolStripTextBoxDate.Text;
			si.TextMailFolder = this.extendedtoolStripComboBoxFolder.Text;
			si.TextCategory = this.extendedtoolStripComboBoxCategory.Text;
			si.TextTo = this.extendedtoolStripComboBoxTo.Text;
			si.TextFrom = this.extendedtoolStripComboBoxFrom.Text;
			si.TextName = this.extendedtoolStripComboBoxName.Text;
			si.TextFilename = this.extendedtoolStripComboBoxFilename.Text;
			si.TextSubject = this.extendedtoolStripComboBoxSubject.Text;
			si.TextStore = this.extendedtoolStripComboBoxStore.Text;
			si.TextExtension = this.extendedtoolStripComboBoxExtension.Text;
			si.TextLocation = this.extendedtoolStripComboBoxLocation.Text;
			return si;
		}

		/// <summary>
		/// Marks carriage return and line feed as handled, so these characters never reach any of
		/// the extended boxes.
		/// </summary>
		private void extended_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == '\r' || e.KeyChar == '\n') {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Menu handler that opens the chooser for the visible search fields.
		/// </summary>
		private void chooseSearchFieldsToolStripMenuItem_Click(object sender, EventArgs e) {
			CustomizeSearchFields();
		}

		/// <summary>
		/// Lets the user pick which extended fields are shown. Settings are written back only when
		/// the dialog returns OK.
		/// </summary>
		private void CustomizeSearchFields() {
			DialogExtendedToolbarColumns d = new DialogExtendedToolbarColumns();
			// The dialog edits a copy, so Cancel leaves the live ExtendedToolbarSettings
			// untouched.
			d.SetSettings(ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings.Copy());
			if (d.ShowDialog() == DialogResult.OK) {
				// On OK the whole settings object is replaced by the dialog's instance rather than
				// merged field by field.
				ApplicationBase.SearchDialogSettings.ExtendedToolbarSettings = d.Settings;
			}
			// Runs on every outcome, so the toolbar always reflects the settings in force after
			// the dialog closes.
			UpdateExtendedToolbar();
		}

		/// <summary>
		/// Order matters here. Sorters and handlers are attached first, then columns are built from
		/// Statistic's maxima, so Statistic must be non-null when this runs.
		/// </summary>
		private void InitAnalytics() {
            InitLVs();
            UpdateColumnsAnalytics();
			UpdateUITabsAnalytics();
		}

		private void UpdateUITabsAnalytics() {
			this.tabPageDayOfWeek.Text = LanguageService.GetResourceString("StatsTPDayOfWeek");
			this.tabPageDays.Text = LanguageService.GetResourceString("StatstabPageDays");
			this.tabPageMonths.Text = LanguageService.GetResourceString("StatstabPageMonths");
			this.tabPageYears.Text = LanguageService.GetResourceString("StatstabPageYears");
			this.tabPageTotal.Text = LanguageService.GetResourceString("StattabPageOverall");
		}

		/// <summary>
		/// Applies the same setup to all five analytics list views, including the total view.
		/// </summary>
		private void InitLVs() {
			SetEventsLVAnalytics(listViewDays);
			SetEventsLVAnalytics(listViewYears);
			SetEventsLVAnalytics(listViewMonths);
			SetEventsLVAnalytics(listViewDayOfWeek);
			SetEventsLVAnalytics(listViewTotal);
		}

		/// <summary>
		/// Gives the list view its own StatItemSorter, so each view remembers its own sort column.
		/// Calling this twice would attach each event handler twice.
		/// </summary>
		private void SetEventsLVAnalytics(ListView lv) {
			lv.GridLines = true;
			// SortLVAnalytics casts this sorter back to StatItemSorter, so it must not be replaced
			// by a comparer of another type.
			lv.ListViewItemSorter = new StatItemSorter();
			lv.ColumnClick += new ColumnClickEventHandler(this.listViewAnalytics_ColumnClick);
			lv.SelectedIndexChanged += new EventHandler(this.listViewAnalytics_SelectedIndexChanged);
		}

		/// <summary>
		/// Empties the day, year, month and weekday views before a new analytics job. listViewTotal
		/// keeps its rows until UpdateItemsLVAnalytics rebuilds it.
		/// </summary>
		private void ClearAnalyticsPanel() {
			this.listViewDays.Items.Clear();
			this.listViewYears.Items.Clear();
			this.listViewMonths.Items.Clear();
			this.listViewDayOfWeek.Items.Clear();
		}

		/// <summary>
		/// Pushes the current graphics and text display settings to all five views.
		/// </summary>
		private void UpdateListviewsAnalyticsStyle() {
			SetListviewsStyleAnalytics(listViewDays);
			SetListviewsStyleAnalytics(listViewYears);
			SetListviewsStyleAnalytics(listViewMonths);
			SetListviewsStyleAnalytics(listViewDayOfWeek);
			SetListviewsStyleAnalytics(listViewTotal);
		}

		/// <summary>
		/// Takes a MyVirtualListView, so the fields passed in must be of that type. Refresh
		/// repaints the view at once, so the new display mode shows without waiting for new data.
		/// </summary>
		private void SetListviewsStyleAnalytics(MyVirtualListView lv) {
			lv.ShowGraphics = ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowGraphics;
			lv.ShowText = ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowText;
			lv.Refresh();
		}

        /// <summary>
        /// Rebuilds the columns of every view. Each view is given Statistic's matching maximum
        /// StatItem and the StatSortType used for its first column.
        /// </summary>
        private void UpdateColumnsAnalytics()
        {
            CreateLVAnalytics(this.listViewDays, this.Statistic.maxDay, StatSortType.Day, LanguageService.GetResourceString("SDDay"));
            CreateLVAnalytics(this.listViewYears, this.Statistic.maxYear, StatSortType.Year, LanguageService.GetResourceString("SDYear"));
            CreateLVAnalytics(this.listViewMonths, this.Statistic.maxMonth, StatSortType.Month, LanguageService.GetResourceString("SDMonth"));
            CreateLVAnalytics(this.listViewDayOfWeek, this.Statistic.maxDaysOfWeek, StatSortType.DayOfWeek, LanguageService.GetResourceString("SDDayOfWeek"));
            // The total view's first column caption is the literal "Total" rather than a resource
            // string, and its first column sorts by total.
            CreateLVAnalytics(this.listViewTotal, this.Statistic.maxTotal, StatSortType.Total, "Total");
        }

		/// <summary>
		/// Replaces all columns of a view with seven fixed columns, each 80 wide. The first is the
		/// period column captioned with desc; then come Total, Received, Sent, Files, Appointments
		/// and Tasks. This order must match the sub-item order in CreateLVItemAnalytics.
		/// </summary>
		private void CreateLVAnalytics(ListView lv, StatItem underlyingData, StatSortType stype, String desc ) {
			// The view's Tag holds the maximum StatItem for this table, so code holding only the
			// list view can reach it.
			lv.Tag = underlyingData;

			lv.Columns.Clear();
			ColumnHeader ch = null;
			int w = 80;

			// Each header's Tag holds the StatSortType that SortLVAnalytics reads when the column
			// is clicked. The first column uses the stype passed in, whatever its key says.
			ch = new ColumnHeader("Year");
			ch.Text = desc;
			ch.Tag = stype;
            
			ch.Width = w;
			lv.Columns.Add(ch);

			ch = new ColumnHeader("Total");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDTotal");
			ch.Tag = StatSortType.Total;
            ch.Width = w;
            lv.Columns.Add(ch);

			ch = new ColumnHeader("Received");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDReceived");
			ch.Tag = StatSortType.Received;
            ch.Width = w;
            lv.Columns.Add(ch);

			ch = new ColumnHeader("Sent");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDSent");
			ch.Tag = StatSortType.Sent;
            ch.Width = w;
            lv.Columns.Add(ch);

			ch = new ColumnHeader("Files");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDFiles");
			ch.Tag = StatSortType.File;
            ch.Width = w;
            lv.Columns.Add(ch);

			ch = new ColumnHeader("Appointments");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDAppointment");
			ch.Tag = StatSortType.Appointment;
            ch.Width = w;
            lv.Columns.Add(ch);

			// The column keyed "Meetings" shows the SDTasks caption, sorts by StatSortType.Task
			// and lines up with the item.Tasks sub-item.
			ch = new ColumnHeader("Meetings");
			ch.Text = Belmetra.LanguageService.GetResourceString("SDTasks");
			ch.Tag = StatSortType.Task;
			ch.Width = w;
            lv.Columns.Add(ch);
		}

		/// <summary>
		/// Sorts the clicked view by the clicked column. The sender is assumed to be one of the
		/// analytics views set up in SetEventsLVAnalytics.
		/// </summary>
		private void listViewAnalytics_ColumnClick(object sender, ColumnClickEventArgs e) {
			this.SortLVAnalytics(sender as ListView, e.Column);
		}

		/// <summary>
		/// Clears the period views before the job starts, so they never show rows from the previous
		/// run while new results arrive.
		/// </summary>
		private void StartAnalyticsJob(SearchInfo s) {
			this.ClearAnalyticsPanel();
			this.StartSearchJob(s, true);
		}

		/// <summary>
		/// Public entry that adds one result to the running statistic. Nothing is shown until
		/// UpdateDataAnalytics is called.
		/// </summary>
		public void AddItemToStat(ViewerItem vi) {
			this.Statistic.AddStatItemVI(vi);
		}

        /// <summary>
        /// Rebuilds all five views from Statistic's tables and does nothing when there is no
        /// statistic.
        /// </summary>
        public void UpdateDataAnalytics()
        {
			if (this.Statistic == null) {
				return;
			}
			// The style is applied first because CreateLVItemAnalytics reads ShowGraphics to
			// decide whether cell text is written.
			UpdateListviewsAnalyticsStyle();
            
			// Exactly one flag is true per call. It picks how the first column is labelled: day
			// uses the short date, month uses year and month, year uses the year, weekday uses the
			// weekday name, and total uses no label.
			UpdateItemsLVAnalytics(listViewDays, this.Statistic.TableDays, false, false, true, false, false);
			UpdateItemsLVAnalytics(listViewMonths, this.Statistic.TableMonths, false, true, false, false, false);
			UpdateItemsLVAnalytics(listViewYears, this.Statistic.TableYears, true, false, false, false, false);
			UpdateItemsLVAnalytics(listViewDayOfWeek, this.Statistic.TableDaysOfWeek, false, false, false, true, false);
			UpdateItemsLVAnalytics(listViewTotal, this.Statistic.TableTotal, false, false, false, false, true);
		}

		/// <summary>
		/// Clears the view and adds one row per hashtable entry. Hashtable enumeration order is not
		/// defined, so rows appear in no particular order until the view is sorted.
		/// </summary>
		private void UpdateItemsLVAnalytics(ListView lv, Hashtable h, bool year, bool month, bool day, bool dayOfWeek, bool total) {
			lv.SuspendLayout();
			lv.Items.Clear();
			// When RemoveEmptyStatItems is set, entries whose StatItem reports isEmpty are
			// skipped. A table made only of empty entries then gives an empty view.
			bool removeEmpty = ApplicationBase.SearchDialogSettings.AnalyticsSettings.RemoveEmptyStatItems;
			// Every value in the table is expected to be a StatItem; st would be null for any
			// other value.
			IDictionaryEnumerator e = h.GetEnumerator();
			while (e.MoveNext()) {
				StatItem st = e.Value as StatItem;
				if (removeEmpty) {
					if (st.isEmpty()) {
						continue;
					}
				}
				lv.Items.Add(CreateLVItemAnalytics(st, year, month, day, dayOfWeek, total));
			}
			lv.ResumeLayout();
			lv.Refresh();
		}

		/// <summary>
		/// Builds one row. Tag holds the StatItem that the selection handler sums, and the six
		/// count sub-items follow the column order set in CreateLVAnalytics.
		/// </summary>
		private ListViewItem CreateLVItemAnalytics(StatItem item, bool year, bool month, bool day, bool dayOfWeek, bool total) {
			ListViewItem lvi = new ListViewItem();
			lvi.Tag = item;
            string text = "";
            // The checks run in sequence, so if several flags were true the last matching one
            // would decide the label.
            if (year) text = item.Year.ToString();
            // Month labels use a four-digit zero-padded year, a hyphen and a two-digit month, so
            // month 4 becomes "04". This format sorts correctly as text.
            if (month) text = item.Date.Year.ToString("0000") + "-" + item.Date.Month.ToString("00");
            if (day) text = item.Date.ToShortDateString();
            if (dayOfWeek) text = Support.GetDayOfWeekName(item.DayOfWeek);
            // The total row carries no period label, only its counts.
            if (total) text = "";
			lvi.Text = text;
            // When graphics are on, the cells get no text and only their Tag carries the count.
            bool setText = !ApplicationBase.SearchDialogSettings.AnalyticsSettings.ShowGraphics;
			// Counts are passed as strings, and the same string is stored in the sub-item's Tag
			// whether or not it is shown.
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Total.ToString()));
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Received.ToString()));
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Sent.ToString()));
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Files.ToString()));
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Appointments.ToString()));
			lvi.SubItems.Add(CreateLVSubItem(setText, item.Tasks.ToString()));
			return lvi;
		}

        /// <summary>
        /// Builds one count cell. The raw count string always goes into Tag, so it stays available
        /// even when Text is blank.
        /// </summary>
        private ListViewItem.ListViewSubItem CreateLVSubItem(bool setText, string text) {
            ListViewItem.ListViewSubItem lvsi = new ListViewItem.ListViewSubItem();
            if (setText) {
                lvsi.Text = text;
            }
            // A count of zero is shown as an empty cell. With setText false the text is already
            // empty, so this step only matters in text mode.
            if (lvsi.Text == "0") lvsi.Text = "";
            // Tag keeps the original string, including "0", so the value survives the blanking
            // above.
            lvsi.Tag = text;
            return lvsi;
		}

		/// <summary>
		/// Sorts a view by the StatSortType stored in the clicked column's header Tag. The column
		/// index is passed too, so the sorter knows which column it is working on.
		/// </summary>
		private void SortLVAnalytics(ListView lv, int col) {
			// The cast needs the header Tag set in CreateLVAnalytics; a column added any other way
			// would make it throw.
			StatSortType s = (StatSortType)lv.Columns[col].Tag;
			(lv.ListViewItemSorter as StatItemSorter).PropertyToSort = s;
			(lv.ListViewItemSorter as StatItemSorter).SetCol(col);
			// Sort runs the StatItemSorter attached in SetEventsLVAnalytics with the property and
			// column just set.
			lv.Sort();
		}

        /// <summary>
        /// Sums the selected rows into one StatItem and one DateInterval and shows the result
        /// through ShowSelectedItems. Any exception is only logged at debug level, so the status
        /// text simply stays as it was.
        /// </summary>
        private void listViewAnalytics_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListView lv = sender as ListView;
            if (lv == null)
            {
                return;
            }
            try
            {
                StatItem st = new StatItem();
                DateInterval di = new DateInterval();
                // With more than 100 rows selected the summary is skipped entirely, and the
                // previous summary stays on screen.
                if (lv.SelectedItems.Count > 100)
                {
                    return;
                }

                // Each row's Tag must be the StatItem set in CreateLVItemAnalytics. Its counts are
                // added to st, and its interval is merged into di.
                for (int i = 0; i < lv.SelectedItems.Count; i++)
                {
                    StatItem cs = (StatItem)lv.SelectedItems[i].Tag;
                    st.Add(cs);
                    di.Add(cs.GetInterval());
                }

                // The span is the merged interval's TotalDays with the format "0", so a fractional
                // span rounds to a whole number of days. For example, 12.6 days is shown as 13.
                ShowSelectedItems(st.GetOverview() + LanguageService.GetResourceString("StatSelTimeSpan") + di.GetTS().TotalDays.ToString("0"));
            }
            catch (System.Exception ex)
            {
                // Failures such as a Tag that is not a StatItem end up here and never reach the
                // user.
                Logger.Debug("analytics sel", ex);
            }
        }

	}
} 

/*
 * Picks a date range with two pickers whose limits are cross-linked. Changing the start raises the
 * end's MinDate, and changing the end lowers the start's MaxDate, so the start can't pass the end.
 * After each change, label1 shows the span in days. The caller can preload a range with SetDate,
 * show the dialog, read MinDate and MaxDate, and use the DialogResult to tell the buttons apart:
 * Cancel, OK, or Yes for Start.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;



namespace Belmetra.Search {
    /// <summary>
    /// Picks a search date range. dateTimePickerMin2 (top) is the start and dateTimePickerMax2
    /// (below) is the end.
    /// </summary>
    public class DialogDate : Form {
        // ----------
        // Controls
        // ----------
        private IContainer components;
        private DateTimePicker dateTimePickerMax2;
        private DateTimePicker dateTimePickerMin2;
        private Button buttonCancel;
        private Label label1;
        private Label labelEnd;
        private Label labelStart;
        private Button buttonOK;
        /// <summary>
        /// Returns DialogResult.Yes, which lets callers tell "start now" apart from a plain OK.
        /// </summary>
        private Button buttonStart;
        // ----------
        // Constructor
        // ----------
        public DialogDate() {
            InitializeComponent();
            // At this point the span reflects only the designer values. Setting the values below
            // raises ValueChanged, and that refreshes label1.
            UpdateTimeSpan();
            UpdateUI();
            // If an assignment falls outside the other picker's limit, the exception is swallowed
            // and the remaining assignment is skipped.
            try {
                dateTimePickerMax2.Value=DateTime.Today;
                dateTimePickerMin2.Value=DateTime.Today;
            }
            catch ( Exception ) {
            }
        }
        // ----------
        // Public properties
        // ----------
        public DateTime MinDate {
            // Returns the picker's full DateTime, including any time of day it holds.
            get {
                return (dateTimePickerMin2.Value);
            }
        }
        public DateTime MaxDate {
            get {
                return (dateTimePickerMax2.Value);
            }
        }
        // ----------
        // Private methods
        // ----------
        private void UpdateUI() {
            buttonCancel.Text=LanguageService.GetResourceString("DialogDateCancel");
            buttonOK.Text=LanguageService.GetResourceString("DialogDateOK");
            buttonStart.Text=LanguageService.GetResourceString("DialogDateStart");
            labelStart.Text=LanguageService.GetResourceString("DialogDateLabelStart");
            labelEnd.Text=LanguageService.GetResourceString("DialogDateLabelEnd");
            Text=LanguageService.GetResourceString("DialogDateText");
        }
        private void dateTimePickerMax_ValueChanged(object sender, EventArgs e) {
            // The end's value becomes the start's upper limit, keeping start ≤ end.
            dateTimePickerMin2.MaxDate=dateTimePickerMax2.Value;
            UpdateTimeSpan();
        }
        private void UpdateTimeSpan() {
            // Example: a start on the 1st and an end on the 11th at the same time give 10 days.
            // The "0" format rounds, so a 1.5-day span shows as "2".
            var days=dateTimePickerMax2.Value-dateTimePickerMin2.Value;
            label1.Text=String.Format(LanguageService.GetResourceString("DialogDatePeriodDays"), days.TotalDays.ToString("0"));
        }
        private void dateTimePickerMin_ValueChanged(object sender, EventArgs e) {
            try {
                // Raising the end's MinDate above its current Value can throw. The exception is
                // swallowed, and the label is still refreshed.
                dateTimePickerMax2.MinDate=dateTimePickerMin2.Value;
            }
            catch ( Exception ) {
            }
            UpdateTimeSpan();
        }
        internal void SetDate(DateTime minDate, DateTime maxDate) {
            try {
                // End before start, as in the constructor. If one assignment throws, the rest is
                // skipped silently. The end's lower bound is reset so an earlier end is accepted.
                dateTimePickerMax2.MinDate=DateTimePicker.MinimumDateTime;
                dateTimePickerMax2.Value=maxDate;
                dateTimePickerMin2.Value=minDate;
            }
            catch ( Exception ) {
            }
        }
        /// <summary>
        /// KeyPreview is true, so Escape arrives here from any focused control. Close without a
        /// preset result makes a modal ShowDialog return Cancel.
        /// </summary>
        private void DialogSearchDate_KeyDown(object sender, KeyEventArgs e) {
            if ( e.KeyCode==Keys.Escape ) {
                Close();
            }
        }
        // ----------
        // Designer
        // ----------
        protected override void Dispose(bool disposing) {
            if ( disposing && components!=null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            var resources=new ComponentResourceManager(typeof(DialogDate));
            dateTimePickerMax2=new DateTimePicker();
            dateTimePickerMin2=new DateTimePicker();
            buttonCancel=new Button();
            label1=new Label();
            labelEnd=new Label();
            labelStart=new Label();
            buttonOK=new Button();
            buttonStart=new Button();
            SuspendLayout();
            // dateTimePickerMax2
            dateTimePickerMax2.Location=new Point(6, 70);
            dateTimePickerMax2.Name="dateTimePickerMax2";
            dateTimePickerMax2.Size=new Size(285, 20);
            dateTimePickerMax2.TabIndex=0;
            dateTimePickerMax2.Value=new DateTime(2008, 10, 17, 0, 0, 0, 0);
            dateTimePickerMax2.ValueChanged+=new EventHandler(dateTimePickerMax_ValueChanged);
            // dateTimePickerMin2
            dateTimePickerMin2.Location=new Point(6, 27);
            dateTimePickerMin2.Name="dateTimePickerMin2";
            dateTimePickerMin2.Size=new Size(285, 20);
            dateTimePickerMin2.TabIndex=1;
            dateTimePickerMin2.ValueChanged+=new EventHandler(dateTimePickerMin_ValueChanged);
            // buttonCancel
            buttonCancel.DialogResult=DialogResult.Cancel;
            buttonCancel.Location=new Point(6, 120);
            buttonCancel.Name="buttonCancel";
            buttonCancel.Size=new Size(91, 25);
            buttonCancel.TabIndex=2;
            buttonCancel.Text="Cancel";
            buttonCancel.UseVisualStyleBackColor=true;
            // label1
            label1.Location=new Point(6, 93);
            label1.Name="label1";
            label1.Size=new Size(285, 24);
            label1.TabIndex=3;
            label1.Text="label1";
            // labelEnd
            labelEnd.Location=new Point(6, 52);
            labelEnd.Name="labelEnd";
            labelEnd.Size=new Size(138, 15);
            labelEnd.TabIndex=4;
            labelEnd.Text="Max:";
            // labelStart
            labelStart.Location=new Point(6, 9);
            labelStart.Name="labelStart";
            labelStart.Size=new Size(135, 15);
            labelStart.TabIndex=5;
            labelStart.Text="Min:";
            // buttonOK
            buttonOK.DialogResult=DialogResult.OK;
            buttonOK.Location=new Point(103, 120);
            buttonOK.Name="buttonOK";
            buttonOK.Size=new Size(91, 25);
            buttonOK.TabIndex=6;
            buttonOK.Text="OK";
            buttonOK.UseVisualStyleBackColor=true;
            // buttonStart
            buttonStart.DialogResult=DialogResult.Yes;
            buttonStart.Location=new Point(200, 120);
            buttonStart.Name="buttonStart";
            buttonStart.Size=new Size(91, 25);
            buttonStart.TabIndex=7;
            buttonStart.Text="Start";
            buttonStart.UseVisualStyleBackColor=true;
            // DialogDate
            AutoScaleDimensions=new SizeF(6F, 13F);
            AutoScaleMode=AutoScaleMode.Font;
            ClientSize=new Size(298, 151);
            Controls.Add(buttonStart);
            Controls.Add(buttonOK);
            Controls.Add(labelStart);
            Controls.Add(labelEnd);
            Controls.Add(label1);
            Controls.Add(buttonCancel);
            Controls.Add(dateTimePickerMin2);
            Controls.Add(dateTimePickerMax2);
            FormBorderStyle=FormBorderStyle.FixedDialog;
            Icon=(Icon) resources.GetObject("$this.Icon");
            KeyPreview=true;
            MaximizeBox=false;
            MinimizeBox=false;
            Name="DialogSearchDate";
            StartPosition=FormStartPosition.CenterParent;
            Text="Restrict date";
            KeyDown+=new KeyEventHandler(DialogSearchDate_KeyDown);
            ResumeLayout(false);
        }
    }
}

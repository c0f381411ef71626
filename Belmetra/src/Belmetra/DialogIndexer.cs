/*
 * Shows the indexer's state and controls its runs. RefreshState reads the progress, pause flag,
 * phase, item count, status text, messages and properties, fills the label and the details box,
 * and enables the buttons. It runs once at construction, every second from a timer, and after each
 * button click. Start, Pause/Resume, Stop and Rebuild call IndexerJob directly; Hide only closes
 * the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra
{
    /// <summary>
    /// The indexer screen: shows the state of the indexer (IndexerJob, IndexProperties) and starts,
    /// pauses/resumes and stops a run, or rebuilds the index (a run over an emptied index). IndexerJob itself checks the policies that forbid these.
    /// </summary>
    public class DialogIndexer : Form
    {
        private Label _labelStatus = new Label();
        private TextBox _textDetails = new TextBox();
        private Button _buttonStart = new Button();
        private Button _buttonPause = new Button();
        private Button _buttonStop = new Button();
        private Button _buttonRebuild = new Button();
        /// <summary>
        /// A Windows Forms timer, so its ticks run RefreshState on the UI thread that owns the
        /// controls.
        /// </summary>
        private Timer _timer = new Timer();

        public DialogIndexer()
        {
            Text = LanguageService.GetResourceString("SearchMenuItemIndexer");
            ClientSize = new Size(480, 260);
            StartPosition = FormStartPosition.CenterScreen;
            _labelStatus.SetBounds(12, 12, 456, 36);
            _textDetails.SetBounds(12, 52, 456, 160);
            _textDetails.Multiline = true;
            _textDetails.ReadOnly = true;
            _textDetails.ScrollBars = ScrollBars.Vertical;
            Controls.Add(_labelStatus);
            Controls.Add(_textDetails);
            AddButton(_buttonStart, 12, "IndexerToolStripButtonStartText", delegate { IndexerJob.StartIndexing(false, true, false); });
            // One button both pauses and resumes: it pauses a running index and resumes a paused
            // one, and RefreshState swaps its label to match.
            AddButton(_buttonPause, 100, "IndexerToolStripButtonPauseText", delegate { IndexerJob.SetPaused(!IndexerJob.IsPaused(), true, true); });
            AddButton(_buttonStop, 188, "IndexerToolStripButtonStopText", delegate { IndexerJob.StopIndexing(false, true); });
            // Rebuild differs from Start only in the last argument, true.
            AddButton(_buttonRebuild, 276, "IndexerToolStripButtonRebuildText", delegate { IndexerJob.StartIndexing(false, true, true); });
            AddButton(new Button(), 388, "IndexerButtonHide", delegate { Close(); });
            _timer.Interval = 1000;
            _timer.Tick += delegate { RefreshState(); };
            _timer.Start();
            RefreshState();
        }

        private void AddButton(Button button, int left, string textKey, EventHandler click)
        {
            button.SetBounds(left, 224, 80, 26);
            button.Text = LanguageService.GetResourceString(textKey);
            button.Click += click;
            // Added after the action handler, so the screen is refreshed right after the action
            // instead of up to a second later.
            button.Click += delegate { RefreshState(); };
            Controls.Add(button);
        }

        private void RefreshState()
        {
            IndexerDataObject state = new IndexerDataObject();
            state.IndexProgressState = IndexerJob.GetProgressState();
            state.IsPaused = IndexerJob.IsPaused();
            state.IndexPhase = IndexerJob.CurrentPhase;
            state.ItemsIndexed = IndexerJob.GetProcessedCount();

            string skipReason;
            k.IndexStatusCode code;
            // The skip reason is appended after the status text; the status code is not used here.
            _labelStatus.Text = IndexerJob.GetIndexStatusText(out skipReason, out code) + " " + skipReason;

            // The phase is shown only while running. Start and Rebuild are enabled only when not
            // running, and Pause and Stop only when running, so the two pairs are never enabled
            // together.
            bool running = state.IndexProgressState == IndexProgressState.Running;
            _textDetails.Text = state.IndexProgressState + " " + (running ? state.IndexPhase.ToString() : string.Empty)
                + Environment.NewLine + string.Format(LanguageService.GetResourceString("IndexerIndexedItemsShort"), state.ItemsIndexed)
                + Environment.NewLine + IndexerJob.StatusMessage + Environment.NewLine + IndexerJob.StartupError
                + Environment.NewLine + (IndexerJob.GetIndexerProperties() == null ? string.Empty : IndexerJob.GetIndexerProperties().GetOverview(Environment.NewLine));
            _buttonStart.Enabled = _buttonRebuild.Enabled = !running;
            _buttonPause.Enabled = _buttonStop.Enabled = running;
            _buttonPause.Text = LanguageService.GetResourceString(state.IsPaused ? "IndexerToolStripButtonResumeText" : "IndexerToolStripButtonPauseText");
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Stops the timer so no tick refreshes the controls of a closed form. Closing does not
            // stop the indexer.
            _timer.Dispose();
            base.OnFormClosed(e);
        }
    }
}

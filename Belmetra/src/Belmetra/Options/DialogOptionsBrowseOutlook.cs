/*
 * Lists the mail stores found by a background job so the user can pick which to add. Start
 * disables itself and runs ExplorerJob on a background thread; the job posts progress text through
 * AddTaskMessage and ends with JobFinishedCrossThreading. Both marshal onto the UI thread, where
 * JobFinished rebuilds the tree from shownStores and enables Start again. shownStores is the state
 * the job and the dialog share: the job writes it, and the tree nodes keep its entries as their
 * Tag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Belmetra.Options
{
    /// <summary>
    /// "Add Outlook Stores": Start runs ExplorerJob on a worker thread, which fills shownStores
    /// and calls back. The stores are shown unchecked in a CheckableTreeView; stores the index
    /// already holds are gray. After OK the caller adds the checked ones from shownStores.
    /// </summary>
    public class DialogOptionsBrowseOutlook : Form, ViewerCollectingProcess
    {
        /// <summary>
        /// The job gets this dialog and fills this list; JobFinished reads every entry after the
        /// job calls back.
        /// </summary>
        public ArrayList shownStores = new ArrayList();
        /// <summary>
        /// Only used to show in gray the stores whose folder entry id it already knows.
        /// </summary>
        private readonly StoreSyncInfo _root;
        private readonly CheckableTreeView _tree = new CheckableTreeView { Dock = DockStyle.Fill };
        private readonly Label _status = new Label { Dock = DockStyle.Bottom, Height = 24 };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly Button _start;

        public DialogOptionsBrowseOutlook(StoreSyncInfo root)
        {
            _root = root;
            Text = LanguageService.GetResourceString("OptionsBrowseDialogTitle");
            ClientSize = new Size(480, 420);
            StartPosition = FormStartPosition.CenterParent;
            _status.Text = LanguageService.GetResourceString("DialogOptionsBrowserStartMessage");
            // WinForms docks the last added control first, so the bottom buttons, the status line
            // and the top label take their space before the tree fills what is left.
            Controls.Add(_tree);
            Controls.Add(new Label { Dock = DockStyle.Top, Height = 48, Text = LanguageService.GetResourceString("OptionsBrowseDialogLabel") });
            Controls.Add(_status);
            Controls.Add(_buttons);
            // Kept so StartJob can disable it and JobFinished can enable it again.
            _start = AddButton("OptionsBrowseDialogButtonStart", StartJob);
            AddButton("OptionsBrowseDialogButtonSelectAll", delegate { MarkAll(true); });
            AddButton("OptionsBrowseDialogButtonUnselectAll", delegate { MarkAll(false); });
            // Accept and Cancel get no click handler; their DialogResult alone closes the dialog
            // with OK or Cancel.
            AcceptButton = AddButton("OptionsBrowseDialogButtonAccect", null);
            ((Button)AcceptButton).DialogResult = DialogResult.OK;
            CancelButton = AddButton("OptionsBrowseDialogButtonCancel", null);
            ((Button)CancelButton).DialogResult = DialogResult.Cancel;
        }

        private Button AddButton(string key, EventHandler click)
        {
            Button b = new Button { Text = LanguageService.GetResourceString(key), AutoSize = true };
            if (click != null)
                b.Click += click;
            _buttons.Controls.Add(b);
            return b;
        }

        private void StartJob(object sender, EventArgs e)
        {
            // Disabling Start keeps a second job from running at the same time. IsBackground keeps
            // the thread from holding the process open after the dialog closes.
            _start.Enabled = false;
            new System.Threading.Thread(new ExplorerJob(this).DoIndexing) { IsBackground = true }.Start();
        }

        private void MarkAll(bool mark)
        {
            // Only top-level nodes are walked; the state image is refreshed after each mark so the
            // check box shows the new state.
            foreach (TreeNode node in _tree.Nodes)
            {
                _tree.SetMarkedAsIndexPlain(node, mark);
                _tree.UpdateStateImage(node);
            }
        }

        /// <summary>
        /// Called from the discovery thread as well.
        /// </summary>
        public void AddTaskMessage(string p)
        {
            try
            {
                // BeginInvoke posts the call without waiting, so the discovery thread never blocks
                // on the UI; the posted call re-enters this method on the UI thread, where the
                // text is set.
                if (InvokeRequired)
                    BeginInvoke(new Action<string>(AddTaskMessage), p);
                else
                    _status.Text = p;
            }
            catch (Exception ex)
            {
                // Failures here, for example once the form's handle is gone, are dropped without
                // logging.
                Logger.NoLog(ex);
            }
        }

        public void JobFinishedCrossThreading()
        {
            try
            {
                // Invoke waits until the tree is rebuilt on the UI thread; a failure is logged
                // instead of reaching the job's thread.
                Invoke(new MethodInvoker(JobFinished));
            }
            catch (Exception ex)
            {
                Logger.LogToFile("JobFinishedCrossThreading", ex);
            }
        }

        private void JobFinished()
        {
            // Clearing first keeps a repeated Start from listing the stores twice.
            _tree.Nodes.Clear();
            foreach (StoreSyncInfo store in shownStores)
            {
                // Every store begins unchecked, whatever state it had before.
                store.MarkedAsIndexPlainContent = false;
                TreeNode node = _tree.Nodes.Add(store.GetTreeNodeDescription());
                node.Tag = store;
                if (_root.IsExistingByEntryID(store.FolderEntryID))
                    node.ForeColor = Color.Gray;
                _tree.UpdateStateImage(node);
            }
            _start.Enabled = true;
        }
    }
}

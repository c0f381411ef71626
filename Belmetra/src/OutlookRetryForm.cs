/*
 * Shows a small top-most dialog while the add-in reconnects to Outlook. When shown, it starts
 * outlook.exe if no instance is running, then makes up to ten attempts, each tearing down the
 * current connection and trying to attach to the running instance, advancing the progress bar by
 * 10 each time. On attach it re-runs InitRedemption and closes with DialogResult OK; otherwise it
 * fills the bar, shows a failure text and turns the single button into a restart action. The
 * public flags CancelRequested and IsConnected are shared by the retry loop, the cancel path and
 * the background worker. A separate BackgroundWorker path polls for the Outlook process and blocks
 * its caller, pumping events, until the worker completes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

public sealed class OutlookRetryForm : Form
{
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button button1;
	private System.Windows.Forms.ProgressBar progressBar1;
	private System.Windows.Forms.Label label1;

	/// <summary>
	/// Replaced by StartBackgroundConnect and set to null by CancelRetry, so it can be null after a
	/// cancel.
	/// </summary>
	private BackgroundWorker connectWorker = new BackgroundWorker();

	/// <summary>
	/// Polled between steps of the retry loop; the DoEvents calls inside the loop let a button
	/// click set it mid-attempt.
	/// </summary>
	public bool CancelRequested = false;
	public Belmetra.OutlookConnector Connector;
	public bool IsConnected = false;

	/// <summary>
	/// When true, the worker reports 100 percent after it fails to find an Outlook process.
	/// </summary>
	private bool reportProgressOnFailure = true;
	/// <summary>
	/// StartBackgroundConnect spins until this turns true, set by RunWorkerCompleted or
	/// FinishLogin.
	/// </summary>
	private bool workerFinished = false;

	private string statusText = string.Empty;
	public OutlookRetryForm( Belmetra.OutlookConnector pOutlookConnector )
	{
		Connector = pOutlookConnector;
		this.InitializeComponent();

		this.label1.Text = Belmetra.LanguageService.GetResourceString("m00116");
		this.Text = Belmetra.LanguageService.GetResourceString("m00116");
		// The static texts are overwritten with localized strings here, before the button gets its
		// caption and Tag, so button1_Click compares against the localized values.
		cancelText = Belmetra.LanguageService.GetResourceString("m00280");
		restartText = Belmetra.LanguageService.GetResourceString("m00276");
		this.button1.Text = cancelText;
		this.button1.Tag = restartText;
	}

	/// <summary>
	/// Static, so every instance shares them and each constructor replaces them.
	/// </summary>
	private static string cancelText = "Cancel";
	private static string restartText = "&Try to restart Outlook without closing Belmetra (not recommended)";

	protected override void Dispose( bool disposing )
	{
		if (disposing && (this.components != null)) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookRetryForm));
		this.button1 = new System.Windows.Forms.Button();
		this.progressBar1 = new System.Windows.Forms.ProgressBar();
		this.label1 = new System.Windows.Forms.Label();
		this.SuspendLayout();

		this.button1.Location = new System.Drawing.Point(435, 20);
		this.button1.Margin = new System.Windows.Forms.Padding(4);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(123, 34);
		this.button1.TabIndex = 0;
		this.button1.Text = "&Cancel";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.button1_Click);

		this.progressBar1.Location = new System.Drawing.Point(15, 22);
		this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
		this.progressBar1.Maximum = 110;
		this.progressBar1.Name = "progressBar1";
		this.progressBar1.Size = new System.Drawing.Size(412, 28);
		this.progressBar1.TabIndex = 1;

		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(16, 59);
		this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(46, 17);
		this.label1.TabIndex = 2;
		this.label1.Text = "label1";

		this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(569, 86);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.progressBar1);
		this.Controls.Add(this.button1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Margin = new System.Windows.Forms.Padding(4);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "LoadSettingsForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Restarting Outlook";
		this.TopMost = true;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RetryForm_FormClosing);
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.RetryForm_FormClosed);
		this.Shown += new System.EventHandler(this.RetryForm_Shown);
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void button1_Click( object sender, EventArgs e )
	{
		// Cleared on every click; the cancel branch sets it again through CancelRetry.
		CancelRequested = false;
		// The Tag, not the caption, tells which action runs: restartText while a retry runs, so a
		// click cancels it. The caption names that action, so it holds the other text. Each branch
		// swaps both, so the next click takes the other branch.
		if ((string)this.button1.Tag == restartText)
		{
			this.button1.Text = restartText;
			this.button1.Tag = cancelText;
			CancelRetry();
		}
		else
		{
			this.button1.Text = cancelText;
			this.button1.Tag = restartText;
			RetryOutlookConnection();
		}
	}

	private void CancelRetry()
	{
		CancelRequested = true;
		try
		{
			// Any exception here, such as from a worker that is null after an earlier cancel or
			// doesn't support cancellation, is swallowed so the label update below still runs.
			this.connectWorker.CancelAsync();
			Belmetra.Support.DoEvents();
		}
		catch (Exception)
		{
		}
		try
		{
			// If an attach already succeeded, setting DialogResult to OK closes the dialog when it
			// is shown modally.
			if (IsConnected == true)
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				label1.Text = "";
			}
			else
			{
				label1.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.GetString(-2120031083));
			}
		}
		catch (Exception)
		{
		}
		connectWorker = null;
	}

	private void RetryForm_Shown(object sender, EventArgs e)
	{
		RetryOutlookConnection();
	}

	public void RetryOutlookConnection()
	{
		label1.Text = Belmetra.LanguageService.GetResourceString("m00116");
		CancelRequested = false;
		try
		{
			// outlook.exe is started only when no instance is found; a failed start is swallowed
			// and the loop still tries to attach.
			if (Belmetra.OutlookConnector.IsOutlookRunning(false) == false)
			{
				statusText = Belmetra.LanguageService.GetResourceString("m00116");
				Belmetra.Logger.LogToFile("Starting Outlook");
				Process.Start("outlook.exe");
			}
		}
		catch (Exception)
		{
		}
		// The bar's maximum is 110: ten steps of 10 reach 100, and a failed run sets it to 110.
		progressBar1.Value = 0;
		for (int i = 0; i < 10; i++)
		{
			try
			{
				if (CancelRequested)
				{
					break;
				}
				progressBar1.Value += 10;
				// Each attempt drops the existing RDO and application connections, then forces a
				// collection and waits for finalizers so released COM wrappers are finalized
				// before reconnecting.
				Connector.DisconnectRDO();
				Belmetra.OutlookConnector.UnconnectApplication();
				Belmetra.Support.Sleep(50);
				System.Windows.Forms.Application.DoEvents();
				System.GC.Collect();
				System.GC.WaitForPendingFinalizers();
				if (CancelRequested)
				{
					break;
				}

				if (CancelRequested)
				{
					break;
				}
				// IsConnected may already be true from an earlier run or from the worker, so the
				// loop stops before tearing down or reconnecting again.
				if (IsConnected)
				{
					Belmetra.Logger.LogToFile("Finished");
					break;
				}
				if (CancelRequested)
				{
					break;
				}

				Belmetra.Support.Sleep(50);
				Belmetra.OutlookConnector.ConnectToExistingOutlookInstanceCT();
				// The attach result is read from the static connector flag, not returned by the
				// connect call.
				IsConnected = Belmetra.OutlookConnector._IsOutlookConnected;
				Belmetra.Support.Sleep(50);
				if (IsConnected)
				{
					break;
				}
				// After a failed attempt the dialog is raised and focused again so it stays in
				// front of the Outlook window being started.
				TopMost = true;
				this.BringToFront();
				this.Focus();
				this.Select();
				System.Windows.Forms.Application.DoEvents();
				label1.Text = label1.Text;
				TopMost = true;
				this.BringToFront();
				this.Focus();
				this.Select();
				System.Windows.Forms.Application.DoEvents();
			}
			catch (System.Exception item)
			{
				Belmetra.Logger.LogToFile("", item);
			}
		}
		if (IsConnected)
		{
			Belmetra.Logger.LogToFile("Reattempt init");
			// IsConnected is overwritten with the init result: an attach whose session can't be
			// opened ends as a failed restart.
			IsConnected = Connector.InitRedemption(false, Belmetra.ApplicationBase._startupPath);
		}
		if (IsConnected)
		{
			// FinishLogin sets OK and closes the dialog; the following Close makes sure the form
			// closes.
			FinishLogin();
			this.Close();
		}
		else
		{
			// On failure the button shows restartText with Tag cancelText, so the next click takes
			// the retry branch in button1_Click.
			progressBar1.Value = 110;
			Belmetra.Support.DoEvents();
			label1.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.GetString(-2120031173));
			Belmetra.Logger.LogToFile("Restart unsuccesful");
			Belmetra.Support.DoEvents();
			button1.Text = restartText;
			button1.Tag = cancelText;
		}
	}

	private void StartBackgroundConnect()
	{
		// A fresh worker is built each time with cancellation and progress reporting enabled.
		this.connectWorker = new System.ComponentModel.BackgroundWorker();
		connectWorker.DoWork += new DoWorkEventHandler(Worker_DoWork);
		connectWorker.WorkerSupportsCancellation = true;
		connectWorker.WorkerReportsProgress = true;
		connectWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Worker_RunWorkerCompleted);
		connectWorker.ProgressChanged += new ProgressChangedEventHandler(Worker_ProgressChanged);
		workerFinished = false;
		Belmetra.Support.DoEvents();
		connectWorker.RunWorkerAsync();
		Belmetra.Support.DoEvents();
		// Returns only once RunWorkerCompleted or FinishLogin sets workerFinished, pumping
		// messages every 100 ms.
		while (workerFinished == false)
		{
			Belmetra.Support.Sleep(100);
			Belmetra.Support.DoEvents();
		}
		Belmetra.Logger.LogToFile("Connected to process");
	}

	/// <summary>
	/// The reported percentage is not shown; the handler only pumps messages.
	/// </summary>
	private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		Belmetra.Support.DoEvents();

		Belmetra.Support.DoEvents();
	}

	private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		workerFinished = true;
	}

	private void FinishLogin()
	{
		progressBar1.Value = 100;
		Belmetra.Support.DoEvents();
		label1.Text = Belmetra.LanguageService.GetResourceString(ResourceStrings.GetString(-2120031132));
		Belmetra.Support.DoEvents();
		DialogResult = System.Windows.Forms.DialogResult.OK;
		Belmetra.Support.DoEvents();
		Close();
		workerFinished = true;
	}

	/// <summary>
	/// Runs in two phases: up to five checks one second apart for an Outlook process, raising
	/// progress by 2 each time (2 to 10), then up to 20 attach attempts with a full teardown
	/// between failures. Either loop exits early when e.Cancel is true.
	/// </summary>
	private void Worker_DoWork(object sender, DoWorkEventArgs e)
	{
		int CurrentProgress = 0;
		try
		{
			bool bOutlookRunning = false;
			statusText = Belmetra.LanguageService.GetResourceString("m00116");
			this.connectWorker.ReportProgress(CurrentProgress);
			for (int i = 0; i < 5; i++)
			{
				CurrentProgress += 2;
				this.connectWorker.ReportProgress(CurrentProgress);

				if (Belmetra.OutlookConnector.IsOutlookRunning(false))
				{
					bOutlookRunning = true;
					break;
				}
				else if (e.Cancel == true)
				{
					break;
				}
				Belmetra.Support.Sleep(1000);
				Belmetra.Logger.LogToFile("Starting attempt: " + i);
			}
			if (bOutlookRunning == false)
			{
				// No process after five checks gives Result false and ends the work without any
				// attach attempt.
				e.Result = false;
				Belmetra.Logger.LogToFile("Process not started");
				if (reportProgressOnFailure)
				{
					this.connectWorker.ReportProgress(100);
				}
				return;
			}
			statusText = Belmetra.LanguageService.GetResourceString("m00142");

			for (int i2 = 0; i2 < 20; i2++)
			{
				Belmetra.Support.DoEvents();
				Belmetra.Logger.LogToFile("try: " + i2);
				if (e.Cancel == true)
				{
					break;
				}
				Belmetra.OutlookConnector.ConnectToExistingOutlookInstanceCT();
				bool bConnected = Belmetra.OutlookConnector._IsOutlookConnected;
				if (bConnected)
				{
					// Sets Result and the shared IsConnected flag from the worker thread, then
					// returns without further teardown.
					e.Result = true;
					Belmetra.Logger.LogToFile("Connected");
					IsConnected = true;

					return;
				}
				else
				{
					Belmetra.Logger.LogToFile("Not connected");
					Belmetra.Support.DoEvents();
					Belmetra.Support.Sleep(100);
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();
					Connector.DisconnectRDO();
					Belmetra.OutlookConnector.UnconnectApplication();
					System.Windows.Forms.Application.DoEvents();
					System.GC.Collect();
					System.GC.WaitForPendingFinalizers();
					Belmetra.Support.DoEvents();
					Belmetra.Support.Sleep(100);
					Belmetra.Support.DoEvents();
				}
			}
		}
		catch (System.Exception item)
		{
			// A failure is logged; Result keeps whatever value it had.
			Belmetra.Logger.LogToFile("Error opening Outlook", item);
		}
		Belmetra.Support.DoEvents();

	}

	/// <summary>
	/// Closing the form always runs CancelRetry, which also sets DialogResult OK if an attach
	/// already succeeded.
	/// </summary>
	private void RetryForm_FormClosing( object sender, FormClosingEventArgs e )
	{
		CancelRetry();
	}

	private void RetryForm_FormClosed(object sender, FormClosedEventArgs e)
	{

	}
}

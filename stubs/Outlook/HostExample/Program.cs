// Host example: does Outlook's part in loading the Belmetra add-in, and no more. It gets the Outlook
// Application (the stand-in in stubs/Outlook, through its ProgId), creates AddinModule, hands it the
// Application and the host version, raises AddinInitialize and AddinStartupComplete, and shows the
// ribbon, the command bar, the keyboard shortcuts and the form region as clickable controls in one
// window. Closing the window raises AddinBeginShutdown and AddinFinalize.
//
// Usage: HostExample [--list] [--exit] [--version=12.0] [caption | caption=text] ...
//   caption       clicks the ribbon (then command-bar) button with that caption
//   caption=text  types text into the combo box with that caption and presses Enter
//   --list        prints the clickable controls      --exit  shuts down 3 s after the clicks, without a window
//   --version=V   the Outlook version handed to the add-in (below 14 it shows the command bar instead of the ribbon)
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using AddinExpress.MSO;
using AddinExpress.OL;

namespace HostExample
{
    internal static class Program
    {
        private static Belmetra.AddinModule _module;
        private static List<Component> _controls;
        private static bool _ribbon;

        [STAThread]
        private static int Main(string[] args)
        {
            object app = Microsoft.VisualBasic.Interaction.CreateObject("Outlook.Application");
            string version = args.FirstOrDefault(a => a.StartsWith("--version="))?.Substring(10) ?? ((Microsoft.Office.Interop.Outlook._Application)app).Version;

            _ribbon = int.Parse(version.Split('.')[0]) >= 14;
            _module = new Belmetra.AddinModule();
            _module.RaiseAddinInitialize(app, version);
            _module.RaiseAddinStartupComplete();
            _controls = _module.GetContainer().Components.Cast<Component>().ToList();

            if (args.Contains("--list"))
                foreach (Component c in Clickable())
                    Console.WriteLine(c.GetType().Name + ": " + CaptionOf(c));

            foreach (string arg in args.Where(a => !a.StartsWith("--")))
            {
                int eq = arg.IndexOf('=');
                string caption = eq < 0 ? arg : arg.Substring(0, eq);
                Component c = Clickable().FirstOrDefault(x => (x is ADXRibbonComboBox || x is ADXCommandBarComboBox) == eq >= 0
                    && string.Equals(CaptionOf(x), caption, StringComparison.OrdinalIgnoreCase));
                if (c == null)
                {
                    Console.Error.WriteLine("no control: " + arg);
                    return 1;
                }
                Press(c, eq < 0 ? null : arg.Substring(eq + 1));
            }

            if (!args.Contains("--exit"))
                Application.Run(new HostWindow());
            else // the user waits a moment before quitting: what the clicks started gets to run
                for (DateTime end = DateTime.Now.AddSeconds(3); DateTime.Now < end; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
            _module.RaiseAddinBeginShutdown();
            _module.RaiseAddinFinalize();
            return 0;
        }

        /// <summary>The controls a user could click: the ribbon's (Outlook 2010 and later), the command bar's (when shown) and the enabled shortcuts.</summary>
        private static IEnumerable<Component> Clickable()
        {
            bool bar = _controls.OfType<ADXOlExplorerCommandBar>().Any(b => b.Visible);
            return _controls.Where(c => _ribbon && (c is ADXRibbonButton || c is ADXRibbonComboBox) && ((ADXRibbonControl)c).Visible)
                .Concat(_controls.Where(c => bar && (c is ADXCommandBarButton || c is ADXCommandBarComboBox) && ((ADXCommandBarControl)c).Visible))
                .Concat(_controls.OfType<ADXKeyboardShortcut>().Where(k => k.Enabled && _module.HandleShortcuts));
        }

        private static string CaptionOf(Component c)
        {
            ADXRibbonControl r = c as ADXRibbonControl;
            ADXCommandBarControl b = c as ADXCommandBarControl;
            ADXKeyboardShortcut k = c as ADXKeyboardShortcut;
            return r != null ? r.Caption : b != null ? (b.Caption != "" ? b.Caption : b.TooltipText) : k.ShortcutText;
        }

        internal static void Press(Component c, string text)
        {
            if (c is ADXRibbonButton) ((ADXRibbonButton)c).PerformClick();
            else if (c is ADXRibbonComboBox) ((ADXRibbonComboBox)c).PerformChange(text);
            else if (c is ADXCommandBarButton) ((ADXCommandBarButton)c).PerformClick();
            else if (c is ADXCommandBarComboBox) ((ADXCommandBarComboBox)c).PerformChange(text);
            else ((ADXKeyboardShortcut)c).PerformAction();
        }

        /// <summary>Outlook's window: one row of controls per surface, and the form region on top.</summary>
        private class HostWindow : Form
        {
            private readonly FlowLayoutPanel _bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            private readonly Panel _region = new Panel { Dock = DockStyle.Top, Height = 36 };

            public HostWindow()
            {
                Text = "Outlook (host example)";
                Width = 900;
                Height = 300;
                Controls.Add(_bar);
                Controls.Add(_region);
                Load += (s, e) => Refill();
                Activated += (s, e) => Refill();
            }

            /// <summary>Rebuilds the rows: captions, visibility and the form region change as the add-in runs.</summary>
            private void Refill()
            {
                _bar.Controls.Clear();
                foreach (Component c in Clickable())
                {
                    Component target = c;
                    if (c is ADXRibbonComboBox || c is ADXCommandBarComboBox)
                    {
                        TextBox box = new TextBox { Width = 160, Text = (c as ADXRibbonComboBox)?.Text ?? "" };
                        box.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; Press(target, box.Text); BeginInvoke(new Action(Refill)); } };
                        _bar.Controls.Add(new Label { Text = CaptionOf(c), AutoSize = true });
                        _bar.Controls.Add(box);
                    }
                    else
                    {
                        Button button = new Button { Text = c is ADXKeyboardShortcut ? "[" + CaptionOf(c) + "]" : CaptionOf(c), AutoSize = true };
                        button.Click += (s, e) => { Press(target, null); BeginInvoke(new Action(Refill)); };
                        _bar.Controls.Add(button);
                    }
                }
                foreach (ADXOlFormsCollectionItem item in _controls.OfType<ADXOlFormsCollectionItem>())
                    for (int i = 0; i < item.FormInstanceCount; i++)
                    {
                        ADXOlForm form = item.FormInstances(i);
                        if (form.Parent == null)
                        {
                            form.TopLevel = false;
                            form.Dock = DockStyle.Fill;
                            _region.Controls.Add(form);
                        }
                        form.Visible = item.Enabled;
                    }
            }
        }
    }
}

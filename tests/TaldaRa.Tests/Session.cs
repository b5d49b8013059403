using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using active_directory_b2c_wpf;
using FSCVSTOAuditDocument;
using JR.Utils.GUI.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using Newtonsoft.Json.Linq;
using RenreVio.StandIn;
using Utilities.Web.WebBrowserHelper;
using Xunit;
using WordContentControl = Microsoft.Office.Interop.Word.ContentControl;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TaldaRa.Tests
{
    /// <summary>
    /// The add-in as Word runs it (stubs/WordHost/Program.cs) on a temp copy of the sample document,
    /// against the Web API stand-in on the port of this project's config, with its pane in a shown
    /// form, all on one UI thread. Message boxes are recorded and answered with Answer.
    /// </summary>
    internal sealed class Session : IDisposable
    {
        /// <summary>
        /// The two audit IDs the tests expect under CB code CB-1001; the sample document's language
        /// matches EnAudit, and choosing FrAudit raises a language warning.
        /// </summary>
        public const string EnAudit = "3f2b8c1e-6a4d-4b7e-9c21-5d8e7f0a1b23";
        public const string FrAudit = "8d41e7a0-2c5f-4f39-b0d6-7e13a9c4f582";

        /// <summary>
        /// Found once per process by walking up from the test binaries to the folder holding
        /// TaldaRa.slnx; the stubs' data and sample paths are resolved from it.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Started once and shared by all sessions, so Word interop objects and WinForms controls
        /// are always created and used on the same UI thread.
        /// </summary>
        private static readonly BlockingCollection<System.Action> UiQueue = StartUiThread();

        /// <summary>
        /// A GUID in "N" format (32 hex digits) keeps each session's document, data and server
        /// store apart; Dispose removes the whole tree.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "TaldaRa.Tests", Guid.NewGuid().ToString("N"));
        private readonly AuditApiServer server = new AuditApiServer();
        private readonly Form form = new Form { Width = 300, Height = 700 };

        private Session(Action<JObject> editDoc, Action<JObject> editData)
        {
            Directory.CreateDirectory(this.dir);
            // Stays null when editData is null, and null is what the server is then given for its
            // data folder.
            string dataDir = null;
            if (editData != null)
            {
                dataDir = Path.Combine(this.dir, "data");
                Directory.CreateDirectory(dataDir);
                // rules.json is copied unchanged so that the custom data folder holds the rules
                // next to the edited audits.
                File.Copy(Path.Combine(Root, "stubs/WebApi/data/rules.json"), Path.Combine(dataDir, "rules.json"));
                var audits = JObject.Parse(File.ReadAllText(Path.Combine(Root, "stubs/WebApi/data/audits.json")));
                editData(audits);
                File.WriteAllText(Path.Combine(dataDir, "audits.json"), audits.ToString());
            }

            this.DocPath = Path.Combine(this.dir, "AuditReport.json");
            var document = JObject.Parse(File.ReadAllText(Path.Combine(Root, "stubs/WordHost/sample/AuditReport.json")));
            // The document edit runs before the file is written, so the add-in only ever sees the
            // changed copy.
            editDoc?.Invoke(document);
            File.WriteAllText(this.DocPath, document.ToString());

            this.StoreDir = Path.Combine(this.dir, "store");
            // The port comes from the WebAPIBaseURL setting, and the server must be running before
            // the add-in starts and loads its rules.
            this.server.Start(new Uri(ConfigurationManager.AppSettings["WebAPIBaseURL"]).Port, this.StoreDir, dataDir);

            // Removing the token cache and clearing the browser cache make each session start
            // signed out; the sign-in test checks that the cache file is created again.
            File.Delete(TokenCacheHelper.CacheFilePath);
            WebBrowserHelper.ClearCache();
            // Browser sign-in returns "Alice", which the sign-in test expects to see in "Welcome,
            // Alice!".
            WebBrowserHelper.TestAnswer = () => "Alice";
            // Every message box is recorded in Messages. Yes/No questions get Answer (Yes unless a
            // test changes it), and all other boxes get OK.
            FlexibleMessageBox.TestAnswer = (text, caption, buttons, icon) =>
            {
                this.Messages.Add(text);
                return buttons == MessageBoxButtons.YesNo ? this.Answer : DialogResult.OK;
            };
            // These static flags and the global message list outlive a session, so they are reset
            // before the add-in starts.
            ThisAddIn.isSubmitErrataClicked = ThisAddIn.forGlobalValidation = ThisAddIn.showValidationMessageOnControlFocusOut = false;
            ThisAddIn.lstGlobalValidationMessage.Clear();

            this.App = new Microsoft.Office.Interop.Word.Application();
            this.Panes = new CustomTaskPaneCollection();
            var addIn = new ThisAddIn(this.App, this.Panes);
            // Startup is called by hand, before the document is opened, and it creates the task
            // pane read from Panes[0] below.
            addIn.ThisAddIn_Startup(addIn, EventArgs.Empty);
            this.Doc = this.App.Documents.Open(this.DocPath);
            this.Pane = (TaskPaneUserControl)this.Panes[0].Control;
            this.Pane.Dock = DockStyle.Fill;
            // Hosting the pane in a form that is shown is what makes its controls report Visible
            // as true, which Click asserts; a control whose parent isn't shown reports Visible as
            // false.
            this.form.Controls.Add(this.Pane);
            this.form.Show();
        }

        public Microsoft.Office.Interop.Word.Application App { get; }

        public CustomTaskPaneCollection Panes { get; }

        public Document Doc { get; }

        public TaskPaneUserControl Pane { get; }

        public string DocPath { get; }

        public string StoreDir { get; }

        public List<string> Messages { get; } = new List<string>();

        /// <summary>The answer to Yes/No questions.</summary>
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        /// <summary>
        /// The document protection password is read from the docPassword setting and used by
        /// EditUntracked to unprotect and protect again.
        /// </summary>
        public static string Password => ConfigurationManager.AppSettings["docPassword"];

        /// <summary>
        /// Runs the test on the UI thread in a new session; editDoc changes the document copy,
        /// editData the server's audits.json.
        /// </summary>
        public static void Run(Action<Session> test, Action<JObject> editDoc = null, Action<JObject> editData = null)
        {
            // Captured inside the queued action and rethrown by the waiting thread;
            // ExceptionDispatchInfo keeps the original stack trace.
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            UiQueue.Add(() =>
            {
                try
                {
                    // The using block disposes the session even when the test throws, so the
                    // server stops and the hooks are reset before the next queued test.
                    using (var session = new Session(editDoc, editData))
                    {
                        test(session);
                    }
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                finally
                {
                    // Set in finally so the waiting thread is released whether the test passed or
                    // failed.
                    done.Set();
                }
            });
            // On a timeout the assertion fails here, while the stuck action may still hold the
            // single UI thread that later tests queue behind.
            Assert.True(done.Wait(TimeSpan.FromSeconds(90)), "The test did not finish in 90 s.");
            error?.Throw();
        }

        public T Field<T>(string name)
        {
            // Reads a private instance field of the pane by name. A misspelt name makes GetField
            // return null, which ends in a NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)typeof(TaskPaneUserControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this.Pane);
        }

        public string Label(string name) => this.Field<Label>(name).Text;

        public bool Enabled(string button) => this.Field<Button>(button).Enabled;

        /// <summary>Clicks a pane button as the user does; a disabled button fails the test.</summary>
        public void Click(string button)
        {
            Button b = this.Field<Button>(button);
            // PerformClick raises Click only when the button can be selected, so without this
            // check a disabled or hidden button would silently do nothing.
            Assert.True(b.Enabled && b.Visible, button + " cannot be clicked");
            b.PerformClick();
        }

        /// <summary>Runs a button hidden in the designer (its Click event).</summary>
        public void ClickHidden(string button)
        {
            Button b = this.Field<Button>(button);
            Assert.False(b.Visible, button + " is visible");
            // Calling the protected OnClick through reflection raises Click directly, which
            // PerformClick would not do for a button that isn't visible.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(b, new object[] { EventArgs.Empty });
        }

        /// <summary>Types the CB code, then presses Enter or clicks the tick button in the box.</summary>
        public void ListAudits(string cbCode, bool enterKey = true)
        {
            TextBox box = this.Field<TextBox>("txtCB");
            box.Text = cbCode;
            if (enterKey)
            {
                // The protected OnKeyDown is invoked with Return to act as the Enter key in the CB
                // code box.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.Return) });
            }
            else
            {
                // The tick button is taken to be the box's only child Button; Single throws if
                // there is none or more than one.
                box.Controls.OfType<Button>().Single().PerformClick();
            }
        }

        public void Choose(string auditId)
        {
            ComboBox combo = this.Field<ComboBox>("comboBoxOpenAudits");
            // Item keys start with the audit ID followed by "_". An unmatched ID gives -1, which
            // clears the selection. Setting SelectedIndex is what triggers the pane's response,
            // such as the language warning tested in WorkflowTests.
            combo.SelectedIndex = combo.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(x => x.Key.StartsWith(auditId + "_"));
        }

        public void Fetch(string auditId = EnAudit)
        {
            // CB-1001 is the CB code that lists both test audits.
            this.ListAudits("CB-1001");
            this.Choose(auditId);
            this.Click("btnFeedDataFromAPI");
        }

        /// <summary>Signs in, fetches the EN audit, (edits,) validates and uploads it.</summary>
        public void Upload(System.Action edit = null)
        {
            // The order matters: Validate is what enables the upload button, and the last recorded
            // message must be the upload success text.
            this.Click("btnB2CSignIn");
            this.Fetch();
            edit?.Invoke();
            this.Click("btnValidate");
            this.Click("btnUploadData");
            Assert.Equal(Resouce.ValidationMessages.AuditDataUpdateSuccessfully, this.Messages.Last());
        }

        /// <summary>
        /// Single throws when no control, or more than one, has the ID.
        /// </summary>
        public WordContentControl Cc(string id) => this.Doc.Content.ContentControls.Cast<WordContentControl>().Single(c => c.ID == id);

        public List<WordContentControl> Tagged(string tag) => this.Doc.Content.ContentControls.Cast<WordContentControl>().Where(c => c.Tag == tag).ToList();

        public static string Value(WordContentControl c) =>
            c.Type == WdContentControlType.wdContentControlCheckBox ? c.Checked.ToString() : c.ShowingPlaceholderText ? string.Empty : c.Range.Text;

        public string Value(string id) => Value(this.Cc(id));

        /// <summary>The user types into a field (ticks a checkbox: "True"): enters it, writes, leaves it.</summary>
        public void Type(WordContentControl c, string text)
        {
            // Entering and leaving the control as a user would lets the add-in's enter and exit
            // handling run; the focus-out validation test depends on this.
            this.Doc.EnterContentControl(c);
            if (c.Type == WdContentControlType.wdContentControlCheckBox)
            {
                // bool.Parse accepts "True" or "False" in any letter case and throws
                // FormatException for other text.
                c.Checked = bool.Parse(text);
            }
            else
            {
                c.Range.Text = text;
            }

            this.Doc.ExitContentControl(c);
        }

        public void Type(string id, string text) => this.Type(this.Cc(id), text);

        /// <summary>Changes fields with no revision recorded, as before the audit was uploaded.</summary>
        public void EditUntracked(System.Action edit)
        {
            // The protection type and tracking state are saved first so they can be put back;
            // protection is only restored when the document had some.
            WdProtectionType protection = this.Doc.ProtectionType;
            bool track = this.Doc.TrackRevisions;
            this.Doc.Unprotect(Password);
            this.Doc.TrackRevisions = false;
            edit();
            this.Doc.TrackRevisions = track;
            if (protection != WdProtectionType.wdNoProtection)
            {
                this.Doc.Protect(protection, false, Password);
            }
        }

        /// <summary>The audit as the server stored it (audits/&lt;id&gt;.json).</summary>
        public JObject Stored(string auditId = EnAudit) => JObject.Parse(File.ReadAllText(Path.Combine(this.StoreDir, "audits", auditId + ".json")));

        public void Dispose()
        {
            // Hooks are swapped to fixed answers, No and null, so message boxes or sign-ins after
            // this session never write into its Messages list.
            FlexibleMessageBox.TestAnswer = (text, caption, buttons, icon) => DialogResult.No;
            WebBrowserHelper.TestAnswer = () => null;
            this.form.Dispose();
            this.server.Stop();
            try
            {
                // A folder that can't be removed, for example because a file in it is still open,
                // is left behind instead of failing the test.
                Directory.Delete(this.dir, true);
            }
            catch (IOException)
            {
            }
        }

        private static string FindRoot()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(path, "TaldaRa.slnx")))
            {
                // BaseDirectory ends with a separator, and GetDirectoryName of "C:\a\b\" is
                // "C:\a\b", the same folder; trimming first makes each pass go up one level.
                path = Path.GetDirectoryName(path.TrimEnd(Path.DirectorySeparatorChar));
            }

            return path;
        }

        private static BlockingCollection<System.Action> StartUiThread()
        {
            var queue = new BlockingCollection<System.Action>();
            // The thread takes queued actions one at a time and waits for more when the queue is
            // empty; no CompleteAdding is called here, so the loop runs for the life of the
            // process.
            var thread = new Thread(() =>
            {
                foreach (System.Action action in queue.GetConsumingEnumerable())
                {
                    action();
                }
            })
            { IsBackground = true, Name = "UI" };
            // WinForms controls and COM objects need a single-threaded apartment, and IsBackground
            // lets the process exit while the loop is waiting.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }
    }
}

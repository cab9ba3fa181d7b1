using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>
    /// A memo folder in a temporary directory, the settings folder pointed at another one, and a
    /// MainForm started on them the way Program.Main starts it.
    /// </summary>
    public class MemoFixture : IDisposable
    {
        public readonly string Root;
        public readonly string Memo;
        public MainForm Form;

        public MemoFixture()
        {
            this.Root = Path.Combine(Path.GetTempPath(), "yanma-" + Guid.NewGuid().ToString("N"));
            this.Memo = Path.Combine(this.Root, "memo");
            Directory.CreateDirectory(this.Memo);
            // Settings live under ApplicationData, which Mono reads from XDG_CONFIG_HOME.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.Root, "config"));
            Settings.Instance = new Settings();
            Settings.Instance.BasePath = this.Memo;
            Settings.Instance.FastBoot = true;
            // As the first run writes them: the form's font for the editor and the tree.
            Settings.Instance.EditorFont = Settings.Instance.TreeFont = "DejaVu Sans, 9pt";
            Application.ThreadException += this.OnThreadException;
            Ui.Unexpected.Clear();
            Ui.Watch();
        }

        /// <summary>Exceptions thrown inside the program's event handlers while the test ran.</summary>
        public readonly List<Exception> Errors = new List<Exception>();

        void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            this.Errors.Add(e.Exception);
        }

        public string Write(string relativePath, byte[] data)
        {
            string path = Path.Combine(this.Memo, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        public string Write(string relativePath, string text)
        {
            return this.Write(relativePath, System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>Writes the current settings to the XML file and starts the main window.</summary>
        public MainForm Start()
        {
            Settings.SaveToXmlFile();
            this.Form = new MainForm();
            this.Form.Show();
            Application.DoEvents();
            return this.Form;
        }

        public void Dispose()
        {
            if (this.Form != null && !this.Form.IsDisposed)
            {
                // Closing runs the program's own exit: the password timer stops, settings are saved.
                this.Editor.Modified = false;
                this.Form.Close();
                this.Form.Dispose();
            }
            Application.DoEvents();
            Application.ThreadException -= this.OnThreadException;
            try { Directory.Delete(this.Root, true); } catch { }
            Assert.Empty(this.Errors);
            Assert.Empty(Ui.Unexpected);
        }

        public ChiTreeView Tree { get { return Ui.Field<ChiTreeView>(this.Form, "treeView"); } }
        public RichTextBoxEx Editor { get { return Ui.Field<RichTextBoxEx>(this.Form, "textEditor"); } }

        /// <summary>The tree node of a path below the memo folder ("" is the root).</summary>
        public ChiTreeNode Node(string relativePath)
        {
            if (relativePath.Length == 0) return this.Tree.Root;
            return ChiTreeNode.SelectTargetNodeFromFilePath(Path.Combine(this.Memo, relativePath), this.Tree.Root);
        }

        /// <summary>Selects a node the way a click does.</summary>
        public ChiTreeNode Select(string relativePath)
        {
            ChiTreeNode node = this.Node(relativePath);
            this.Tree.SelectedNode = node;
            Application.DoEvents();
            return node;
        }

        /// <summary>Sends a key to the tree (the focused control) through the form's key handling.</summary>
        public void TreeKey(Keys keys) { Ui.Key(this.Form, this.Tree, keys); }

        public void EditorKey(Keys keys) { Ui.Key(this.Form, this.Editor, keys); }

        /// <summary>Types at the caret, as a user does.</summary>
        public void Type(string text)
        {
            this.Editor.SelectedText = text;
        }
    }

    public static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>Clicks a menu item of the main window by its field name.</summary>
        public static void Click(Form form, string menuItem)
        {
            Field<ToolStripItem>(form, menuItem).PerformClick();
            Application.DoEvents();
        }

        public static void Key(Form form, Control focused, Keys keys)
        {
            form.ActiveControl = focused;
            Message msg = Message.Create(focused.Handle, 0x100, (IntPtr)(keys & Keys.KeyCode), IntPtr.Zero);
            object[] args = new object[] { msg, keys };
            Call(form, "ProcessCmdKey", args);
            Application.DoEvents();
        }

        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        static Timer timer;
        static Form top;
        static int generation, answeredGeneration;

        /// <summary>
        /// Queues answers to the modal dialogs that come next, one each, in order: an answer goes
        /// to the topmost modal dialog once it has changed since the previous answer.
        /// </summary>
        public static void Answer(params Action<Form>[] next)
        {
            foreach (Action<Form> answer in next) answers.Enqueue(answer);
            top = null;
            generation = answeredGeneration = 0;
            Watch();
        }

        public static void Watch()
        {
            if (timer == null)
            {
                timer = new Timer();
                timer.Interval = 30;
                timer.Tick += OnTick;
            }
            timer.Start();
        }

        /// <summary>True when every queued answer was used.</summary>
        public static bool AllAnswered()
        {
            bool done = answers.Count == 0;
            answers.Clear();
            return done;
        }

        /// <summary>Dialogs that came with no answer queued; they are cancelled so no test hangs.</summary>
        public static readonly List<string> Unexpected = new List<string>();
        static DateTime unansweredSince;

        static void OnTick(object sender, EventArgs e)
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (answers.Count == 0)
            {
                if (modal == null || modal != top)
                {
                    top = modal;
                    unansweredSince = DateTime.Now;
                }
                else if (DateTime.Now - unansweredSince > TimeSpan.FromSeconds(5))
                {
                    Unexpected.Add(modal.Text);
                    modal.DialogResult = DialogResult.Cancel;
                }
                return;
            }
            if (modal != top)
            {
                top = modal;
                generation++;
            }
            if (modal == null || generation == answeredGeneration) return;
            answeredGeneration = generation;
            Action<Form> answer = answers.Dequeue();
            // Run after this tick, in the dialog's own message loop.
            modal.BeginInvoke(answer, modal);
        }

        /// <summary>Answers a message box with the given button; captures its title and text.</summary>
        public static Action<Form> MessageBox(DialogResult result, List<string> texts = null)
        {
            return f =>
            {
                // Mono's message box draws its text itself and keeps it in msgbox_text.
                if (texts != null) texts.Add(f.Text + "\n" + Field<string>(f, "msgbox_text"));
                f.DialogResult = result;
            };
        }

        /// <summary>Fills text boxes of a dialog by name, then clicks its OK (Accept) button.</summary>
        public static Action<Form> Fill(params string[] nameValuePairs)
        {
            return f =>
            {
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                {
                    Find<Control>(f, nameValuePairs[i]).Text = nameValuePairs[i + 1];
                }
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        public static void Cancel(Form f)
        {
            ((Button)f.CancelButton).PerformClick();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}

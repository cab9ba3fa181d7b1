/*
 * Starts the memo window with MemoFixture and drives its menus to check two things: the context
 * menu starts external programs with the selected memo's path, and the version dialog shows the
 * product name and version. The launcher test writes small shell scripts that record their
 * arguments in files and puts them first on PATH. It then fires the menu items and polls for the
 * output files. The version test registers its answer to the modal dialog before clicking, since
 * the click does not return until the dialog closes.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>The memo context menu's launchers and the version dialog.</summary>
    public class LaunchTests
    {
        /// <summary>A program that writes its arguments to a file, for the menu to start.</summary>
        static string Recorder(string folder, string name, string output)
        {
            string path = Path.Combine(folder, name);
            // The script echoes all of its arguments into the output file, so the test can compare
            // exactly what the menu passed. The output path sits inside single quotes, so it must
            // not contain one itself.
            File.WriteAllText(path, "#!/bin/sh\necho \"$@\" > '" + output + "'\n");
            // Without the execute bit, starting the script would fail. WaitForExit makes sure the
            // mode is set before the path is returned.
            System.Diagnostics.Process.Start("chmod", "+x " + path).WaitForExit();
            return path;
        }

        static string WaitFor(string path)
        {
            // Polls up to 100 times at 50 ms, about five seconds, for the started program to
            // create the file. The extra 100 ms gives the echo time to finish writing. If the file
            // never appears, ReadAllText throws and the test fails.
            for (int i = 0; i < 100 && !File.Exists(path); i++) Thread.Sleep(50);
            Thread.Sleep(100);
            return File.ReadAllText(path).Trim();
        }

        [Fact]
        public void ContextMenuRunsTheConfiguredAppsAndExplorerWithTheMemoPath()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string a = memo.Write("a.txt", "a");
                string bin = Path.Combine(memo.Root, "bin");
                Directory.CreateDirectory(bin);
                Settings.Instance.App1 = Recorder(bin, "app1", Path.Combine(bin, "app1.out"));
                Settings.Instance.App2 = Recorder(bin, "app2", Path.Combine(bin, "app2.out"));
                // The return value is not kept: the folder launcher is found as explorer.exe
                // through PATH, not through a setting.
                Recorder(bin, "explorer.exe", Path.Combine(bin, "explorer.out"));
                string path = Environment.GetEnvironmentVariable("PATH");
                // Putting bin first makes the fake explorer.exe win over any other on PATH, with
                // ':' as the separator. The finally block puts PATH back for later tests.
                Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
                try
                {
                    memo.Start();
                    memo.Select("a.txt");
                    ContextMenuStrip menu = Ui.Field<ContextMenuStrip>(memo.Form, "contextMenuStripNode");
                    // OnOpening is protected, so reflection calls it to run the menu's opening
                    // handler, which decides which items are Available, without showing the menu.
                    typeof(ToolStripDropDown).GetMethod("OnOpening", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(menu, new object[] { new CancelEventArgs() });
                    Assert.True(Ui.Field<ToolStripItem>(memo.Form, "ToolStripMenuItem_App1").Available);
                    Assert.False(Ui.Field<ToolStripItem>(memo.Form, "ToolStripMenuItem_RunAssociation").Available);

                    Ui.Click(memo.Form, "ToolStripMenuItem_App1");
                    Ui.Click(memo.Form, "ToolStripMenuItem_App2");
                    Ui.Click(memo.Form, "ToolStripMenuItem_OpenFolder");

                    Assert.Equal(a, WaitFor(Path.Combine(bin, "app1.out")));
                    Assert.Equal(a, WaitFor(Path.Combine(bin, "app2.out")));
                    // The folder launcher passes "/select," joined to the memo path as one
                    // argument, so the echo writes exactly that string.
                    Assert.Equal("/select," + a, WaitFor(Path.Combine(bin, "explorer.out")));
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }

        [Fact]
        public void VersionInformationShowsTheProductNameAndVersion()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Start();
                string name = null, version = null;
                // The handler reads both labels, then presses the accept button so the dialog
                // closes and the click below returns.
                Ui.Answer(f =>
                {
                    name = Ui.Find<Label>(f, "labelProductName").Text;
                    version = Ui.Find<Label>(f, "labelVersion").Text;
                    ((Button)f.AcceptButton).PerformClick();
                });

                Ui.Click(memo.Form, "MenuItem_VersionInfo");

                Assert.True(Ui.AllAnswered());
                Assert.Equal("Yanma", name);
                // Contains rather than Equal, so the label may hold more text around the version
                // number.
                Assert.Contains("1.0.0", version);
            }
        }
    }
}

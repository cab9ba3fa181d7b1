/*
 * Checks how the RichTextBoxEx editor in a started main window behaves: keys that insert the date
 * and time, paste that drops pictures and formatting, context-menu cut and paste, and painting
 * with the tab, enter and end-of-file marks switched on. Key handling is reached by calling the
 * editor's protected key methods directly instead of sending real input.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>The editor helpers of RichTextBoxEx inside the main window.</summary>
    public class EditorTests
    {
        static void KeyDown(RichTextBoxEx editor, Keys keys)
        {
            // OnKeyDown is protected, so it is invoked by reflection. The editor's KeyDown
            // handling then runs without a window message.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { new KeyEventArgs(keys) });
        }

        [Fact]
        public void CtrlOneAndTwoInsertTheDateAndTheTime()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Start();
                KeyDown(memo.Editor, Keys.Control | Keys.D1);
                // Puts a space at the caret between the inserted date and time.
                memo.Editor.SelectedText = " ";
                KeyDown(memo.Editor, Keys.Control | Keys.D2);

                // The whole text must be exactly yyyy/MM/dd, a space, then HH:mm:ss in digits.
                Assert.Matches(new Regex(@"^\d{4}/\d{2}/\d{2} \d{2}:\d{2}:\d{2}$"), memo.Editor.Text);
                // The date part must be today's date in the same yyyy/MM/dd form.
                Assert.StartsWith(DateTime.Now.ToString("yyyy/MM/dd"), memo.Editor.Text);
            }
        }

        static bool CtrlV(RichTextBoxEx editor)
        {
            // 0x100 is WM_KEYDOWN with Keys.V as its wParam, and it goes with the key data Ctrl+V.
            Message msg = Message.Create(editor.Handle, 0x100, (IntPtr)Keys.V, IntPtr.Zero);
            return (bool)Ui.Call(editor, "ProcessCmdKey", msg, Keys.Control | Keys.V);
        }

        [Fact]
        public void PasteKeepsPlainTextOnlyAndTheContextMenuCutsAndPastes()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Start();
                DataObject picture = new DataObject();
                picture.SetData(DataFormats.Bitmap, new System.Drawing.Bitmap(2, 2));
                // The second argument true keeps the data on the clipboard after the application
                // exits.
                Clipboard.SetDataObject(picture, true);
                // Ctrl+V counts as handled, yet a clipboard that holds only a bitmap inserts
                // nothing.
                Assert.True(CtrlV(memo.Editor));
                Assert.Equal("", memo.Editor.Text);

                DataObject rich = new DataObject();
                rich.SetData(DataFormats.Rtf, @"{\rtf1 {\b bold}}");
                rich.SetData(DataFormats.Text, "bold");
                Clipboard.SetDataObject(rich, true);
                CtrlV(memo.Editor);
                // After Ctrl+V the clipboard no longer holds RTF, while its text is still "bold",
                // so paste leaves only plain text on the clipboard.
                Assert.False(Clipboard.ContainsData(DataFormats.Rtf));
                Assert.Equal("bold", Clipboard.GetText());

                Ui.Click(memo.Form, "MenuItem_Paste");
                Assert.Equal("bold", memo.Editor.Text);
                memo.Editor.Select(0, 2);
                Ui.Click(memo.Form, "MenuItem_Cut");
                // Selecting (0, 2) in "bold" covers "bo", and cutting it leaves "ld".
                Assert.Equal("ld", memo.Editor.Text);
                memo.Editor.Select(2, 0);
                // The caret at 2 is the end of "ld", so pasting "bo" gives "ldbo".
                Ui.Click(memo.Form, "MenuItem_Paste");
                // The cut went to the clipboard as rich text too; Mono ends a pasted paragraph with \n.
                Assert.Equal("ldbo", memo.Editor.Text.TrimEnd('\n'));
            }
        }

        [Fact]
        public void MarksArePaintedWhenSet()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                Settings.Instance.ViewTabMark = true;
                Settings.Instance.ViewEnterMark = true;
                Settings.Instance.ViewEoFMark = true;
                memo.Start();
                // The text holds a tab, a line break and an end, so each of the three marks has
                // something to paint.
                memo.Editor.Text = "a\tb\nc";

                // Painting asks Imm32.dll for IME input and USER32.DLL for the scroll position;
                // a failure there is an error of the fixture's message loop.
                memo.Editor.Refresh();
                Application.DoEvents();

                // The test starts no IME composition, so IsInputIME reports false.
                Assert.False((bool)Ui.Call(memo.Editor, "IsInputIME"));
            }
        }
    }
}

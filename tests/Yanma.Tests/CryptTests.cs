/*
 * Exercises encrypted memos from end to end through the main window, and the crypt manager on its
 * own. Most tests build a memo folder, write encrypted files with the helper that always uses
 * "pw", start the form, and register the dialog answers before the key press that opens the
 * dialog. The assertions then check file names and contents on disk, the node's type, path and
 * icon, and whether the manager still holds a password. Two tests set the keep time to 1 and poll
 * while pumping messages, so timed work on the UI thread can run. The last two tests call
 * CryptManagerDesktop without any window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Yanma.Crypt;
using Xunit;

namespace Yanma.Tests
{
    /// <summary>Encrypted memos: encrypt, open, save, decrypt, the password keep time; the crypt manager.</summary>
    public class CryptTests
    {
        /// <summary>
        /// Returns a new manager that already holds the given password; each encrypt or decrypt
        /// gets a fresh one, so no state carries over between calls.
        /// </summary>
        static CryptManagerDesktop Crypt(string password)
        {
            CryptManagerDesktop crypt = new CryptManagerDesktop();
            crypt.SetPassword(password);
            return crypt;
        }

        /// <summary>Writes an encrypted memo under the password "pw".</summary>
        internal static string WriteCrypt(MemoFixture memo, string relativePath, byte[] data)
        {
            string path = Path.Combine(memo.Memo, relativePath);
            // relativePath may include folders, so the directory is created first and the write
            // does not fail on a missing folder.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The whole array is encrypted under "pw", the password that Open and the tests type
            // later.
            Crypt("pw").EncryptAndStore(data, data.Length, path);
            return path;
        }

        /// <summary>Selects an encrypted memo and opens it with Enter, typing "pw".</summary>
        static void Open(MemoFixture memo, string relativePath)
        {
            memo.Select(relativePath);
            // The answer is registered before Enter, because Enter on a selected encrypted node is
            // what brings up the password dialog.
            Ui.Answer(Ui.Fill("textPassword", "pw"));
            memo.TreeKey(Keys.Enter);
        }

        static string Decrypted(string path, string password)
        {
            // A wrong password makes LoadAndDecrypt return null, and Encoding.GetString throws
            // ArgumentNullException on null, so callers pass the right password.
            return Encoding.UTF8.GetString(Crypt(password).LoadAndDecrypt(path));
        }

        [Fact]
        public void EncryptAsksThePasswordTwiceAndWritesABlowfishFile()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string plain = memo.Write("a.txt", "secret text");
                memo.Start();
                ChiTreeNode node = memo.Select("a.txt");
                List<string> texts = new List<string>();
                SetPasswordForm asking = null;
                string passwordOnMismatch = null;
                // The first handler keeps the form and types a mismatch ("pw" and "px"). The
                // second answers the error box and reads PASSWORD while the fields still differ.
                // The third fills only the confirm field, because textPassword still holds "pw" in
                // the same open dialog.
                Ui.Answer(
                    f => { asking = (SetPasswordForm)f; Ui.Fill("textPassword", "pw", "textPasswordConfirm", "px")(f); },
                    f => { passwordOnMismatch = asking.PASSWORD; Ui.MessageBox(DialogResult.OK, texts)(f); },
                    Ui.Fill("textPasswordConfirm", "pw"));

                memo.TreeKey(Keys.Control | Keys.E);

                // The mismatch kept the dialog open (it took the third answer) and gave no password.
                Assert.True(Ui.AllAnswered());
                Assert.Equal("", passwordOnMismatch);
                Assert.Contains(Properties.Resources.SETPASSWORD_ERROR_MESSAGE_COMPARE_FAILED, texts[0]);
                // Path.ChangeExtension keeps folder and base name, so a.txt becomes a.chi beside
                // it.
                string crypt = Path.ChangeExtension(plain, ".chi");
                Assert.False(File.Exists(plain));
                // The first four bytes of an encrypted file read as ASCII "BF01".
                Assert.Equal("BF01", Encoding.ASCII.GetString(File.ReadAllBytes(crypt), 0, 4));
                Assert.Equal("secret text", Decrypted(crypt, "pw"));
                Assert.Equal(ChiTreeNode.FileType.Crypt, node.FILETYPE);
                Assert.Equal(crypt, node.FILEPATH);
                // An encrypted node shows icon index 2, against 1 for a plain node in the decrypt
                // test.
                Assert.Equal(2, node.ImageIndex);
            }
        }

        [Fact]
        public void CtrlEOnAnEncryptedMemoDoesNothing()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string path = WriteCrypt(memo, "c.chi", Encoding.UTF8.GetBytes("once"));
                memo.Start();
                Open(memo, "c.chi");

                // No answer is registered here. The file must still decrypt to the same text and
                // keep its path, so Ctrl+E on a .chi node changes nothing on disk.
                memo.TreeKey(Keys.Control | Keys.E);

                Assert.Equal("once", Decrypted(path, "pw"));
                Assert.Equal(path, memo.Node("c.chi").FILEPATH);
            }
        }

        [Fact]
        public void EncryptedMemoOpensAfterTheRightPasswordAndSavesEncrypted()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string path = WriteCrypt(memo, "c.chi", Encoding.UTF8.GetBytes("hidden"));
                memo.Start();
                memo.Select("c.chi");
                // Selecting the node alone leaves the editor empty; the content loads only after
                // Enter and a password.
                Assert.Equal("", memo.Editor.Text);

                // The wrong password comes first and the right one second. Both answers being used
                // shows that the dialog came back after the failure.
                Ui.Answer(Ui.Fill("textPassword", "wrong"), Ui.Fill("textPassword", "pw"));
                memo.TreeKey(Keys.Enter);

                Assert.True(Ui.AllAnswered());
                Assert.Equal("hidden", memo.Editor.Text);
                // The caret moves to the end, so the typed text is appended.
                memo.Editor.SelectionStart = memo.Editor.TextLength;
                memo.Type(" edited");
                // Ctrl+S writes back to the same .chi path, encrypted with the password the
                // manager still holds.
                memo.EditorKey(Keys.Control | Keys.S);
                Assert.Equal("hidden edited", Decrypted(path, "pw"));
            }
        }

        [Fact]
        public void DecryptTurnsTheMemoBackIntoTheSamePlainFile()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                // The comparison is on raw bytes, so decryption has to restore the data byte for
                // byte with no text conversion.
                byte[] data = new byte[] { 0x82, 0xa0, 0x0d, 0x0a, 0x41 };
                string path = WriteCrypt(memo, "c.chi", data);
                memo.Start();
                ChiTreeNode node = memo.Select("c.chi");

                Ui.Answer(Ui.Fill("textPassword", "pw"));
                memo.TreeKey(Keys.Control | Keys.D);

                Assert.True(Ui.AllAnswered());
                // The plain file takes the .txt name in place of .chi, and the encrypted file is
                // gone.
                Assert.Equal(data, File.ReadAllBytes(Path.Combine(memo.Memo, "c.txt")));
                Assert.False(File.Exists(path));
                Assert.Equal(ChiTreeNode.FileType.Plain, node.FILETYPE);
                Assert.Equal(1, node.ImageIndex);
            }
        }

        [Fact]
        public void AfterTheKeepTimeTheOpenMemoIsClearedAndEditsGoToACopy()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                string path = WriteCrypt(memo, "c.chi", Encoding.UTF8.GetBytes("kept"));
                Settings.Instance.PasswordKeepingTime = 1;
                memo.Start();
                Open(memo, "c.chi");
                memo.Editor.SelectionStart = memo.Editor.TextLength;
                memo.Type(" unsaved");

                // Polls at most 60 times at 50 ms, about 3 seconds, and pumps messages with
                // DoEvents each time. The loop leaves early once no node is current.
                for (int i = 0; i < 60 && memo.Form.CURRENT_NODE != null; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }

                Assert.Null(memo.Form.CURRENT_NODE);
                Assert.Equal("", memo.Editor.Text);
                Assert.Equal("kept", Decrypted(path, "pw"));
                // The unsaved edit is kept: it is written as c(1).chi beside the original, still
                // under "pw", while c.chi keeps its saved text.
                Assert.Equal("kept unsaved", Decrypted(Path.Combine(memo.Memo, "c(1).chi"), "pw"));
                // A further 100 ms passes before the manager's password flag is checked.
                Thread.Sleep(100);
                Assert.False(Ui.Field<CryptManagerDesktop>(memo.Form, "crypt").PASSWORD);
            }
        }

        [Fact]
        public void APasswordSetWhileEncryptingIsForgottenAfterTheKeepTime()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                memo.Write("one.txt", "1");
                Settings.Instance.PasswordKeepingTime = 1;
                memo.Start();
                memo.Select("one.txt");
                // Both fields match, so the dialog closes on the first answer and only one answer
                // is needed.
                Ui.Answer(Ui.Fill("textPassword", "k1", "textPasswordConfirm", "k1"));
                memo.TreeKey(Keys.Control | Keys.E);
                Assert.True(Ui.AllAnswered());
                CryptManagerDesktop crypt = Ui.Field<CryptManagerDesktop>(memo.Form, "crypt");
                Assert.True(crypt.PASSWORD);

                // Same polling as above, ending once the password flag turns false.
                for (int i = 0; i < 60 && crypt.PASSWORD; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }

                Assert.False(crypt.PASSWORD);
            }
        }

        [Fact]
        public void PasswordResetForgetsThePasswordAtOnce()
        {
            using (MemoFixture memo = new MemoFixture())
            {
                WriteCrypt(memo, "c.chi", Encoding.UTF8.GetBytes("x"));
                memo.Start();
                Open(memo, "c.chi");
                CryptManagerDesktop crypt = Ui.Field<CryptManagerDesktop>(memo.Form, "crypt");
                Assert.True(crypt.PASSWORD);

                Ui.Click(memo.Form, "ToolStripMenuItem_ResetPassword");

                // No waiting or message pumping comes in between, so the reset clears the flag at
                // once.
                Assert.False(crypt.PASSWORD);
            }
        }

        [Fact]
        public void CryptManagerRoundTripsAndRefusesWrongPasswordsAndForeignFiles()
        {
            // A GUID in "N" format gives 32 hex digits without hyphens, making a unique folder.
            // The finally block deletes it recursively even when an assertion fails.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                byte[] data = new byte[37];
                // Seed 1 gives the same 37 bytes on every run. 37 is not a whole number of 8-byte
                // Blowfish blocks, so the round trip checks that exactly 37 bytes come back.
                new Random(1).NextBytes(data);
                string path = Path.Combine(dir, "a.chi");
                Assert.True(Crypt("right").EncryptAndStore(data, data.Length, path));

                Assert.Equal(data, Crypt("right").LoadAndDecrypt(path));
                // A wrong password yields null rather than garbled bytes.
                Assert.Null(Crypt("wrong").LoadAndDecrypt(path));
                // Only the given size of a longer buffer is stored.
                Assert.True(Crypt("right").EncryptAndStore(data, 20, path));
                // Storing 20 of the 37 bytes to the same path reads back only those 20.
                Assert.Equal(data.Take(20), Crypt("right").LoadAndDecrypt(path));

                string plain = Path.Combine(dir, "plain.chi");
                // A file without the encrypted header also decrypts to null.
                File.WriteAllText(plain, "not encrypted at all");
                Assert.Null(Crypt("right").LoadAndDecrypt(plain));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void WithoutAPasswordNothingIsEncrypted()
        {
            CryptManagerDesktop crypt = new CryptManagerDesktop();
            // An empty password is refused, so SetPassword returns false.
            Assert.False(crypt.SetPassword(""));
            // Eight bytes are exactly one Blowfish block, so both failures below come from the
            // missing password and not from the length.
            byte[] data = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
            Assert.False(crypt.Encrypt(ref data));
            Assert.Null(crypt.EncryptData(data, data.Length));
        }
    }
}

/*
 * Tests the folder, rename and saved-search name dialogs, all on a UI thread through UiThread.Run.
 * The private OK handler and CheckText of TextInputForm are reached by reflection, so the forms
 * never need to be shown. CheckText returns an error message, or null when the text is accepted.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using TreeNode = Garnero.Services.ContextStore.TreeNode;
using ValvaLin.Forms;
using ValvaLin.Tests.Jobs;
using Xunit;

namespace ValvaLin.Tests.AddIn
{
    public class DialogTests
    {
        /// <summary>
        /// Calls the private OK handler with the form as sender, the same effect as clicking OK
        /// without showing the form.
        /// </summary>
        private static void ClickOk(TextInputForm form)
        {
            typeof(TextInputForm).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>
        /// Returns the form's validation message for text; null means accepted.
        /// </summary>
        private static string Check(TextInputForm form, string text)
        {
            return (string)form.GetType().GetMethod("CheckText", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { text });
        }

        [Fact]
        public void NameDialogs_ValidateAndReturnNames()
        {
            UiThread.Run(() => {
                // Rejects empty, blank and null names, each reserved path character, a tab and a
                // trailing dot.
                foreach (var bad in new[] { "", "   ", null, "a\\b", "a/b", "a:b", "a*b", "a?b", "a\"b", "a<b", "a>b", "a|b", "name.", "a\tb" })
                    Assert.NotNull(NewFolder.CheckFolderName(bad));
                // Inner dots, spaces, parentheses and # are accepted.
                foreach (var good in new[] { "Folder", "my.folder", "Q3 (draft) #1", "a.b.c" })
                    Assert.Null(NewFolder.CheckFolderName(good));

                using (var rename = new RenameContainer { CurrentName = "Old" })
                {
                    Assert.NotNull(Check(rename, "bad|name"));
                    Assert.Null(Check(rename, "New"));
                }

                var folder = new TreeNode { ContainerId = "42", Name = "Projects" };
                using (var save = new SaveSearchTitle(null, folder))
                {
                    Assert.NotNull(Check(save, " "));
                    // Saved-search titles reject only blanks, so "a:b", which a folder name could
                    // not take, passes here.
                    Assert.Null(Check(save, "a:b"));
                    Assert.Same(folder, save.Node);
                }
                // A node without ContainerId is kept as given, with ContainerId still null.
                using (var save = new SaveSearchTitle(null, new TreeNode { Name = "NoFolder" }))
                {
                    Assert.Null(save.Node.ContainerId);
                }
            });
        }

        [Fact]
        public void OkClick_ClosesWithOk_UnchangedRenameIsCancel()
        {
            UiThread.Run(() => {
                using (var form = new NewFolder())
                {
                    // Reading Handle creates the native window before the OK handler runs.
                    var handle = form.Handle;
                    // Surrounding spaces are trimmed, so "  Reports  " comes back as "Reports".
                    SetText(form, "  Reports  ");
                    ClickOk(form);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("Reports", form.NewFolderName);
                }
                using (var form = new RenameContainer { CurrentName = "Old" })
                {
                    var handle = form.Handle;
                    // Leaving the name unchanged as "Old" closes with Cancel, not OK.
                    ClickOk(form);
                    Assert.Equal(DialogResult.Cancel, form.DialogResult);
                }
                using (var form = new RenameContainer { CurrentName = "Old" })
                {
                    var handle = form.Handle;
                    SetText(form, "New");
                    ClickOk(form);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("New", form.NewName);
                }
            });
        }

        /// <summary>
        /// Finds the first control named textBox anywhere under the form; the cast throws if that
        /// control is not a TextBox.
        /// </summary>
        private static void SetText(Form form, string text)
        {
            ((TextBox)form.Controls.Find("textBox", true)[0]).Text = text;
        }
    }
}

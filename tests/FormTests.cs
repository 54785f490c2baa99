/*
 * Drives the real PictureArranger form through the Ui helpers and asserts what a user would see.
 * The helpers show the form, set its folders and pump messages, and Click also gathers message-box
 * texts. The tests cover launch through the program's entry point, when Start and the hard-link
 * box are enabled, output-folder checks, the browse dialog, and cancelling or closing a run. Each
 * test works in a fresh root folder that FormTest deletes, along with any forms still open.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Pelnora.PictureArrangerDateWise;
using Xunit;

public class FormTests : FormTest
{
    [Fact]
    public void StartOpensTheMainWindowWithItsIcon()
    {
        // Set from the other thread, so that an exception thrown there still fails the test.
        Exception error = null;
        // The entry point runs on its own thread because it stays inside its message loop until
        // the window closes.
        var main = new Thread(() =>
        {
            try { typeof(PictureArranger).Assembly.EntryPoint.Invoke(null, null); }
            catch (Exception e) { error = e; }
        });
        main.Start();
        PictureArranger form = null;
        // Polls up to 300 times at 50 ms, about 15 seconds, and stops early if the thread has
        // ended.
        for (int i = 0; i < 300 && form == null && main.IsAlive; i++)
        {
            Thread.Sleep(50);
            form = Application.OpenForms.OfType<PictureArranger>().FirstOrDefault(f => f.Visible);
        }
        Assert.NotNull(form);
        Assert.Equal(new System.Drawing.Size(16, 16), form.Icon.Size);
        // The form belongs to the other thread, so Close is marshalled there; closing it ends that
        // loop and lets Join succeed.
        form.Invoke((Action)form.Close);
        Assert.True(main.Join(10000));
        Assert.Null(error);
    }

    [Fact]
    public void StartNeedsBothFoldersAndHardLinksNeedOneRoot()
    {
        var (pictures, output) = Ui.Folders(root);
        // Both folders start empty, so Start must begin disabled.
        var form = Ui.Open("", "");
        var start = Ui.Get<Button>(form, "startButton");
        var hardLink = Ui.Get<CheckBox>(form, "createHardLinkCheckBox");
        Assert.False(start.Enabled);
        Ui.Get<TextBox>(form, "pictureFolderTextBox").Text = pictures;
        Assert.False(start.Enabled);
        // An output folder that does not exist keeps Start disabled.
        Ui.Get<TextBox>(form, "outputFolderTextBox").Text = Path.Combine(root, "missing");
        Assert.False(start.Enabled);
        Ui.Get<TextBox>(form, "outputFolderTextBox").Text = output;
        Assert.True(start.Enabled);
        // Hard links stay available while both folders share a root.
        Assert.True(hardLink.Enabled);
        // "data" is a relative path, so it has no root while the output folder has "/".
        Ui.Get<TextBox>(form, "pictureFolderTextBox").Text = "data";
        Assert.True(start.Enabled);
        Assert.False(hardLink.Enabled);
    }

    [Fact]
    public void OutputFolderMustNotBeTheSourceOrAboveIt()
    {
        var (pictures, output) = Ui.Folders(root);
        // Tries the source folder itself and then its parent folder, root.
        foreach (string folder in new[] { pictures, root })
        {
            var form = Ui.Open(pictures, folder);
            Assert.Equal(new[] { "Output folder should be different from source folder" }, Ui.Click(form, "startButton"));
            // After the message the form is idle again, with its inputs enabled.
            Assert.True(Ui.Get<Button>(form, "startButton").Enabled);
            Assert.True(Ui.Get<TextBox>(form, "pictureFolderTextBox").Enabled);
            form.Dispose();
        }
        // Root and output contain only folders, so no file was written anywhere.
        Assert.Empty(Directory.GetFiles(root));
        Assert.Empty(Directory.GetFiles(output));
    }

    [Fact]
    public void BrowseOpensOnTheFolderAndOkTakesTheChoice()
    {
        // Mono's folder dialog finds folders below the home folder, not the temporary one.
        string home = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PictureArrangerTests" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(home, "sub"));
        try
        {
            var form = Ui.Open(home, home);
            var textBox = Ui.Get<TextBox>(form, "pictureFolderTextBox");
            // Cancel runs first and leaves the text at home, so the OK pass also opens on home.
            foreach (string button in new[] { "Cancel", "OK" })
            {
                // Done is true at once because the dialog is answered from the timer while the
                // click is still running.
                Ui.Pump(() => Ui.Get<Button>(form, "browsePictureFolderButton").PerformClick(), () => true, dialog =>
                {
                    var tree = dialog.Controls.OfType<TreeView>().Single();
                    // Gives the dialog up to 100 message passes to select the starting folder.
                    for (int i = 0; i < 100 && tree.SelectedNode == null; i++)
                        Application.DoEvents();
                    Assert.Equal(Path.GetFileName(home), tree.SelectedNode.Text);
                    tree.SelectedNode.Expand();
                    tree.SelectedNode = tree.SelectedNode.Nodes.Cast<TreeNode>().Single(node => node.Text == "sub");
                    dialog.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
                });
                // OK takes the sub folder, while Cancel keeps the previous text.
                Assert.Equal(button == "OK" ? Path.Combine(home, "sub") : home, textBox.Text);
            }
        }
        finally
        {
            Directory.Delete(home, true);
        }
    }

    [Fact]
    public void CancelStopsTheRun()
    {
        var (pictures, output) = Ui.Folders(root);
        var form = Ui.Open(pictures, output);
        // Until messages are pumped, the worker waits in its first progress report.
        Ui.Get<Button>(form, "startButton").PerformClick();
        Assert.False(Ui.Get<Button>(form, "startButton").Visible);
        Assert.True(Ui.Get<Button>(form, "cancelButton").Visible);
        // Returns once the cancel message has been closed and Start is visible again.
        Assert.Equal(new[] { "Pictures renaming cancelled." }, Ui.Click(form, "cancelButton"));
        // The progress bar is reset to 0 after cancelling.
        Assert.Equal(0, Ui.Get<ProgressBar>(form, "progressBar1").Value);
        Assert.False(Ui.Get<Button>(form, "cancelButton").Visible);
        Assert.True(Ui.Get<TextBox>(form, "pictureFolderTextBox").Enabled);
        Assert.Empty(Directory.GetFiles(output));
    }

    [Fact]
    public void ClosingDuringARunCancelsItAndExits()
    {
        var (pictures, output) = Ui.Folders(root);
        var form = Ui.Open(pictures, output);
        Ui.Get<Button>(form, "startButton").PerformClick();
        // Closing during a run does not dispose the form straight away.
        form.Close();
        Assert.False(form.IsDisposed);
        int messages = 0;
        // Pumps until the form is disposed, counting any box that opens meanwhile.
        Ui.Pump(() => { }, () => form.IsDisposed, dialog => { messages++; dialog.Close(); });
        // Closing must exit without showing any message.
        Assert.Equal(0, messages);
        Assert.Empty(Directory.GetFiles(output));
    }
}

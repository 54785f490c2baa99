/*
 * Checks that the folder texts and the recurse box are saved when the form closes and restored by
 * a new form. The user's earlier values are kept and written back afterward.
 */
using System.Windows.Forms;
using Pelnora.PictureArrangerDateWise;
using Pelnora.PictureArrangerDateWise.Properties;
using Xunit;

public class SettingsTests : FormTest
{
    [Fact]
    public void FoldersAndRecurseAreRememberedAfterClosing()
    {
        var settings = Settings.Default;
        // Kept so that the finally block can restore them.
        var (folder, output, recurse) = (settings.ImageFolder, settings.ImageOutputFolder, settings.RecurseSubfolders);
        try
        {
            var (pictures, outputFolder) = Ui.Folders(root);
            var form = Ui.Open(pictures, outputFolder);
            Ui.Get<CheckBox>(form, "recurseCheckBox").Checked = false;
            form.Close();
            // Reload reads the saved store, so the new form sees only values that were actually
            // saved.
            settings.Reload();

            var again = new PictureArranger();
            again.Show();
            Assert.Equal(pictures, Ui.Get<TextBox>(again, "pictureFolderTextBox").Text);
            Assert.Equal(outputFolder, Ui.Get<TextBox>(again, "outputFolderTextBox").Text);
            Assert.False(Ui.Get<CheckBox>(again, "recurseCheckBox").Checked);
            // The restored folders still exist, so Start is enabled.
            Assert.True(Ui.Get<Button>(again, "startButton").Enabled);
        }
        finally
        {
            (settings.ImageFolder, settings.ImageOutputFolder, settings.RecurseSubfolders) = (folder, output, recurse);
            settings.Save();
        }
    }
}

using System.IO;
using System.Windows.Forms;
using Xunit;

public class HardLinkTests : FormTest
{
    [Fact]
    public void HardLinkLinksEachPictureInsteadOfCopying()
    {
        var (pictures, output) = Ui.Folders(root);
        var form = Ui.Open(pictures, output);
        Ui.Get<CheckBox>(form, "processPictureWithoutDateInfo").Checked = false;
        Ui.Get<CheckBox>(form, "createHardLinkCheckBox").Checked = true;
        Ui.Click(form, "startButton");
        // A second run into the same output folder replaces the links and leaves the sources whole.
        Ui.Click(form, "startButton");
        Assert.Equal(File.ReadAllBytes("data/a.jpg"), File.ReadAllBytes(Path.Combine(pictures, "a.jpg")));
        // A change written to a source shows in its output file only when the two are one file.
        foreach (string file in Directory.GetFiles(pictures, "*", SearchOption.AllDirectories))
            File.AppendAllText(file, "changed");
        Ui.AssertArranged(output, pictures, "sub/c.jpeg", "B.JPG", "a.jpg");
    }
}

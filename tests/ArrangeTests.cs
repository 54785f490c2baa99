using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class ArrangeTests : FormTest
{
    [Fact]
    public void ArrangeNumbersPicturesByDateTaken()
    {
        // Ui.Click returns the messages shown, so the run must end with only this success message.
        var (pictures, output) = Ui.Folders(root);
        // nodate.png has no date taken, so it takes its file's modified time.
        File.SetLastWriteTime(Path.Combine(pictures, "nodate.png"), new DateTime(2020, 6, 1));
        // bad.jpg is no picture at all, so it too takes its modified time, today, and comes last.
        File.WriteAllText(Path.Combine(pictures, "bad.jpg"), "not a picture");
        var form = Ui.Open(pictures, output);
        Assert.Equal(new[] { "Pictures renamed & saved to output folder successfully." }, Ui.Click(form, "startButton"));
        Assert.Equal(100, Ui.Get<ProgressBar>(form, "progressBar1").Value);
        // The names are listed in the order they should take in the output folder, sorted by date.
        Ui.AssertArranged(output, pictures, "sub/c.jpeg", "B.JPG", "nodate.png", "a.jpg", "bad.jpg");

        // The output is emptied so that the next check sees only the second run's files.
        Directory.Delete(output, true);
        Directory.CreateDirectory(output);
        // Without recursion, sub/c.jpeg is left out.
        Ui.Get<CheckBox>(form, "recurseCheckBox").Checked = false;
        Ui.Click(form, "startButton");
        Ui.AssertArranged(output, pictures, "B.JPG", "nodate.png", "a.jpg", "bad.jpg");
    }

    [Fact]
    public void PicturesWithoutADateUseTheCurrentTimeOrAreLeftOut()
    {
        var (pictures, output) = Ui.Folders(root);
        // Its modified time is set far back, so its last place shows that the current time was
        // used instead.
        File.SetLastWriteTime(Path.Combine(pictures, "nodate.png"), new DateTime(2000, 1, 1));
        var form = Ui.Open(pictures, output);
        Ui.Get<RadioButton>(form, "defaultCurrentDate").Checked = true;
        Ui.Click(form, "startButton");
        Ui.AssertArranged(output, pictures, "sub/c.jpeg", "B.JPG", "a.jpg", "nodate.png");

        Directory.Delete(output, true);
        Directory.CreateDirectory(output);
        // Unchecking this turns off both default date choices and leaves such pictures out.
        Ui.Get<CheckBox>(form, "processPictureWithoutDateInfo").Checked = false;
        Assert.False(Ui.Get<RadioButton>(form, "defaultFileModifedDate").Enabled);
        Assert.False(Ui.Get<RadioButton>(form, "defaultCurrentDate").Enabled);
        Ui.Click(form, "startButton");
        Ui.AssertArranged(output, pictures, "sub/c.jpeg", "B.JPG", "a.jpg");
    }
}

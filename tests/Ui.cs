using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Pelnora.PictureArrangerDateWise;
using Xunit;

/// <summary>Each test gets its own folder, removed with the forms it left open.</summary>
public abstract class FormTest : IDisposable
{
    protected readonly string root = Path.Combine(Path.GetTempPath(), "PictureArrangerTests", Guid.NewGuid().ToString("N"));

    public void Dispose()
    {
        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            form.Dispose();
        if (Directory.Exists(root))
            Directory.Delete(root, true);
    }
}

/// <summary>Drives the real form on the test's thread, as a user would.</summary>
static class Ui
{
    public static T Get<T>(Form form, string name) where T : Control => (T)form.Controls[name];

    /// <summary>A fresh picture folder (a copy of data/) and an empty output folder, under root.</summary>
    public static (string pictures, string output) Folders(string root)
    {
        string pictures = Path.Combine(root, "pictures"), output = Path.Combine(root, "output");
        foreach (string file in Directory.GetFiles("data", "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(pictures, file.Substring("data/".Length));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        Directory.CreateDirectory(output);
        return (pictures, output);
    }

    public static PictureArranger Open(string pictures, string output)
    {
        var form = new PictureArranger();
        form.Show();
        Get<TextBox>(form, "pictureFolderTextBox").Text = pictures;
        Get<TextBox>(form, "outputFolderTextBox").Text = output;
        Get<CheckBox>(form, "recurseCheckBox").Checked = true;
        Application.DoEvents();
        return form;
    }

    /// <summary>Starts act, then pumps messages until done() holds; every form that opens
    /// meanwhile (a message box or a dialog) is handed to onDialog, which closes it.</summary>
    public static void Pump(Action act, Func<bool> done, Action<Form> onDialog)
    {
        var known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        using (var timer = new Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && known.Add(f)).ToList())
                    onDialog(dialog);
            };
            timer.Start();
            act();
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }

    /// <summary>Clicks the button and closes each message box it leads to, until one has been
    /// shown and Start is back; returns their texts (a field of Mono's MessageBoxForm).</summary>
    public static List<string> Click(Form form, string button)
    {
        var messages = new List<string>();
        Pump(() => Get<Button>(form, button).PerformClick(), () => messages.Count > 0 && Get<Button>(form, "startButton").Visible, dialog =>
        {
            messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
            dialog.Close();
        });
        return messages;
    }

    /// <summary>Asserts that the output folder holds the sources, in this order, as
    /// Image_00001.ext, Image_00002.ext, ... with their contents.</summary>
    public static void AssertArranged(string output, string pictures, params string[] sources)
    {
        var expected = sources.Select((source, i) => string.Format("Image_{0:00000}{1}", i + 1, Path.GetExtension(source))).ToList();
        Assert.Equal(expected, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name));
        for (int i = 0; i < sources.Length; i++)
            Assert.Equal(File.ReadAllBytes(Path.Combine(pictures, sources[i])), File.ReadAllBytes(Path.Combine(output, expected[i])));
    }
}

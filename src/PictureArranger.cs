/*
 * Copies the pictures found under a source folder into an output folder under sequential names
 * ordered by date taken, as a Windows Forms dialog. The Start handler copies the form's inputs
 * into fields and launches a worker thread. The worker lists files by extension into _fileMap and
 * replaces each placeholder date with one read from the image or a fallback. It then sorts the
 * files by date and copies or hard-links each one as prefix plus a five-digit number. Progress and
 * the two end states reach the UI thread through UpdateStatus, which also clears workerThread so
 * that closing the form can complete.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Pelnora.PictureArrangerDateWise
{
	public partial class PictureArranger : System.Windows.Forms.Form
	{
		/// <summary>
		/// Matched against Path.GetExtension output, which keeps the leading dot, using a
		/// case-insensitive comparer in FindFiles, so "photo.JPG" is picked up.
		/// </summary>
		static readonly string[] ImageExtensions = { ".bmp", ".jpg", ".jpeg", ".gif", ".png", ".jpeg", ".tif", ".tiff" };

        /// <summary>
        /// Key -> Full file path, Value -> file date time
        /// </summary>
        readonly Dictionary<string, DateTime> _fileMap = new Dictionary<string, DateTime>();
        /// <summary>
        /// Copies of the form's inputs taken by startButton_Click, so the worker thread reads these
        /// fields and never touches the controls, which belong to the UI thread.
        /// </summary>
        string startFolder = "";
        string outputFolder = "";
        string imageFilePrefix = "";
        /// <summary>
        /// cancel is written by the UI thread (Cancel button or form closing) and polled by the
        /// worker between files. processFilesWithoutDate follows its checkbox through
        /// processPictureWithoutDateInfo_CheckedChanged rather than being copied at Start.
        /// </summary>
        bool recurse,
            cancel,
            createHardLink,
            processFilesWithoutDate = true,
            usePictureFileModifiedTimeAsDefault = true;
        /// <summary>
        /// Non-null from Start until UpdateStatus handles the -1 or -2 end code;
        /// PictureArranger_FormClosing reads it to tell whether a run is still going.
        /// </summary>
        Thread workerThread;
        /// <summary>
        /// Set when the window is being closed, so a cancelled run ends the application instead of
        /// showing the cancellation message.
        /// </summary>
        bool terminating = false;

        /// <summary>
        /// Win32 call that gives an existing file a second name; both names share one copy of the
        /// data, so nothing is copied. It returns false on failure, and the worker then falls back
        /// to File.Copy.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool CreateHardLink(string lpFileName, string lpExistingFileName, IntPtr lpSecurityAttributes);

        public PictureArranger()
        {
            InitializeComponent();
            // Runs the folder check once so the Start button and hard-link box match the folders
            // restored from saved settings by the designer's data bindings.
            pictureFolderTextBox_TextChanged(this, EventArgs.Empty);
        }

        #region Form Events

        /// <summary>
        /// Switches the form between idle (true) and running (false): either the inputs are enabled
        /// and Start is shown, or Start is hidden and Cancel is shown in its place. The two
        /// date-fallback radio buttons stay disabled while the "process pictures without date" box
        /// is unchecked, even when value is true.
        /// </summary>
        public bool ControlsEnabled
        {
            set
            {
                this.pictureFolderTextBox.Enabled = this.fileNamePrefixTextBox.Enabled = this.outputFolderTextBox.Enabled =
                    this.recurseCheckBox.Enabled= this.browsePictureFolderButton.Enabled =
                    this.browseTargetFolderButton.Enabled = this.createHardLinkCheckBox.Enabled
                    = this.startButton.Visible = value;
                this.processPictureWithoutDateInfo.Enabled = value;
                this.defaultFileModifedDate.Enabled = this.defaultCurrentDate.Enabled = this.processPictureWithoutDateInfo.Checked & value;
                this.cancelButton.Visible = !value;
            }
        }

        private void browsePictureFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog selectFolder = new FolderBrowserDialog();
            selectFolder.SelectedPath = this.pictureFolderTextBox.Text;
            selectFolder.Description = "Select the folder containing pictures you want to rename based on date/time";
            if (DialogResult.OK != selectFolder.ShowDialog())
                return;
            this.pictureFolderTextBox.Text = selectFolder.SelectedPath;
        }

        private void browseTargetFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog selectFolder = new FolderBrowserDialog();
            selectFolder.SelectedPath = this.outputFolderTextBox.Text;
            selectFolder.Description = "Select the folder where you want to same the renamed images";
            if (DialogResult.OK != selectFolder.ShowDialog())
                return;
            this.outputFolderTextBox.Text = selectFolder.SelectedPath;
        }

        private void pictureFolderTextBox_TextChanged(object sender, EventArgs e)
        {
            // Handles TextChanged of both folder boxes. Start is enabled only when both paths name
            // existing directories. Hard links are offered only when both paths share a path root
            // compared case-insensitively, for example C:\Photos and c:\Sorted, because a hard
            // link cannot span volumes.
            this.startButton.Enabled = !string.IsNullOrEmpty(this.pictureFolderTextBox.Text) && Directory.Exists(this.pictureFolderTextBox.Text)
                                       && !string.IsNullOrEmpty(this.outputFolderTextBox.Text) && Directory.Exists(this.outputFolderTextBox.Text);
            if (this.startButton.Enabled)
            {
                this.createHardLinkCheckBox.Enabled = string.Compare(Path.GetPathRoot(this.pictureFolderTextBox.Text), Path.GetPathRoot(this.outputFolderTextBox.Text), StringComparison.OrdinalIgnoreCase) == 0;
            }
            else
                this.createHardLinkCheckBox.Enabled = false;
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            // Rejects a run when the source equals the output folder or when the source path text
            // begins with the output path, so output D:\ with source D:\Pics is refused.
            if (string.Compare(this.pictureFolderTextBox.Text, this.outputFolderTextBox.Text, StringComparison.OrdinalIgnoreCase) == 0 
                || this.pictureFolderTextBox.Text.StartsWith(this.outputFolderTextBox.Text, StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("Output folder should be different from source folder", "Picture Arranger", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Snapshots the settings the worker reads, except processFilesWithoutDate, before the
            // thread starts. The hard-link flag also requires the box to be enabled, so a check
            // left from a same-root pair is ignored once the roots differ.
            this.cancel = false;
            this.startFolder = this.pictureFolderTextBox.Text;
            this.outputFolder = this.outputFolderTextBox.Text;
            this.imageFilePrefix = this.fileNamePrefixTextBox.Text;
            this.recurse = this.recurseCheckBox.Checked;
            this.createHardLink = this.createHardLinkCheckBox.Enabled && this.createHardLinkCheckBox.Checked;
            this.usePictureFileModifiedTimeAsDefault = this.defaultFileModifedDate.Checked;
            this.ControlsEnabled = false;

            // A new Thread is a foreground thread by default, so it keeps the process alive;
            // closing the form is deferred until the worker reports back.
            this.workerThread = new Thread(WorkerThread);
            
            this.workerThread.Start();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Only raises the flag. The worker sees it before the next file, so the current date
            // read or copy finishes first, and the folder scan in FindFiles is not interrupted.
            this.cancel = true;
        }

        private void processPictureWithoutDateInfo_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the worker's flag and the enabled state of both radio buttons in step with the
            // checkbox.
            this.processFilesWithoutDate = this.defaultFileModifedDate.Enabled = this.defaultCurrentDate.Enabled = this.processPictureWithoutDateInfo.Checked
                ;
        }

        /// <summary>
        /// While a run is active the close is cancelled and cancel is raised; if the worker then
        /// reports -1, UpdateStatus sees terminating and calls Application.Exit. Settings are saved
        /// here because the data bindings have already pushed folder and recurse edits into
        /// Properties.Settings.Default.
        /// </summary>
        private void PictureArranger_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.terminating = true;
            this.cancel = true;
            Properties.Settings.Default.Save();
            if (this.workerThread != null)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Worker Thread

        void WorkerThread()
        {
            this._fileMap.Clear();
            FindFiles(new DirectoryInfo(this.startFolder));
            // fileCount is taken before undated files are removed, so the first-half progress
            // keeps one denominator throughout.
            int count = 0, fileCount = this._fileMap.Count;

            // Iterates over a copy of the keys because the loop body replaces or removes entries,
            // which would break enumeration of the live dictionary.
            foreach (string fileName in _fileMap.Keys.ToList())
            {
                if (this.cancel)
                {
                    UpdateStatus(-1);
                    return;
                }
                DateTime? date = GetDates(fileName);
                if (date != null)
                    this._fileMap[fileName] = date.Value;
                else
                    this._fileMap.Remove(fileName);
                count++;
                // The date phase fills the first half of the bar: with 4 files, file 2 gives 200/8
                // = 25. With no files the loop never runs, so the division is never reached.
                int progress = count * 100 / (fileCount * 2);
                UpdateStatus(progress);
            }
            UpdateStatus(50);
            // OrderBy is a stable sort, so files with equal dates keep the dictionary's
            // enumeration order; a file's list index plus one becomes its sequence number.
            List<string> sortedFiles = this._fileMap.OrderBy(p => p.Value).Select(p => p.Key).ToList();

            for (int i = 1; i <= sortedFiles.Count && !this.cancel; i++)
            {
                string originalFile = sortedFiles[i-1];
                string ext = Path.GetExtension(originalFile);
                // With prefix "Image_", i = 3 and a .jpg source, this yields Image_00003.jpg in
                // the output folder; the extension keeps the source's case.
                string newName = Path.Combine(this.outputFolder, string.Format("{0}{1}{2}", this.imageFilePrefix, i.ToString("00000"), ext));
                // An earlier run's output may be a hard link to a source, so it is removed, not
                // written over.
                File.Delete(newName);
                if (this.createHardLink)
                {
                    // Hard links are attempted only when the folders share a path root; on failure
                    // the file is copied instead, with overwrite allowed.
                    if (!CreateHardLink(newName, sortedFiles[i - 1],IntPtr.Zero))
                    {
                        System.Diagnostics.Trace.WriteLine("Failed to create hardlink for:" + newName);
                        File.Copy(sortedFiles[i - 1], newName, true);
                    }
                }
                else
                    File.Copy(sortedFiles[i - 1], newName, true);
                // The copy phase fills the second half of the bar: with 4 files, file 2 gives 50 +
                // 200/8 = 75, and only the last file reaches 100.
                count = 50 + (i*100/(sortedFiles.Count*2));
                UpdateStatus(count);
            }
            if (this.cancel)
            {
                UpdateStatus(-1);
                return;
            }
            // Sets the bar to full before sending -2, the completion code that re-enables the
            // controls and shows the success message.
            UpdateStatus(100);
            UpdateStatus(-2);
        }

        delegate void UpdateStatusDelegate(int progress);
        /// <summary>
        /// Takes a percentage from 0 to 100, or -1 for cancelled and -2 for finished. When called
        /// from the worker, it re-enters itself on the UI thread through Invoke, which blocks the
        /// worker until the UI has handled the value.
        /// </summary>
        void UpdateStatus(int progress)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateStatusDelegate(UpdateStatus), new object[] { progress });
                return;
            }

            if (progress == -1)
            {
                this.workerThread = null;
                // A cancel caused by closing the form exits the application instead of resetting
                // the dialog.
                if(!this.terminating)
                {
                    MessageBox.Show("Pictures renaming cancelled.", "Picture Arranger", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.progressBar1.Value = 0;
                    ControlsEnabled = true;
                }
                else
                    Application.Exit();
            }
            else if (progress == -2)
            {
                this.workerThread = null;
                ControlsEnabled = true;
                MessageBox.Show("Pictures renamed & saved to output folder successfully.", "Picture Arranger", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                this.progressBar1.Value = progress;
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns the picture's date from its 0x9003 property item; otherwise a fallback date when
        /// processing undated pictures is on; otherwise null. The value is read as one character
        /// per byte, with the final byte dropped, and parsed as "YYYY:MM:DD HH:MM:SS": it is split
        /// at the first space, then each half at the colons.
        /// </summary>
        DateTime? GetDates(string fileName)
        {
            Exception ex = null;

            // Image.FromFile throws OutOfMemoryException for a file that is no readable image,
            // which then falls back to a default date like a picture without the tag.
            try
            {
                using (Image img = Image.FromFile(fileName))
                {
                    // Checking the id list first lets an image without the item fall through to
                    // the fallback dates without calling GetPropertyItem.
                    PropertyItem prop = img.PropertyIdList.Contains(0x9003) ? img.GetPropertyItem(0x9003) : null;
                    if (prop != null)
                    {
                        string text = "";
                        foreach (byte data in prop.Value)
                        {
                            text += System.Convert.ToChar(data);
                        }
                        text = text.Remove(text.Length - 1, 1);

                        // An empty value or text with no space throws ArgumentOutOfRangeException
                        // from Remove or Substring, and non-numeric parts throw FormatException;
                        // both are caught below and lead to the fallback date.
                        int spaceLocation = text.IndexOf(' ');
                        string dateString = text.Substring(0, spaceLocation);
                        string timeString = text.Substring(spaceLocation + 1);
                        string[] dateParts = dateString.Split(':');
                        string[] timeParts = timeString.Split(':');

                        // Values out of range, such as month 0 or day 32, make the DateTime
                        // constructor throw ArgumentOutOfRangeException, which is also caught
                        // below.
                        DateTime dateTime = new DateTime(Convert.ToInt32(dateParts[0].Trim()), Convert.ToInt32(dateParts[1].Trim()), Convert.ToInt32(dateParts[2].Trim())
                            , Convert.ToInt32(timeParts[0].Trim()), Convert.ToInt32(timeParts[1].Trim()), Convert.ToInt32(timeParts[2].Trim()));
                        return dateTime;
                    }
                }
            }
            catch (ArgumentException argex)
            {
                ex = argex;
            }
            catch (FormatException fex)
            {
                ex = fex;
            }
            catch (OutOfMemoryException oomex)
            {
                ex = oomex;
            }
            // Reached when the tag is missing or unparsable or the file is no readable image;
            // returning null drops the file from the map, so it gets no output name.
            if (this.processFilesWithoutDate)
            {
                // usePictureFileModifiedTimeAsDefault was copied from the radio buttons at Start;
                // when it is false, the current time is used.
                if (this.usePictureFileModifiedTimeAsDefault)
                    return new FileInfo(fileName).LastWriteTime;

                 return DateTime.Now;
            }
            return null;
        }

        /// <summary>
        /// Adds each file whose extension is in ImageExtensions to _fileMap, keyed by full path,
        /// with DateTime.Now as a placeholder that WorkerThread replaces. With recurse set, it
        /// descends into each subfolder depth-first.
        /// </summary>
        void FindFiles(DirectoryInfo dir)
        {
            foreach (FileInfo file in dir.GetFiles( "*.*"))
            {
                if(ImageExtensions.Contains(Path.GetExtension(file.Name), StringComparer.OrdinalIgnoreCase))
                {
                    _fileMap[file.FullName] = System.DateTime.Now;
                }
            }

            if (!this.recurse)
                return;

            foreach (DirectoryInfo childDir in dir.GetDirectories())
            {
                FindFiles(childDir);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created toolTip1, so disposing it releases the tooltip
            // together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PictureArranger));
            this.label1 = new System.Windows.Forms.Label();
            this.browsePictureFolderButton = new System.Windows.Forms.Button();
            this.recurseCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fileNamePrefixTextBox = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.startButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.browseTargetFolderButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.outputFolderTextBox = new System.Windows.Forms.TextBox();
            this.pictureFolderTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.createHardLinkCheckBox = new System.Windows.Forms.CheckBox();
            this.processPictureWithoutDateInfo = new System.Windows.Forms.CheckBox();
            this.defaultFileModifedDate = new System.Windows.Forms.RadioButton();
            this.defaultCurrentDate = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Picture Folder";
            // 
            // browsePictureFolderButton
            // 
            this.browsePictureFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.browsePictureFolderButton.Location = new System.Drawing.Point(584, 10);
            this.browsePictureFolderButton.Name = "browsePictureFolderButton";
            this.browsePictureFolderButton.Size = new System.Drawing.Size(28, 23);
            this.browsePictureFolderButton.TabIndex = 2;
            this.browsePictureFolderButton.Text = "...";
            this.browsePictureFolderButton.UseVisualStyleBackColor = true;
            this.browsePictureFolderButton.Click += new System.EventHandler(this.browsePictureFolderButton_Click);
            // 
            // recurseCheckBox
            // 
            this.recurseCheckBox.AutoSize = true;
            this.recurseCheckBox.Checked = global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default.RecurseSubfolders;
            this.recurseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.recurseCheckBox.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default, "RecurseSubfolders", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.recurseCheckBox.Location = new System.Drawing.Point(98, 36);
            this.recurseCheckBox.Name = "recurseCheckBox";
            this.recurseCheckBox.Size = new System.Drawing.Size(114, 17);
            this.recurseCheckBox.TabIndex = 3;
            this.recurseCheckBox.Text = "Recurse Subfolder";
            this.recurseCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Filename Prefix";
            // 
            // fileNamePrefixTextBox
            // 
            this.fileNamePrefixTextBox.Location = new System.Drawing.Point(98, 65);
            this.fileNamePrefixTextBox.Name = "fileNamePrefixTextBox";
            this.fileNamePrefixTextBox.Size = new System.Drawing.Size(114, 20);
            this.fileNamePrefixTextBox.TabIndex = 5;
            this.fileNamePrefixTextBox.Text = "Image_";
            this.toolTip1.SetToolTip(this.fileNamePrefixTextBox, "Image file names will start with this text");
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(7, 251);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(513, 23);
            this.progressBar1.TabIndex = 14;
            // 
            // startButton
            // 
            this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.startButton.Enabled = false;
            this.startButton.Location = new System.Drawing.Point(537, 252);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 7;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Output Folder";
            // 
            // browseTargetFolderButton
            // 
            this.browseTargetFolderButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.browseTargetFolderButton.Location = new System.Drawing.Point(584, 100);
            this.browseTargetFolderButton.Name = "browseTargetFolderButton";
            this.browseTargetFolderButton.Size = new System.Drawing.Size(28, 23);
            this.browseTargetFolderButton.TabIndex = 8;
            this.browseTargetFolderButton.Text = "...";
            this.browseTargetFolderButton.UseVisualStyleBackColor = true;
            this.browseTargetFolderButton.Click += new System.EventHandler(this.browseTargetFolderButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(537, 251);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Visible = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // outputFolderTextBox
            // 
            this.outputFolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.outputFolderTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.outputFolderTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.outputFolderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default, "ImageOutputFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.outputFolderTextBox.Location = new System.Drawing.Point(98, 100);
            this.outputFolderTextBox.Name = "outputFolderTextBox";
            this.outputFolderTextBox.Size = new System.Drawing.Size(480, 20);
            this.outputFolderTextBox.TabIndex = 7;
            this.outputFolderTextBox.Text = global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default.ImageOutputFolder;
            this.outputFolderTextBox.TextChanged += new System.EventHandler(this.pictureFolderTextBox_TextChanged);
            // 
            // pictureFolderTextBox
            // 
            this.pictureFolderTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureFolderTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.pictureFolderTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.pictureFolderTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default, "ImageFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.pictureFolderTextBox.Location = new System.Drawing.Point(98, 10);
            this.pictureFolderTextBox.Name = "pictureFolderTextBox";
            this.pictureFolderTextBox.Size = new System.Drawing.Size(480, 20);
            this.pictureFolderTextBox.TabIndex = 1;
            this.pictureFolderTextBox.Text = global::Pelnora.PictureArrangerDateWise.Properties.Settings.Default.ImageFolder;
            this.pictureFolderTextBox.TextChanged += new System.EventHandler(this.pictureFolderTextBox_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(95, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(378, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Please ensure that this folder is empty. Any files in this folder will be overwri" +
                "tten.";
            // 
            // createHardLinkCheckBox
            // 
            this.createHardLinkCheckBox.AutoSize = true;
            this.createHardLinkCheckBox.Enabled = false;
            this.createHardLinkCheckBox.Location = new System.Drawing.Point(98, 150);
            this.createHardLinkCheckBox.Name = "createHardLinkCheckBox";
            this.createHardLinkCheckBox.Size = new System.Drawing.Size(263, 17);
            this.createHardLinkCheckBox.TabIndex = 10;
            this.createHardLinkCheckBox.Text = "Create HardLink for files instead of copying (faster)";
            this.createHardLinkCheckBox.UseVisualStyleBackColor = true;
            // 
            // processPictureWithoutDateInfo
            // 
            this.processPictureWithoutDateInfo.AutoSize = true;
            this.processPictureWithoutDateInfo.Checked = true;
            this.processPictureWithoutDateInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.processPictureWithoutDateInfo.Location = new System.Drawing.Point(98, 173);
            this.processPictureWithoutDateInfo.Name = "processPictureWithoutDateInfo";
            this.processPictureWithoutDateInfo.Size = new System.Drawing.Size(313, 17);
            this.processPictureWithoutDateInfo.TabIndex = 11;
            this.processPictureWithoutDateInfo.Text = "Process Pictures which doesn\'t contain date/time information";
            this.processPictureWithoutDateInfo.UseVisualStyleBackColor = true;
            this.processPictureWithoutDateInfo.CheckedChanged += new System.EventHandler(this.processPictureWithoutDateInfo_CheckedChanged);
            // 
            // defaultFileModifedDate
            // 
            this.defaultFileModifedDate.AutoSize = true;
            this.defaultFileModifedDate.Checked = true;
            this.defaultFileModifedDate.Location = new System.Drawing.Point(124, 197);
            this.defaultFileModifedDate.Name = "defaultFileModifedDate";
            this.defaultFileModifedDate.Size = new System.Drawing.Size(185, 17);
            this.defaultFileModifedDate.TabIndex = 12;
            this.defaultFileModifedDate.TabStop = true;
            this.defaultFileModifedDate.Text = "Use picture file modified date/time";
            this.defaultFileModifedDate.UseVisualStyleBackColor = true;
            // 
            // defaultCurrentDate
            // 
            this.defaultCurrentDate.AutoSize = true;
            this.defaultCurrentDate.Location = new System.Drawing.Point(124, 221);
            this.defaultCurrentDate.Name = "defaultCurrentDate";
            this.defaultCurrentDate.Size = new System.Drawing.Size(128, 17);
            this.defaultCurrentDate.TabIndex = 13;
            this.defaultCurrentDate.Text = "Use current date/time";
            this.defaultCurrentDate.UseVisualStyleBackColor = true;
            // 
            // PictureArranger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 286);
            this.Controls.Add(this.defaultCurrentDate);
            this.Controls.Add(this.defaultFileModifedDate);
            this.Controls.Add(this.processPictureWithoutDateInfo);
            this.Controls.Add(this.createHardLinkCheckBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.browseTargetFolderButton);
            this.Controls.Add(this.outputFolderTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.fileNamePrefixTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.recurseCheckBox);
            this.Controls.Add(this.browsePictureFolderButton);
            this.Controls.Add(this.pictureFolderTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "PictureArranger";
            this.Text = "Picture Arranger (Renames pictures based on date taken.)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PictureArranger_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.ComponentModel.IContainer components;		// Required designer variable.
		private Label label1;
		private TextBox pictureFolderTextBox;
		private Button browsePictureFolderButton;
		private CheckBox recurseCheckBox;
		private Label label2;
		private TextBox fileNamePrefixTextBox;
		private ProgressBar progressBar1;
		private Button startButton;
		private Label label3;
		private Button browseTargetFolderButton;
		private TextBox outputFolderTextBox;
		private Button cancelButton;
		private Label label4;
		private ToolTip toolTip1;
		private CheckBox createHardLinkCheckBox;
		private CheckBox processPictureWithoutDateInfo;
		private RadioButton defaultFileModifedDate;
		private RadioButton defaultCurrentDate;
		#endregion
    }
}

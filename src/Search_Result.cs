/*
 * The results window is filled by the scan. On Load it adds up, for each type, the count, total
 * size and largest size of the pieces found. It then lists every piece, the unreadable names, and
 * every type with at least one hit. Recover copies each piece into the chosen folder under its new
 * name, overwriting any file already there and leaving the source untouched.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// The results window: lists what the scan found and copies the pieces under their new names.
    /// </summary>
    public class Search_Result : Form
    {
        /// <summary>
        /// These are filetype objects in table order; chkdsk_file.ft_index is a position in this
        /// list.
        /// </summary>
        public ArrayList filetypes = new ArrayList();
        public ArrayList chkdsk_files = new ArrayList();
        /// <summary>
        /// Names of files that could not be read; they are shown but never copied.
        /// </summary>
        public ArrayList unreadable_files = new ArrayList();

        private System.Windows.Forms.Label label_summary;
        private System.Windows.Forms.ListView listView_types;
        private System.Windows.Forms.ListView listView_files;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Button button_recover;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        public Search_Result()
        {
            InitializeComponent();
        }

        private void Search_Result_Load(object sender, EventArgs e)
        {
            // The tallies build up on the filetype objects themselves. For example, JPG pieces of
            // 6 and 5 bytes give a count of 2, a total of 11 and a largest size of 6.
            foreach (chkdsk_file _file in chkdsk_files)
            {
                filetype _filetype = (filetype)(filetypes[_file.ft_index]);
                _filetype.detected_files++;
                _filetype.detected_total_size += _file.size;
                if (_file.size > _filetype.detected_max_filesize)
                    _filetype.detected_max_filesize = _file.size;

                // Backslashes become slashes first so that GetFileName strips the folder whichever
                // separator the path uses.
                listView_files.Items.Add(new ListViewItem(new string[] {
                    Path.GetFileName(_file.file_orig.Replace('\\', '/')), _file.filename_dest, _file.size.ToString() }));
            }
            foreach (string unreadable in unreadable_files)
                listView_files.Items.Add(new ListViewItem(new string[] { unreadable, "(could not be read)", "" }));

            foreach (filetype _filetype in filetypes)
            {
                // Types with no hits are left out of the type list.
                if (_filetype.detected_files > 0)
                    listView_types.Items.Add(new ListViewItem(new string[] { _filetype.extension, _filetype.description,
                        _filetype.detected_files.ToString(), _filetype.detected_total_size.ToString() }));
            }

            if (chkdsk_files.Count == 0)
                label_summary.Text = "No file of a known type was found.";
            else
                label_summary.Text = chkdsk_files.Count + " files found:";
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textBox1.Text = folderBrowserDialog1.SelectedPath;
        }

        private void button_recover_Click(object sender, EventArgs e)
        {
            // A missing folder is reported and nothing is created or copied.
            if (!Directory.Exists(textBox1.Text))
            {
                MessageBox.Show("The folder \"" + textBox1.Text + "\" does not exist.", "CHK File Recovery");
                return;
            }

            int copied = 0;
            foreach (chkdsk_file _file in chkdsk_files)
            {
                // If a copy throws, the loop ends, earlier copies stay in place, and no summary is
                // shown.
                File.Copy(_file.file_orig, Path.Combine(textBox1.Text, _file.filename_dest), true);
                copied++;
            }
            MessageBox.Show(copied + " files copied to \"" + textBox1.Text + "\".", "CHK File Recovery");
        }

        private void InitializeComponent()
        {
            this.label_summary = new System.Windows.Forms.Label();
            this.listView_types = new System.Windows.Forms.ListView();
            this.listView_files = new System.Windows.Forms.ListView();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.button_recover = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label_summary
            // 
            this.label_summary.Location = new System.Drawing.Point(9, 9);
            this.label_summary.Name = "label_summary";
            this.label_summary.Size = new System.Drawing.Size(480, 16);
            // 
            // listView_types
            // 
            this.listView_types.Columns.Add("Type", 60);
            this.listView_types.Columns.Add("Description", 200);
            this.listView_types.Columns.Add("Files", 80);
            this.listView_types.Columns.Add("Total size", 120);
            this.listView_types.Location = new System.Drawing.Point(12, 28);
            this.listView_types.Name = "listView_types";
            this.listView_types.Size = new System.Drawing.Size(476, 110);
            this.listView_types.View = System.Windows.Forms.View.Details;
            // 
            // listView_files
            // 
            this.listView_files.Columns.Add("Original file", 160);
            this.listView_files.Columns.Add("New name", 200);
            this.listView_files.Columns.Add("Size", 100);
            this.listView_files.Location = new System.Drawing.Point(12, 144);
            this.listView_files.Name = "listView_files";
            this.listView_files.Size = new System.Drawing.Size(476, 180);
            this.listView_files.View = System.Windows.Forms.View.Details;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 333);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.Text = "Recover to:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(90, 330);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(236, 20);
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(332, 328);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.Text = "Browse...";
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // button_recover
            // 
            this.button_recover.Location = new System.Drawing.Point(413, 328);
            this.button_recover.Name = "button_recover";
            this.button_recover.Size = new System.Drawing.Size(75, 23);
            this.button_recover.Text = "Recover";
            this.button_recover.Click += new System.EventHandler(this.button_recover_Click);
            // 
            // Search_Result
            // 
            this.ClientSize = new System.Drawing.Size(500, 362);
            this.Controls.Add(this.label_summary);
            this.Controls.Add(this.listView_types);
            this.Controls.Add(this.listView_files);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.button_recover);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Search_Result";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHK File Recovery - Results";
            this.Load += new System.EventHandler(this.Search_Result_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

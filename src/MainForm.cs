/*
 * The main window takes a folder path and, on Scan, builds and shows the scan window. Prepare_Scan
 * reads a signature table from filetypes.txt in the program's folder. Each row becomes a type in
 * the results window's type list and one header per shift:byte field. The first three headers of
 * each type are also entered in lookup tables on the scan window. Fill_header_bytes runs only
 * after every row is loaded.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class MainForm : Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Button button_scan;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Creates the scan window for path with the signature table loaded into it, or returns
        /// null when the folder does not exist.
        /// </summary>
        public Form2 Prepare_Scan(string path)
        {
            if (!Directory.Exists(path))
                return null;

            Form2 scan = new Form2();
            scan.sel_path = path;

            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filetypes.txt")))
            {
                // Blank or whitespace-only rows are skipped, and so are rows whose first character
                // is #; a # after leading spaces is not treated as a comment.
                if (line.Trim() == "" || line.StartsWith("#"))
                    continue;

                // Row layout is extension;description;header;header…, for example "XYZ;Some
                // type;0:AB;4:CD" gives two headers.
                string[] fields = line.Split(';');
                filetype _filetype = new filetype();
                _filetype.extension = fields[0];
                _filetype.description = fields[1];
                _filetype.header_counter = fields.Length - 2;
                // ArrayList.Add returns the new item's position, and that position ties each
                // header to its type.
                int type_index = scan.Result.filetypes.Add(_filetype);
                // When several rows use the extension OLE2, the last one sets ole2_index.
                if (_filetype.extension == "OLE2")
                    scan.ole2_index = type_index;

                for (int slot = 0; slot < _filetype.header_counter; slot++)
                {
                    // For example, "4:CD" gives shift 4 (decimal) and exp 0xCD = 205
                    // (hexadecimal).
                    string[] pair = fields[slot + 2].Split(':');
                    header _header = new header();
                    _header.index = (byte)slot;
                    _header.type_index = type_index;
                    _header.shift = int.Parse(pair[0]);
                    _header.exp = Convert.ToByte(pair[1], 16);
                    scan.headers.Add(_header);

                    // The first three headers of a type feed the prefilter of ScanBuffer.
                    if (slot < 3)
                    {
                        scan.header_bytes_matrix[_header.shift, _header.exp, slot] = 1;
                        int n = 0;
                        // This looks for the shift in the slot's offset list and appends it only
                        // if it is absent. For example, slot-0 shifts 0, 0 and 8 leave the list as
                        // [0, 8] with a counter of 2.
                        while (n < scan.bytes_to_analize_counter[slot] && scan.bytes_to_analize[n, slot] != _header.shift)
                            n++;
                        if (n == scan.bytes_to_analize_counter[slot])
                            scan.bytes_to_analize[scan.bytes_to_analize_counter[slot]++, slot] = _header.shift;
                    }
                }
            }

            scan.Fill_header_bytes();
            return scan;
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                textBox1.Text = folderBrowserDialog1.SelectedPath;
        }

        /// <summary>
        /// A null result means the folder is missing, so a message is shown instead. Otherwise the
        /// scan window opens without blocking this one.
        /// </summary>
        private void button_scan_Click(object sender, EventArgs e)
        {
            Form2 scan = Prepare_Scan(textBox1.Text);
            if (scan == null)
                MessageBox.Show("The folder \"" + textBox1.Text + "\" does not exist.", "CHK File Recovery");
            else
                scan.Show();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.button_scan = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(380, 16);
            this.label1.Text = "Folder that holds the .chk files:";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 28);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(296, 20);
            this.textBox1.TabIndex = 0;
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(314, 26);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 1;
            this.button_browse.Text = "Browse...";
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // button_scan
            // 
            this.button_scan.Location = new System.Drawing.Point(163, 58);
            this.button_scan.Name = "button_scan";
            this.button_scan.Size = new System.Drawing.Size(75, 23);
            this.button_scan.TabIndex = 2;
            this.button_scan.Text = "Scan";
            this.button_scan.Click += new System.EventHandler(this.button_scan_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.button_scan;
            this.ClientSize = new System.Drawing.Size(399, 90);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.button_scan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHK File Recovery";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

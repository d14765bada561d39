/*
 * Classifies the *.chk pieces in one folder by testing the first 5 KiB of each against byte
 * signatures, and records a proposed recovery name for every match in the results window. Once the
 * form is shown, a coordinating thread starts a reader, a scanner and a display thread that share
 * public flags instead of locks. The reader fills one of two buffers while the scanner tests the
 * other, and the coordinator swaps them only when the scanner is idle and a filled buffer is
 * waiting. The scanner runs a cheap two-stage table test before the per-type check, which adds
 * each match to Result. A second class gives typed access to the form's embedded resources.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Resources;
using System.Reflection;
using System.Threading;



namespace WindowsApplication1
{
    /// <summary>
    /// One recognisable file kind held in Result.filetypes; its list position is the type index
    /// used by headers, header_bytes and chkdsk_file.ft_index.
    /// </summary>
    public class filetype
    {
            public string extension;
            public string description;
            public int start_position; 
            public UInt64 min_filesize;
            public UInt64 max_filesize;
            public bool selected;

            public UInt64 detected_max_filesize = 0;
            public UInt64 detected_total_size = 0;
            public UInt32 detected_files = 0;
            /// <summary>
            /// Count of signature bytes defined for the type; above 2, ScanFileType tests further
            /// bytes beyond the two Scan_Full already compared.
            /// </summary>
            public int header_counter = 0;

    }

    /// <summary>
    /// One signature byte: for the type at type_index to match, the buffer byte at offset shift
    /// must equal exp.
    /// </summary>
    public class header
    {
        public byte index;
        public int type_index;
        public int shift;
        public byte exp;
    }

    /// <summary>
    /// Pairs a start offset, counted in 512-byte units, with a type index.
    /// </summary>
    public class file_found
    {
        public UInt64 startposition;
        public byte type_index;
    }

    /// <summary>
    /// One recognised piece as listed in Result.chkdsk_files; ft_index and ext can differ from the
    /// matched type when a ZIP piece is reclassed as OLE2.
    /// </summary>
    public class chkdsk_file
    {
        public byte ft_index;
        public string ext;
        public string file_orig;
        public UInt64 size;
        public string filename_dest;
    }

    /// <summary>
    /// Progress window that runs the scan; sel_path, headers, Result with its filetypes, ole2_index
    /// and the lookup tables must be set before it is shown, because Form2_Shown starts the work at
    /// once.
    /// </summary>
    public class Form2 : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        

        /// <summary>
        /// Which buffer the scanner owns: 1 means read_buffer1 with actualfileindir_1, 2 the other
        /// pair. The reader fills the opposite one, and only Scan flips it.
        /// </summary>
        public byte actual_buffer = 0;
        public byte display_counter = 0;

        

        /// <summary>
        /// Handshake flags polled every 10 ms: the reader raises buffer_ready and waits for Scan to
        /// clear it, the scanner raises scan_ready when idle and waits for Scan to clear it, eof
        /// means no files remain, and working keeps the display loop alive.
        /// </summary>
        public bool buffer_ready;
        public bool scan_ready;
        public bool eof;
        public bool working;

        public string speed;

        /// <summary>
        /// d_offset counts files handled, read or unreadable, and end_offset holds how many *.chk
        /// files were found; together they drive the label and progress bar.
        /// </summary>
        public Int64 d_offset = 0;       // incremental
        public Int64 last_offset = 0;     // not in byte of bytes
        public Int64 pos_save = 0;        // not in byte of bytes
        public Int64 start_offset = 0;    // not in byte of bytes
        public Int64 end_offset = 0;      // not in byte of bytes

        public UInt32 m_bytesRead = 0;    // in bytes
        public UInt64 checkings = 0;


        /// <summary>
        /// Its CheckOLEType and CheckZip2 results become the extension part of destination names.
        /// </summary>
        private ZIPTOOFFICE2007.Class1 chkzip = new ZIPTOOFFICE2007.Class1();

        /// <summary>
        /// Scan is the coordinator started by Form2_Shown; Scan starts the other three and aborts
        /// them when it finishes, and closing the form aborts all four.
        /// </summary>
        Thread scan;
        Thread display;
        Thread sourcescan;
        Thread sourceread;

        public string sel_path;

        /// <summary>
        /// Type index given to ZIP pieces that CheckZip2 reclassifies as OLE2.
        /// </summary>
        public int ole2_index;
        public Int64 t1 = 0, t2 = 0;

        public ArrayList headers = new ArrayList();

        //search engine variables
        public int[,] bytes_to_analize = new int[256, 3];
        /// <summary>
        /// bytes_to_analize[y, c] lists buffer offsets for stage c, with
        /// bytes_to_analize_counter[c] entries in use; header_bytes_matrix[offset, value, c] is 1
        /// when that value at that offset passes stage c. Offsets index the 512-wide first
        /// dimension, so they must stay below 512.
        /// </summary>
        public byte[] bytes_to_analize_counter = new byte[3];
        public byte[, ,] header_bytes_matrix = new byte[512, 256, 3];
        /// <summary>
        /// header_bytes[type, slot, 0] is a signature offset and [type, slot, 1] its expected byte,
        /// filled by Fill_header_bytes.
        /// </summary>
        public int[, ,] header_bytes = new int[256, 3, 2];


        /// <summary>
        /// Only the first 5120 bytes of each piece are read, so every signature offset must fall
        /// below that.
        /// </summary>
        public byte[] read_buffer1 = new byte[5 * 1024];
        public byte[] read_buffer2 = new byte[5 * 1024];

        /// <summary>
        /// Path of the piece currently in each buffer; ScanFileType takes source path and size from
        /// the pair matching actual_buffer.
        /// </summary>
        public string actualfileindir_1;
        public string actualfileindir_2;
        public string actualwriteindir_1;
        public string actualwriteindir_2;
        /// <summary>
        /// Number used in destination names; ReadBuffer resets it and ScanFileType raises it before
        /// each record attempt.
        /// </summary>
        public int filecounter = 0;

        public Search_Result Result = new Search_Result();

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private BackgroundWorker finish_watcher = new BackgroundWorker();

        private delegate void scanner();
        private delegate void setlabel();
        private delegate void setprogressbar();


        public Form2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// For each type index, copies shift and exp of its first three headers, in list order,
        /// into slots 0 to 2; later headers are skipped and unused slots stay 0. Example: headers
        /// of type 4 at list positions 1, 6, 9 and 12 fill slots from 1, 6 and 9. A type with one
        /// header is then checked in Scan_Full against value 0 at offset 0 for slot 1.
        /// </summary>
        public void Fill_header_bytes()
        {
            header _header = new header();

            for (int i = 0; i < Result.filetypes.Count; i++)
            {
                byte header_counter = 0;
                for (int y = 0; y < headers.Count; y++)
                {
                    _header = (header)(headers[y]);
                    if (_header.type_index == i)
                    {
                        if (header_counter < 3)
                        {
                            header_counter++;
                            header_bytes[i, header_counter - 1, 0] = _header.shift;
                            header_bytes[i, header_counter - 1, 1] = _header.exp;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reader thread: reads each *.chk file directly in sel_path into the buffer the scanner
        /// does not own, raises buffer_ready and waits until Scan takes it, so at most one filled
        /// buffer waits at a time. Setting eof at the end lets Scan stop once the scanner is idle.
        /// </summary>
        public void ReadBuffer()
        {

            buffer_ready = false;
            eof = false;
            d_offset = 0;
            m_bytesRead = 1;
            filecounter = 0;

            DirectoryInfo info = new DirectoryInfo(sel_path);
            FileInfo[] FI;

            FI = info.GetFiles("*.chk");
            end_offset = FI.Length;

            foreach (FileInfo Finfo in FI)
            {
                // If opening or reading throws, no buffer is handed over and the loop moves on;
                // the catch filter lets ThreadAbortException pass so Abort still ends this thread.
                try
                {
                    FileStream fs;

                    // actual_buffer 1 means the scanner holds buffer 1, so this file goes into
                    // buffer 2, and the reverse for 2.
                    if (actual_buffer == 1)
                    {
                        actualfileindir_2 = sel_path + "\\" + Finfo.Name;
                        fs = File.OpenRead(actualfileindir_2 );
                    }
                    else
                    {
                        actualfileindir_1 = sel_path + "\\" + Finfo.Name;
                        fs = File.OpenRead(actualfileindir_1 );
                    }

                    // read actual file
                    if (actual_buffer == 1)
                        m_bytesRead = (uint)fs.Read(read_buffer2, 0, read_buffer2.Length);
                    else
                        m_bytesRead = (uint)fs.Read(read_buffer1, 0, read_buffer1.Length);

                    // One Read may return fewer bytes than asked; bytes past that count keep what
                    // an earlier file left there.
                    fs.Close();

                    d_offset = d_offset + 1;
                    // Scan clears buffer_ready only when it swaps buffers, which is the moment the
                    // other buffer is free to refill.
                    buffer_ready = true;

                    do
                    {
                        Thread.Sleep(10);
                    } while (buffer_ready);
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    // An unreadable piece still counts as scanned, and the results window lists it.
                    d_offset = d_offset + 1;
                    Result.unreadable_files.Add(Finfo.Name);
                }
            }

            eof = true;
        }


        /// <summary>
        /// Confirms a candidate of the given type in the scanner's current buffer and, on success,
        /// records it and returns true so Scan_Full stops trying further types. Returns false when
        /// an extra signature byte differs or building the record throws.
        /// </summary>
        public bool ScanFileType(byte filetype_index,UInt64 buffer_position)
        {
            file_found _ff = new file_found();
            filetype _filetype = new filetype();
            header _header = new header();

            bool found = true;

          

            _filetype = (filetype)(Result.filetypes[filetype_index]);


            
            // check extra bytes

            if (_filetype.header_counter > 2)
            {
                // For types with more than two signature bytes, every header of this type at list
                // position 2 or later must match its exp, otherwise the candidate is rejected.
                for (int i = 2; i < headers.Count; i++)
                {
                    _header = (header)(headers[i]);
                    if (_header.type_index == filetype_index)
                    {
                        if (actual_buffer == 1)
                            if (read_buffer1[_header.shift] != _header.exp)
                            {
                                found = false;
                                break;
                            }

                        if (actual_buffer == 2)
                            if (read_buffer2[_header.shift] != _header.exp)
                            {
                                found = false;
                                break;
                            }
                    }
                }

            }


            if (found == true)
            {
                UInt64 _pos = (UInt64)(last_offset - 1024 * 5 + (Int64)buffer_position) / 512;

                _ff.startposition = _pos;

                _ff.type_index = filetype_index;
                chkdsk_file chkdsk_file_prop = new chkdsk_file();
                string temp = null;
                Int32 i;


                try
                {

                    filecounter = filecounter + 1;

                    if (actual_buffer == 1)
                    {
                        chkdsk_file_prop.ft_index = filetype_index;
                        chkdsk_file_prop.ext = _filetype.extension;
                        chkdsk_file_prop.file_orig = actualfileindir_1;

                        FileInfo FI = new FileInfo(actualfileindir_1);

                        chkdsk_file_prop.size = (UInt64)FI.Length;
                        // Example: when filecounter reaches 7 for a type with extension JPG, the
                        // name is "Recovered - 7.JPG".
                        chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + _filetype.extension;

                        // For OLE2 the extension part is whatever CheckOLEType returns for the
                        // piece.
                        if (_filetype.extension == "OLE2")
                        {

                            chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + chkzip.CheckOLEType(actualfileindir_1);
                        }


                        // A non-null CheckZip2 result reclasses the piece as OLE2 under
                        // ole2_index, with that result uppercased as the extension; null keeps it
                        // as ZIP.
                        if (_filetype.extension == "ZIP")
                        {
                            temp = chkzip.CheckZip2(actualfileindir_1);

                            if (temp != null)
                            {

                                chkdsk_file_prop.ext = "OLE2";
                                chkdsk_file_prop.ft_index = (byte)this.ole2_index;
                                chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + temp.ToUpper();


                            }
                        }
                        


                        Result.chkdsk_files.Add(chkdsk_file_prop);


                        // Reset the signature zone
                        for (i = 0; i < 1000; i++)
                        {
                            // Clearing the first 1000 bytes keeps a shorter file read into this
                            // buffer later from matching on bytes left over from this one, since
                            // Read overwrites only what it returns.
                            read_buffer1[i] = 0;
                        }


                        return true;
                    }
                    else
                    {
                        // Same record built from buffer 2's path; clearing before the Add makes no
                        // difference because the record holds no buffer bytes.
                        chkdsk_file_prop.ft_index = filetype_index;
                        chkdsk_file_prop.ext = _filetype.extension;
                        chkdsk_file_prop.file_orig = actualfileindir_2;
                        FileInfo FI = new FileInfo(actualfileindir_2);
                        chkdsk_file_prop.size = (UInt64)FI.Length;
                        chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + _filetype.extension;

                        if (_filetype.extension == "OLE2")
                            chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + chkzip.CheckOLEType(actualfileindir_2);


                        if (_filetype.extension == "ZIP")
                        {
                            temp = chkzip.CheckZip2(actualfileindir_2);
                            if (temp != null)
                            {
                                chkdsk_file_prop.ext = "OLE2";
                                chkdsk_file_prop.ft_index = (byte)this.ole2_index;
                                chkdsk_file_prop.filename_dest = "Recovered - " + filecounter + "." + temp.ToUpper();


                            }




                        }


                        // Reset the signature zone
                        for (i = 0; i < 1000; i++)
                        {
                            read_buffer2[i] = 0;
                        }


                        Result.chkdsk_files.Add(chkdsk_file_prop);

                        return true;
                    }



                }
                catch (Exception )
                {
                    // Any failure, such as the piece vanishing before FileInfo reads its length,
                    // yields false; filecounter stays raised, so that number is not reused.
                    return false;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Tries every type in index order against the two signature bytes in header_bytes slots 0
        /// and 1, always at offset 0 since the argument is overwritten, and hands each hit to
        /// ScanFileType; the first acceptance ends the search. Example: slots (shift 0, exp 10) and
        /// (shift 1, exp 20) try the type only when buffer bytes 0 and 1 are 10 and 20.
        /// </summary>
        public void Scan_Full(UInt64 position)
        {

            bool aux = false;

            checkings++;

            // Exhaustive search for file staring position
            position = 0;

            for (byte m = 0; m < Result.filetypes.Count; m++)
            {
                
                if (actual_buffer == 1)
                {
                    if (read_buffer1[(Int64)position + header_bytes[m, 0, 0]] == header_bytes[m, 0, 1] &&
                        read_buffer1[(Int64)position + header_bytes[m, 1, 0]] == header_bytes[m, 1, 1])
                        aux = ScanFileType(m,position);

                    // aux becomes true only just before returning, so carrying it between
                    // iterations skips no type.
                    if (aux == true)
                        return;
                }
                else
                {
                    if (read_buffer2[(Int64)position + header_bytes[m, 0, 0]] == header_bytes[m, 0, 1] &&
                        read_buffer2[(Int64)position + header_bytes[m, 1, 0]] == header_bytes[m, 1, 1])
                        aux = ScanFileType(m,position);
                    if (aux == true)
                        return;
                }


            }




        }

        /// <summary>
        /// Scanner thread: each time Scan clears scan_ready it runs a two-stage prefilter on the
        /// current buffer and, when both stages pass, Scan_Full. Every path sets scan_ready back to
        /// true, which lets Scan swap in the next buffer; while waiting it is ended by Scan's
        /// Abort.
        /// </summary>
        public void ScanBuffer()
        {
            // Scan entire buffer for every file type.
            scan_ready = true;
            while (!eof)
            {
                while (scan_ready)
                {
                    Thread.Sleep(10);
                }



                // Stage 1 passes if any listed offset holds a byte marked 1 in column 0 of
                // header_bytes_matrix; stage 2 does the same with column 1. Example: with
                // bytes_to_analize[0,0] = 0 and header_bytes_matrix[0, 37, 0] = 1, a buffer
                // starting with byte 37 passes stage 1.
                if (actual_buffer == 1)
                {
                    bool header_found = false;
                    bool aux_found = false;
                    int y;
	                for (y = 0; y < bytes_to_analize_counter[0]; y++)
                    {
                        if (header_bytes_matrix[bytes_to_analize[y,0],
                            read_buffer1[bytes_to_analize[y,0]],0] ==1 )
                            {
                                header_found = true;
                                break;
                            }

                    }
                    // if not continue
                    if (!header_found)
                        scan_ready = true;
                    else
                    {
                        // same for the second array bytes

                        for (y = 0; y < bytes_to_analize_counter[1]; y++)
                        {
                            if (header_bytes_matrix[bytes_to_analize[y,1],
                                read_buffer1[bytes_to_analize[y,1]],1] ==1 )
                                {
                                    aux_found = true;
                                    break;
                                }

                        }
                        if (!aux_found) 
                            scan_ready = true;
                        else
                        {
                            // here full scan is released
                            Scan_Full(0);
                            scan_ready = true;
                        }
                        
                    }

                }
                else
                {
                    // Mirror of the branch above for read_buffer2.
                    bool header_found = false;
                    bool aux_found = false;
                    int y;
	                for (y = 0; y < bytes_to_analize_counter[0]; y++)
                    {
                        if (header_bytes_matrix[bytes_to_analize[y,0],
                            read_buffer2[bytes_to_analize[y,0]],0] ==1 )
                            {
                                header_found = true;
                                break;
                            }

                    }
                    // if not continue
                    if (!header_found) 
                        scan_ready = true;
                    else
                    {
                        // same for the second array bytes

                        for (y = 0; y < bytes_to_analize_counter[1]; y++)
                        {
                            if (header_bytes_matrix[bytes_to_analize[y,1],
                                read_buffer2[bytes_to_analize[y,1]],1] ==1 )
                                {
                                    aux_found = true;
                                    break;
                                }

                        }
                        if (!aux_found) 
                            scan_ready = true;
                        else
                        {
                            // here full scan is released
                            Scan_Full(0);
                            scan_ready = true;
                        }
                        
                    }
                    
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Display_Statistics; example text: "30/120 scanned."
        /// </summary>
        public void Display_Label1()
        {
            label1.Text = d_offset.ToString() + "/" + end_offset + " scanned.";
        }

        /// <summary>
        /// Scales progress to 0..progressBar1.Maximum, which is 500. Example: 30 of 120 files
        /// gives 500 * 0.25 = 125. The clamp covers an end_offset of 0, where the division yields
        /// NaN or infinity.
        /// </summary>
        public void Display_progressbar()
        {
            int temp = (int)(progressBar1.Maximum * ((float)d_offset / end_offset));
            if (temp < 0)
                temp = 0;
            if (temp > progressBar1.Maximum)
                temp = progressBar1.Maximum;


            progressBar1.Value = temp;

        }

        /// <summary>
        /// Display thread: every 500 ms while working is true, marshals the label and bar updates
        /// to the UI thread with Invoke, which blocks until they run.
        /// </summary>
        public void Display_Statistics()
        {
            while (working)
            {
                this.label1.Invoke(new setlabel(this.Display_Label1));

                this.progressBar1.Invoke(new setprogressbar(this.Display_progressbar));

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Coordinator thread: starts the workers, then loops waiting for an idle scanner and a
        /// filled buffer and swaps buffers. When eof is set with no buffer waiting, it stops the
        /// workers and shows the results.
        /// </summary>
        public void Scan()
        {

            // Starting at 2 makes the reader fill buffer 1 first; the first swap then hands buffer
            // 1 to the scanner.
            actual_buffer = 2;
            checkings = 0;
            sourceread = new Thread(this.ReadBuffer);
            sourceread.Start();
            sourcescan = new Thread(this.ScanBuffer);
            sourcescan.Start();

            working = true;
            display = new Thread(this.Display_Statistics);
            display.Start();

            while (true)
            {
                while (!scan_ready)
                {
                    Thread.Sleep(10);
                }

                // wait for buffer_ready and scan

                while (!buffer_ready && !eof)
                {
                    Thread.Sleep(10);
                }
                // The scanner is done with the last buffer and the reader has none left.
                if (!buffer_ready)
                    break;
                // Flip before clearing buffer_ready: the reader resumes once buffer_ready is false
                // and picks its target from actual_buffer, so the other order could let it refill
                // the buffer just handed to the scanner. Clearing scan_ready then starts the
                // scanner.
                if (actual_buffer == 2) actual_buffer = 1; else actual_buffer = 2;
                buffer_ready = false;
                scan_ready = false;
                
            }
            // working is cleared so the display loop stops; the Abort calls end threads still
            // waiting in their poll loops.
            working = false;
            display.Abort();
            sourceread.Abort();
            sourcescan.Abort();


            ShowResult();


        }

        private void Form2_Load(object sender, EventArgs e)
        {
            Version v;

            // Only Major and Minor of the product version appear in the title.
            v = new Version(Application.ProductVersion);
            this.Text = "CHK File Recovery (ver " + v.Major.ToString() + "." + v.Minor.ToString() + ") - Scanning files";
        }

        /// <summary>
        /// By Shown the window handle exists, which the display thread's Invoke calls need.
        /// </summary>
        private void Form2_Shown(object sender, EventArgs e)
        {
            scan = new Thread(this.Scan);
            scan.Start();
        }

        /// <summary>
        /// Called by the coordinator at the end and by the Abort button; off the UI thread it
        /// re-enters itself through Invoke. Closing runs Form2_FormClosing before Result is shown.
        /// </summary>
        public void ShowResult()
        {
            if (this.InvokeRequired)
                this.Invoke(new scanner(ShowResult));
            else
            {
                this.Close();
                Result.Show();
                

            }
        }
        /// <summary>
        /// Shows whatever results were gathered so far.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ShowResult();
            }


        /// <summary>
        /// Runs however the form closes, so every worker thread is aborted before the window goes
        /// away.
        /// </summary>
        private void Form2_FormClosing(object sender, FormClosingEventArgs e)
        {
            display.Abort();
            sourceread.Abort();
            sourcescan.Abort();
            scan.Abort();

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a label and progress bar inside a group box with the Abort button below, and
        /// wires Load, Shown and FormClosing to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.progressBar1);
            this.groupBox1.Location = new System.Drawing.Point(2, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(393, 68);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scanning files:";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(8, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(377, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "...";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.progressBar1.Location = new System.Drawing.Point(11, 20);
            this.progressBar1.Maximum = 500;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(374, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(163, 73);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 2;
            this.button1.Text = "Abort";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 100);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CHK Recovery - Scanning files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form2_FormClosing);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.Shown += new System.EventHandler(this.Form2_Shown);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

    }



    }
    /// <summary>
    /// Static accessors over the resources embedded as WindowsApplication1.Form1; each property
    /// reads one named entry through a shared ResourceManager using Culture, where null means the
    /// current UI culture.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal class Form1
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Form1()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and then reused by every property.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WindowsApplication1.Form1", typeof(Form1).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static global::System.Drawing.Point folderBrowserDialog1_TrayLocation
        {
            get
            {
                // Unboxing to Point or bool means a missing entry throws instead of giving a
                // default.
                object obj = ResourceManager.GetObject("folderBrowserDialog1.TrayLocation", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        internal static global::System.IO.UnmanagedMemoryStream OSX__Leopard__vssf
        {
            get
            {
                // Returns the entry as a stream rather than a materialised object.
                return ResourceManager.GetStream("OSX (Leopard).vssf", resourceCulture);
            }
        }

        internal static global::SkinSoft.VisualStyler.Licensing.VisualStylerLicense visualStyler1_License
        {
            get
            {
                // The license type comes from the visual styling component's assembly, which must
                // be referenced for this cast.
                object obj = ResourceManager.GetObject("visualStyler1.License", resourceCulture);
                return ((global::SkinSoft.VisualStyler.Licensing.VisualStylerLicense)(obj));
            }
        }

        internal static bool visualStyler1_SaveAsResource
        {
            get
            {
                object obj = ResourceManager.GetObject("visualStyler1.SaveAsResource", resourceCulture);
                return ((bool)(obj));
            }
        }

        internal static global::System.Drawing.Point visualStyler1_TrayLocation
        {
            get
            {
                object obj = ResourceManager.GetObject("visualStyler1.TrayLocation", resourceCulture);
                return ((global::System.Drawing.Point)(obj));
            }
        }

        internal static string visualStyler1_VisualStyle
        {
            get
            {
                return ResourceManager.GetString("visualStyler1.VisualStyle", resourceCulture);
            }
        }
    }
}

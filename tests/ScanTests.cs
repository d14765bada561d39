/*
 * Tests that the scan names pieces by their signature and ignores files that are not chunks. It
 * also checks that readable ZIP and compound-file pieces get an Office extension in their new name
 * while staying under the ZIP or OLE2 type. Finally, it checks that the Scan button refuses a
 * missing folder.
 */
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using OpenMcdf;
using WindowsApplication1;
using Xunit;

public class ScanTests
{
    /// <summary>
    /// Each new name must be "Recovered - N.EXT", where N is the piece's 1-based position in
    /// chkdsk_files. For example, a second piece mapped to PNG must be "Recovered - 2.PNG".
    /// </summary>
    static void AssertNames(Search_Result result, Hashtable expected)
    {
        Assert.Equal(expected.Count, result.chkdsk_files.Count);
        for (int i = 0; i < result.chkdsk_files.Count; i++)
        {
            chkdsk_file file = (chkdsk_file)result.chkdsk_files[i];
            string name = Path.GetFileName(file.file_orig.Replace('\\', '/'));
            Assert.Equal("Recovered - " + (i + 1) + "." + expected[name], file.filename_dest);
        }
    }

    static int TypeIndex(Search_Result result, string extension)
    {
        for (int i = 0; i < result.filetypes.Count; i++)
            if (((filetype)result.filetypes[i]).extension == extension)
                return i;
        // -1 means no type in the table has that extension.
        return -1;
    }

    [Fact]
    public void Scan_tells_pieces_by_their_signature()
    {
        // FILE0002 matches no signature and notes.txt is not a chunk, so neither is listed.
        // FILE0003 and FILE0004 share their first eight bytes and differ from byte 8 on, so later
        // headers decide between them.
        string folder = Helpers.Folder(
            "FILE0000.chk", "FFD8FFE0 00104A46 494600",
            "FILE0001.chk", "89504E47 0D0A1A0A 0000000D",
            "FILE0002.chk", "68656C6C 6F20776F 726C64",
            "FILE0003.chk", "52494646 24000000 57415645 666D7420",
            "FILE0004.chk", "52494646 24000000 41564920 4C495354",
            "notes.txt", "FFD8FFE0");

        Search_Result result = Helpers.Scan(folder);

        AssertNames(result, new Hashtable { { "FILE0000.chk", "JPG" }, { "FILE0001.chk", "PNG" },
            { "FILE0003.chk", "WAV" }, { "FILE0004.chk", "AVI" } });
        foreach (chkdsk_file file in result.chkdsk_files)
            Assert.Equal(file.ext, ((filetype)result.filetypes[file.ft_index]).extension);
        result.Close();
    }

    [Fact]
    public void Scan_of_a_folder_without_pieces_finds_nothing()
    {
        // Only a non-chunk file is present, so nothing is found even though its bytes begin like a
        // JPG piece.
        Search_Result result = Helpers.Scan(Helpers.Folder("notes.txt", "FFD8FFE0"));

        Assert.Empty(result.chkdsk_files);
        result.Close();
    }

    [Fact]
    public void Scan_button_refuses_a_folder_that_does_not_exist()
    {
        MainForm main = new MainForm();
        main.Show();

        // The error message box must appear, and no scan window may open.
        Assert.True(Helpers.Click(main, Path.Combine(Path.GetTempPath(), "no-such-folder"), "button_scan"));
        foreach (Form open in Application.OpenForms)
            Assert.IsNotType<Form2>(open);
        main.Close();
    }

    [Fact]
    public void Scan_tells_office_documents_in_zip_and_ole2_pieces()
    {
        // FILE0002 has only a ZIP header and FILE0004 only the compound-file signature; neither
        // can be opened, so they keep the plain ZIP and OLE2 names. FILE0000 holds a word/ entry
        // and becomes DOCX. FILE0001 has no Office parts and stays ZIP. FILE0003 holds a
        // WordDocument stream and becomes DOC.
        string folder = Helpers.Folder("FILE0002.chk", "504B0304 00000000", "FILE0004.chk", "D0CF11E0 A1B11AE1 0000");
        using (ZipArchive zip = ZipFile.Open(Path.Combine(folder, "FILE0000.chk"), ZipArchiveMode.Create))
            zip.CreateEntry("word/document.xml");
        using (ZipArchive zip = ZipFile.Open(Path.Combine(folder, "FILE0001.chk"), ZipArchiveMode.Create))
            zip.CreateEntry("readme.txt");
        using (RootStorage root = RootStorage.Create(Path.Combine(folder, "FILE0003.chk")))
            root.CreateStream("WordDocument");

        Search_Result result = Helpers.Scan(folder);

        AssertNames(result, new Hashtable { { "FILE0000.chk", "DOCX" }, { "FILE0001.chk", "ZIP" },
            { "FILE0002.chk", "ZIP" }, { "FILE0003.chk", "DOC" }, { "FILE0004.chk", "OLE2" } });
        foreach (chkdsk_file file in result.chkdsk_files)
        {
            // The Office extension appears only in filename_dest; ext and ft_index still point to
            // the ZIP or OLE2 type.
            Assert.Equal(file.filename_dest.EndsWith(".ZIP") ? "ZIP" : "OLE2", file.ext);
            Assert.Equal(TypeIndex(result, file.ext), file.ft_index);
        }
        result.Close();
    }
}

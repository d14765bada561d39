/*
 * Tests the results window's tallies and its Recover button on folders that Helpers builds,
 * running the scan the way the Scan button does.
 */
using System.IO;
using WindowsApplication1;
using Xunit;

public class ResultTests
{
    [Fact]
    public void Recover_copies_the_pieces_under_their_new_names()
    {
        string folder = Helpers.Folder("FILE0000.chk", "FFD8FFE0 0010", "FILE0001.chk", "FFD8FFDB 00", "FILE0002.chk", "89504E47 0D0A1A0A");
        string destination = Helpers.Folder();
        Search_Result result = Helpers.Scan(folder);

        // This assumes the first row of filetypes.txt is JPG: the JPG pieces are 6 and 5 bytes,
        // while the 8-byte PNG piece counts elsewhere.
        filetype jpg = (filetype)result.filetypes[0];
        Assert.Equal(2u, jpg.detected_files);
        Assert.Equal(11ul, jpg.detected_total_size);
        Assert.Equal(6ul, jpg.detected_max_filesize);

        // Recover always ends in a message box, which Click reports as true.
        Assert.True(Helpers.Click(result, destination, "button_recover"));
        Assert.Equal(3, Directory.GetFiles(destination).Length);
        foreach (chkdsk_file file in result.chkdsk_files)
            Assert.Equal(File.ReadAllBytes(file.file_orig), File.ReadAllBytes(Path.Combine(destination, file.filename_dest)));
        // The sources are still there, so Recover copies rather than moves.
        Assert.Equal(3, Directory.GetFiles(folder).Length);
        result.Close();
    }

    [Fact]
    public void Recover_to_a_folder_that_does_not_exist_copies_nothing()
    {
        // The path lies under a fresh empty folder, so it does not exist.
        string destination = Path.Combine(Helpers.Folder(), "missing");
        Search_Result result = Helpers.Scan(Helpers.Folder("FILE0000.chk", "FFD8FFE0 0010"));

        Assert.True(Helpers.Click(result, destination, "button_recover"));
        Assert.False(Directory.Exists(destination));
        result.Close();
    }
}

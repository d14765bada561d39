using System;
using System.IO;
using System.IO.Compression;
using OpenMcdf;

namespace ZIPTOOFFICE2007
{
    public class Class1
    {
        /// <summary>
        /// Returns "docx", "xlsx" or "pptx" when the ZIP holds the parts of a Word, Excel or
        /// PowerPoint 2007 document, and null for any other ZIP or one that cannot be read.
        /// </summary>
        public string CheckZip2(string path)
        {
            try
            {
                using (ZipArchive zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries)
                    {
                        if (entry.FullName.StartsWith("word/"))
                            return "docx";
                        if (entry.FullName.StartsWith("xl/"))
                            return "xlsx";
                        if (entry.FullName.StartsWith("ppt/"))
                            return "pptx";
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns "DOC", "XLS" or "PPT" by the main stream of the compound file, and "OLE2" for
        /// any other compound file or one that cannot be read.
        /// </summary>
        public string CheckOLEType(string path)
        {
            try
            {
                using (RootStorage root = RootStorage.OpenRead(path))
                {
                    if (root.ContainsEntry("WordDocument"))
                        return "DOC";
                    if (root.ContainsEntry("Workbook") || root.ContainsEntry("Book"))
                        return "XLS";
                    if (root.ContainsEntry("PowerPoint Document"))
                        return "PPT";
                }
            }
            catch (Exception)
            {
            }
            return "OLE2";
        }
    }
}

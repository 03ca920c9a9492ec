using System;
using System.IO;
using System.IO.Compression;

/// <summary>
/// Unpacks the downloaded script zip into the data path.
/// </summary>
public static class ZipFileUtils
{
    /// <summary>
    /// Extracts every entry of zipFile under targetDir, keeping the entry's folders and replacing
    /// files already there. False with err set when the zip cannot be read or written out.
    /// </summary>
    public static bool UnZipFile(string zipFile, string targetDir, out string err)
    {
        err = string.Empty;
        try
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    string path = Path.Combine(targetDir, entry.FullName);
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(path);
                        continue;
                    }

                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    entry.ExtractToFile(path, true);
                }
            }
        }
        catch (Exception e)
        {
            err = e.Message;
            return false;
        }
        return true;
    }
}

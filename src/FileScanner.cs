/*
 * Collects specifications made of a folder, a wildcard pattern and an optional tag. Scan then
 * lists the matching files of each specification in the order the specifications were added,
 * pairing each path with the tag of its specification. A specification whose folder is missing or
 * unreadable adds nothing instead of stopping the scan. Each call builds a new result array.
 */
namespace Sage.Data.Pervasive.Transactional {

using System;
using System.IO;
using System.Collections;

public struct FileScanInfo {
    public string File;
    public Object[] Tag;
    public FileScanInfo(string file, Object[] tag) {File = file; Tag = tag;}
}

public class FileScanner {
    private ArrayList _fileSpecs;

    public FileScanner() {
        _fileSpecs = new ArrayList();
    }

    public void AddSpecification(string path, string spec) {
        AddSpecification(path, spec, null);
    }

    public void AddSpecification(string path, string spec, object[] tag) {
        FileSpec fileSpec = new FileSpec(path, spec, tag);
        _fileSpecs.Add(fileSpec);
    }

    public FileScanInfo[] Scan() {
        ArrayList results = new ArrayList();

        foreach (FileSpec spec in _fileSpecs) {
            // DirectoryNotFoundException derives from IOException, so a missing folder is skipped
            // here. Only these three exception types are swallowed; an ArgumentException for a
            // malformed path or pattern still propagates.
            try {
                string[] files =
                    Directory.GetFiles(spec.Path, spec.Spec);
                foreach (string s in files)
                    results.Add(new FileScanInfo(s, spec.Tag));
            } catch (IOException)
              { } catch (UnauthorizedAccessException)
              { } catch (System.Security.SecurityException)
              { }
        }

        // The typed ToArray returns a FileScanInfo[] with no entries when nothing matched.
        return (FileScanInfo[])results.ToArray(
            typeof(FileScanInfo));
    }

    private struct FileSpec {
        public string Path;
        public string Spec;
        public Object[] Tag;

        public FileSpec(string path, string spec, Object[] tag) {
            Path = path; Spec = spec; Tag = tag;
        }
    }
}

}

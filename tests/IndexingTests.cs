/*
 * xUnit tests for indexing: a fresh temporary tree with a symbolic link is indexed as a drive, and
 * its index file and saved list are checked; canSearch and the sorted XML round trip are also
 * covered. Parallel runs are turned off because the tests set Program's static paths.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using WindowsApplication2;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class IndexingTests
{
    /// <summary>
    /// A new folder with docs\report2026.txt, docs\song.mp3, an empty Photos folder and a link
    /// "loop" back to the folder itself.
    /// </summary>
    public static string MakeTree()
    {
        // A new GUID folder each call keeps runs from seeing each other's files.
        string root = Path.GetTempPath() + Guid.NewGuid().ToString("N");
        Directory.CreateDirectory(root + "/docs");
        Directory.CreateDirectory(root + "/Photos");
        File.WriteAllText(root + "/docs/report2026.txt", "hello");
        File.WriteAllText(root + "/docs/song.mp3", "");
        // The link points back at root, so indexing only ends if Walk refuses to follow it.
        Process.Start("ln", "-s " + root + " " + root + "/loop").WaitForExit();
        return root;
    }

    /// <summary>
    /// Indexes root as a drive of its own, with the index files in a new folder.
    /// </summary>
    public static IndexFilesInfo IndexTree(string root)
    {
        // The index files go into a second fresh tree, so they are not inside root while it is
        // walked.
        Program.indexFilesDir = MakeTree() + "\\Index Files";
        Program.xmlFilePath = Program.indexFilesDir + "\\Index.xml";
        IndexFilesInfo ifi = new IndexFilesInfo();
        IndexFileInfo info = new IndexFileInfo();
        info.name = root;
        info.path = Indexing.IndexPath(root);
        ifi.indexFiles.Add(info);
        Indexing.Index(ifi, 0);
        return ifi;
    }

    [Fact]
    public void IndexWritesEveryFolderAndFileAndSavesTheDriveAsIndexed()
    {
        string root = MakeTree();
        IndexFilesInfo ifi = IndexTree(root);
        string[] lines = File.ReadAllLines(ifi.indexFiles[0].path);
        Assert.Contains("*" + root + "\\docs", lines);
        Assert.Contains(root + "\\docs\\report2026.txt", lines);
        Assert.Contains("*" + root + "\\Photos", lines);
        Assert.Contains("*" + root + "\\loop", lines);
        // Five lines: docs, Photos and loop as folders plus the two files in docs; loop is listed
        // but not entered, and Photos adds nothing.
        Assert.Equal(5, lines.Length);
        // The indexed list itself, not a copy, becomes the program's list.
        Assert.Same(ifi.indexFiles, Program.OriginalIndexFilesInfo);
        // Read back from the XML file, so this checks what was saved, not the list in memory.
        IndexFileInfo saved = Indexing.LoadIndexFilesInfo().indexFiles[0];
        Assert.Equal(IndexStatus.indexed, saved.status);
        Assert.True(DateTime.Now - saved.dateTime < TimeSpan.FromMinutes(1));
    }

    [Fact]
    public void CanSearchRefusesMissingFoldersAndFiles()
    {
        string root = MakeTree();
        Assert.True(StrBase.canSearch(root));
        Assert.False(StrBase.canSearch(root + "/missing"));
        Assert.False(StrBase.canSearch(root + "/docs/song.mp3"));
    }

    [Fact]
    public void SavedListIsSortedByDriveAndLoadsBack()
    {
        IndexFilesInfo ifi = new IndexFilesInfo();
        IndexFileInfo d = new IndexFileInfo();
        d.name = "D:\\";
        d.status = IndexStatus.indexed;
        ifi.indexFiles.Add(d);
        IndexFileInfo c = new IndexFileInfo();
        c.name = "C:\\";
        ifi.indexFiles.Add(c);
        // C must come first after sorting, and D's status must survive the XML round trip.
        ifi.sort();
        string path = MakeTree() + "/Index.xml";
        ifi.Save(path);
        IndexFilesInfo loaded = (IndexFilesInfo)new IndexFilesInfo().Load(path);
        Assert.Equal("C:\\", loaded.indexFiles[0].name);
        Assert.Equal("D:\\", loaded.indexFiles[1].name);
        Assert.Equal(IndexStatus.indexed, loaded.indexFiles[1].status);
    }
}

/*
 * Exercises name search through the static Program.options: index lookup over a tree that the
 * IndexingTests helpers build and index, a direct folder walk, and StrBase.isEqual matching under
 * wildcard, case, regular-expression and file-type settings. Each test changes the shared options
 * and relies on the constructor to restore the defaults first.
 */
using System.Collections.Generic;
using Xunit;
using WindowsApplication2;

public class SearchTests
{
    /// <summary>
    /// xUnit builds a fresh instance for each test, so resetting the static options here keeps one
    /// test's changes to searchOnFile, caseSensitive, use or FT from leaking into the next.
    /// </summary>
    public SearchTests()
    {
        Program.options = SearchOptions.GetDefaultSearchOptions();
    }

    [Fact]
    public void IndexSearchFindsEntriesByNameWithFilesAndFoldersOptions()
    {
        string root = IndexingTests.MakeTree();
        IndexingTests.IndexTree(root);
        // Files come back as full paths, while folder hits carry a leading "*" before the path, as
        // the docs assertion below expects.
        Assert.Equal(new string[] { root + "\\docs\\report2026.txt" }, Form1.SearchIndexes("report"));
        Assert.Equal(new string[] { "*" + root + "\\docs" }, Form1.SearchIndexes("docs"));
        Program.options.searchOnFile = false;
        Assert.Empty(Form1.SearchIndexes("report"));
        Program.options.searchOnFile = true;
        Program.options.searchOnFolder = false;
        Assert.Empty(Form1.SearchIndexes("docs"));
    }

    [Fact]
    public void FolderSearchFindsOnlyTheNamesBelowTheFolder()
    {
        string root = IndexingTests.MakeTree();
        // The folder itself is not returned even though "docs" contains "o". The results are
        // sorted because the order of the walk is not part of what is checked.
        List<string> found = Form1.SearchFolder(root + "\\docs", "o");
        found.Sort();
        Assert.Equal(new string[] { root + "\\docs\\report2026.txt", root + "\\docs\\song.mp3" }, found.ToArray());
    }

    [Fact]
    public void WildcardsMatchAPlainWordAnywhereAndKeepTheirOrder()
    {
        Assert.True(StrBase.isEqual("bab", "a", false));
        Assert.True(StrBase.isEqual("aab", "ab", false));
        // "?" stands for exactly one character, so "abc" fits "a?c" but "abbc" does not.
        Assert.True(StrBase.isEqual("xabc", "a?c", false));
        // Space-separated words must all appear, and in the given order, so "xcybza" fails below.
        Assert.True(StrBase.isEqual("xaybzc", "a b c", false));
        Assert.False(StrBase.isEqual("bbb", "a", false));
        Assert.False(StrBase.isEqual("bba", "ab", false));
        Assert.False(StrBase.isEqual("xabbc", "a?c", false));
        Assert.False(StrBase.isEqual("xcybza", "a b c", false));
        Assert.True(StrBase.isEqual("report_report2026", "report?026", false));
        Assert.True(StrBase.isEqual("xabc", "?bc", false));
        Assert.True(StrBase.isEqual("ab", "a * b", false));
        // With the third argument true, "*.*" needs a dot in the name, so "v1.2" matches and
        // "docs" does not.
        Assert.True(StrBase.isEqual("v1.2", "*.*", true));
        Assert.False(StrBase.isEqual("docs", "*.*", true));
    }

    [Fact]
    public void CaseSensitiveAndRegularExpressionsRespectCase()
    {
        Assert.True(StrBase.isEqual("Report.TXT", "report", false));
        Program.options.caseSensitive = true;
        Assert.False(StrBase.isEqual("Report.TXT", "report", false));
        Program.options.use = SearchOptions.Use.RegularExpressions;
        Assert.True(StrBase.isEqual("report2026.txt", @"\d{4}\.txt$", false));
        Assert.False(StrBase.isEqual("Report.txt", "^report", false));
    }

    [Fact]
    public void TypeFiltersKeepOnlyTheirExtensionsAndNeverFolders()
    {
        Program.options.FT = SearchOptions.FileType.music;
        Assert.True(StrBase.isEqual("song.MP3", "song", false));
        Assert.False(StrBase.isEqual("song.txt", "song", false));
        Assert.True(StrBase.isEqual("song.txt", "song", true));
        Program.options.FT = SearchOptions.FileType.custom;
        Program.customSet = new string[] { "txt", "doc" };
        Assert.True(StrBase.isEqual("a.doc", "a", false));
        Assert.False(StrBase.isEqual("a.mp3", "a", false));
        Program.customSet = new string[0];
        Assert.True(StrBase.isEqual("a.mp3", "a", false));
        Program.options.use = SearchOptions.Use.RegularExpressions;
        Program.options.FT = SearchOptions.FileType.picture;
        Assert.True(StrBase.isEqual("beach.jpg", "each", false));
        Assert.False(StrBase.isEqual("beach.txt", "each", false));
    }
}

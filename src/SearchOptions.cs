/*
 * Describes how a search matches names: case sensitivity, whether files and folders are included,
 * a file-type filter and wildcard or regex matching. GetDefaultSearchOptions gives
 * case-insensitive wildcard search over all files and folders.
 */
namespace WindowsApplication2
{
    public struct SearchOptions
    {
        public enum FileType { all, picture, music, video, custom };
        public enum Use { Wildcards, RegularExpressions }
        public bool caseSensitive;
        public bool searchOnFile;
        public bool searchOnFolder;
        public FileType FT;
        public Use use;

        public static SearchOptions GetDefaultSearchOptions()
        {
            SearchOptions so = new SearchOptions();
            so.caseSensitive = false;
            so.searchOnFile = true;
            so.searchOnFolder = true;
            so.FT = FileType.all;
            so.use = Use.Wildcards;
            return so;
        }
    }
}

/*
 * Holds the list of index file entries that SerializableData saves as XML. Each entry carries a
 * name, path, DateTime, fixedDrive flag and indexing state. sort orders the list by name using
 * culture-sensitive string comparison.
 */
using System;
using System.Collections.Generic;

namespace WindowsApplication2
{
    public class IndexFilesInfo : SerializableData
    {
        public List<IndexFileInfo> indexFiles;

        public IndexFilesInfo()
        {
            indexFiles = new List<IndexFileInfo>();

        }

        public void sort()
        {
            indexFiles.Sort(comparator);

        }

        int comparator(IndexFileInfo a, IndexFileInfo b)
        {
            return a.name.CompareTo(b.name);
        }
    }


    public enum IndexStatus {indexed, indexing, notIndexed};

    public struct IndexFileInfo
    {
        public DateTime dateTime;
        public string name;
        public string path;
        public bool fixedDrive;
        public IndexStatus status;
    }
}

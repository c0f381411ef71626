/*
 * Sorts FileInfo objects by last access time, most recently accessed first, as a non-generic
 * IComparer for sorts such as ArrayList.Sort.
 */
using System;
using System.Collections;
using System.IO;

namespace Belmetra
{
    public class FileInfoSorter : IComparer
    {

        public FileInfoSorter()
        {
        }

        public int Compare(Object x, Object y)
        {
            FileInfo a = x as FileInfo;
            FileInfo b = y as FileInfo;

            return b.LastAccessTime.CompareTo(a.LastAccessTime);
        } // Compare

    }
}

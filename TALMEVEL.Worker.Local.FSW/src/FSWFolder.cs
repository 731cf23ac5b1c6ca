/*
 * Holds one queued folder event (path, previous path for renames, recording time and change type)
 * and orders such entries by change type, then by time.
 */
using System;
using System.IO;

namespace TALMEVEL.Worker.Local.FSW
{
    public class FSWFolder : IComparable<FSWFolder>
    {
        public string FullName { get; set; }

        public string OldName { get; set; }
        public DateTime LastChange { get; set; }

        public WatcherChangeTypes Action { get; set; }

        public FSWFolder(string fullName, string oldName, DateTime lastChange, WatcherChangeTypes action)
        {
            FullName = fullName;
            LastChange = lastChange;
            OldName = oldName;
            Action = action;
        }

        public FSWFolder(string fullName, WatcherChangeTypes action)
        {
            FullName = fullName;
            LastChange = DateTime.Now;
            Action = action;
        }

        /// <summary>
        /// Sorts by the numeric WatcherChangeTypes value first, so Created (1) precedes Deleted
        /// (2), Changed (4) and Renamed (8); entries with equal types fall back to the oldest
        /// LastChange first.
        /// </summary>
        public int CompareTo(FSWFolder other)
        {            
            if (Action != other.Action)
            {
                return ((int)this.Action).CompareTo((int)other.Action);
            }
            else
            {
                return LastChange.CompareTo(other.LastChange);
            }

        }
    }

    public enum FSActionEnum { Create, Delete, Change, Rename }
}

/*
 * Holds search hits as a list of items, each with a name, a path, a full name and a flag for
 * whether it exists locally; the constructor starts the list empty so callers can add to it
 * without a null check.
 */
using System.Collections.Generic;

namespace TALMEVEL.GUI.DocSearch
{
    public class SearchResults
    {
        public SearchResults()
        {
            Items = new List<Item>();
        }
        public List<Item> Items { get; set; }

        public class Item
        {
            public Item()
            {

            }
            public string Name { get; set; }
            public string Path { get; set; }
            public string FullName { get; set; }
            public bool LocalExists { get; set; }
        }
    }
}

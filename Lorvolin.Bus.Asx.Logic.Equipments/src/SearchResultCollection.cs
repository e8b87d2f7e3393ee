/*
 * Typed result lists: one of SearchResultItem and one of VISearchResultItem. Each adds an overload
 * that appends every item of another list of the same type, in that list's enumeration order.
 */
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    public class SearchResultCollection : Collection<SearchResultItem>
    {
        public SearchResultCollection() : base() { }

        /// <summary>
        /// Items are appended without any duplicate check; a null source throws at the foreach.
        /// </summary>
        public void Add(SearchResultCollection sourceCollection)
        {
            foreach (SearchResultItem item in sourceCollection)
            {
                Add(item);
            }
        }
    }

    public class Asr500SearchResultCollection : Collection<VISearchResultItem>
    {
        public Asr500SearchResultCollection() : base() { }

        public void Add(Asr500SearchResultCollection sourceCollection)
        {
            foreach (VISearchResultItem item in sourceCollection)
            {
                Add(item);
            }
        }
    }
}

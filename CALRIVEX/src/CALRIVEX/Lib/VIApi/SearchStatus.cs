/*
 * Event arguments carrying one SearchStatusType value as an int; myStateChange raises Searching on
 * entering SEARCH_SEARCHING, and SearchComplete only when moving from that state to
 * SEARCH_COMPLETE.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class SearchStatus : EventArgs
    {
        public enum SearchStatusType : int
        {
            NotSearching = -1,
            Searching = 0,
            SearchComplete = 1,
        }

        private int _Status = (int)SearchStatusType.NotSearching;

        public SearchStatus(int st)
        {
            _Status = st;
        }

        public int Status
        {
            get
            {
                return _Status;
            }
        }
    }
}

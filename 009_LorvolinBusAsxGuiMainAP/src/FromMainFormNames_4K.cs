// The 4K windows' names for windows this program holds once: the search result list the 4K event
// search (SearchForm_4K) keeps is the search result form every search shows.
global using SearchResultForm_4K = Lorvolin.Bus.Asx.Gui.MainAP.SearchResultForm;

// The 4K windows' names for windows this program holds once: the search result list the 4K event
// search (SearchForm_4K) keeps is the search result form every search shows.
global using SearchResultForm_4K = Lorvolin.Bus.Asx.Gui.MainAP.SearchResultForm;
// The SD recording lists the camera's SD button opens: the same windows as MainForm's (FTP log
// list, portal CGI list), whose EdgeRecording delegate both main windows' EdgeRecording matches.
global using SDLogListDispForm_4K = Lorvolin.Bus.Asx.Gui.MainAP.SDLogListDispForm;
global using SDLogListDispPortalCGIForm_4K = Lorvolin.Bus.Asx.Gui.MainAP.SDLogListDispPortalCGIForm;

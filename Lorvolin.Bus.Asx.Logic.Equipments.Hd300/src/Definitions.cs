namespace Lorvolin.Bus.Asx.Logic.Equipments.Hd300.Definitions
{
    /// <summary>
    /// The recorder's answer to a search request (SearchCgiRet.RequestCompleted): whether a search
    /// request is still being worked on. 0 = none (the recorder is idle, the results can be read).
    /// </summary>
    public static class SearchRequestExistence
    {
        public const int NotExist = 0;
    }
}

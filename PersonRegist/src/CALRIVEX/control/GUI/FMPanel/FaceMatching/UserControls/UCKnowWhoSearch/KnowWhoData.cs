namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls.UCKnowWhoSearch
{
    /// <summary>Face box (in the picture) of a picture sent to the particular person search.</summary>
    public class KnowWhoData
    {
        public KnowWhoData(string x, string y, string w, string h)
        {
            X = x;
            Y = y;
            W = w;
            H = h;
        }

        public string X { get; private set; }
        public string Y { get; private set; }
        public string W { get; private set; }
        public string H { get; private set; }
    }
}

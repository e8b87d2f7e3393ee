namespace PersonRegist
{
    /// <summary>
    /// The face box a host (the console's face thumbnail list) hands the registration window, one
    /// value at a time; it is kept in facePosStr ("x,y,w,h"), which the eye-point window reads.
    /// </summary>
    public partial class UCRegistFaceImage
    {
        private int _facePosX;
        private int _facePosY;
        private int _facePosW;
        private int _facePosH;

        /// <summary>true: opened from the face selection list.</summary>
        public bool bFaceSelectList
        { get; set; }

        public int facePos_x
        {
            get { return _facePosX; }
            set { _facePosX = value; SetFacePosStr(); }
        }

        public int facePos_y
        {
            get { return _facePosY; }
            set { _facePosY = value; SetFacePosStr(); }
        }

        public int facePos_w
        {
            get { return _facePosW; }
            set { _facePosW = value; SetFacePosStr(); }
        }

        public int facePos_h
        {
            get { return _facePosH; }
            set { _facePosH = value; SetFacePosStr(); }
        }

        private void SetFacePosStr()
        {
            facePosStr = _facePosX + "," + _facePosY + "," + _facePosW + "," + _facePosH;
        }
    }
}

/*
 * Turns raw face-detection rectangles into a list of square FaceData boxes. The public constructor
 * reads the first facenum results and trims the longer side of each rectangle to the length of the
 * shorter one, keeping the box centred on that axis. It appends one unchanging FaceData per
 * result, in input order.
 */
using System.Collections.Generic;

namespace PersonRegist
{
    /// <summary>
    /// 顔検出結果リスト
    /// </summary>
    internal class FaceDataList : List<FaceData>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private FaceDataList()
        {
        }

        /// <summary>
        /// コンストラクタ（検出結果を正方形に補正して格納する）
        /// </summary>
        /// <param name="detResults">顔検出結果</param>
        /// <param name="facenum">検出数</param>
        public FaceDataList(Lib_CFaceDetect.DetectResult_ex[] detResults, int facenum)
        {
            // Only the first facenum entries are read, so detResults must hold at least that many
            // or indexing throws. A facenum of zero or less yields an empty list.
            for (int i = 0; i < facenum; i++)
            {
                int left = detResults[i].rect[0];
                int top = detResults[i].rect[1];
                int width = detResults[i].rect[2];
                int height = detResults[i].rect[3];

                // Example: width 100 and height 141 give diff 41, so top moves down by 20 (integer
                // division) and height becomes 100. The odd pixel is dropped from the bottom, and
                // a box with equal sides passes through unchanged.
                if (height > width)
                {
                    int diff = height - width;
                    top += diff / 2;
                    height = width;
                }
                else if (width > height)
                {
                    int diff = width - height;
                    left += diff / 2;
                    width = height;
                }

                Add(new FaceData(left, top, width, height));
            }
        }
    }

    /// <summary>
    /// 顔検出データ
    /// </summary>
    internal class FaceData
    {
        private int x;
        private int y;
        private int w;
        private int h;

        internal int X
        {
            get
            {
                return x;
            }
        }

        internal int Y
        {
            get
            {
                return y;
            }
        }

        internal int W
        {
            get
            {
                return w;
            }
        }

        internal int H
        {
            get
            {
                return h;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal FaceData(int x, int y, int w, int h)
        {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
        }
    }
}

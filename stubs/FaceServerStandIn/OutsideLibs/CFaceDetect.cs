// Stand-in for the outside face detector Lib_CFaceDetect (CFaceDetect, DetectResult_ex) with which 048
// finds the faces in a picture before registration. It is not the product's detector: it looks for
// skin-coloured areas (YCbCr rule) on a grid of 8x8-pixel cells and reports the bounding box of each
// connected area that is big and square enough to be a face, largest first.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lib_CFaceDetect
{
    public class DetectResult_ex
    {
        /// <summary>left, top, width, height in pixels of the source picture.</summary>
        public int[] rect = new int[4];
        /// <summary>Share of skin-coloured cells in the box, 0..1000.</summary>
        public int conf;
    }

    public class CFaceDetect : IDisposable
    {
        private const int Cell = 8;
        private int minFace = 24;

        public bool init(int maxWidth, int maxHeight)
        {
            // The detector looks for faces down to an eighth of the configured base size.
            minFace = Math.Max(Cell * 2, Math.Min(maxWidth, maxHeight) / 8);
            return true;
        }

        /// <summary>Detects faces in the picture file; num gets how many were written into results.</summary>
        public int ExecDetect(string fileName, ref int num, DetectResult_ex[] results, int mode, int maxSize)
        {
            num = 0;
            using (Bitmap src = new Bitmap(fileName))
            {
                double scale = Math.Min(1.0, (double)maxSize / Math.Max(src.Width, src.Height));
                int w = Math.Max(1, (int)(src.Width * scale)), h = Math.Max(1, (int)(src.Height * scale));
                using (Bitmap bmp = new Bitmap(src, w, h))
                {
                    bool[,] skin = SkinCells(bmp);
                    int gw = skin.GetLength(0), gh = skin.GetLength(1);
                    bool[,] seen = new bool[gw, gh];
                    List<int[]> found = new List<int[]>();
                    for (int gx = 0; gx < gw; gx++)
                        for (int gy = 0; gy < gh; gy++)
                        {
                            if (!skin[gx, gy] || seen[gx, gy]) continue;
                            int[] box = Fill(skin, seen, gx, gy);   // x0, y0, x1, y1, cells
                            int bw = (box[2] - box[0] + 1) * Cell, bh = (box[3] - box[1] + 1) * Cell;
                            double ratio = (double)bw / bh;
                            if (Math.Min(bw, bh) / scale < minFace || ratio < 0.5 || ratio > 1.6) continue;
                            found.Add(new int[] {
                                (int)(box[0] * Cell / scale), (int)(box[1] * Cell / scale),
                                (int)(bw / scale), (int)(bh / scale),
                                box[4] * 1000 / ((box[2] - box[0] + 1) * (box[3] - box[1] + 1)) });
                        }
                    found.Sort((a, b) => (b[2] * b[3]).CompareTo(a[2] * a[3]));
                    foreach (int[] f in found)
                    {
                        if (num >= results.Length) break;
                        results[num].rect = new int[] { f[0], f[1], f[2], f[3] };
                        results[num].conf = f[4];
                        num++;
                    }
                }
            }
            return 0;
        }

        private static bool[,] SkinCells(Bitmap bmp)
        {
            int gw = bmp.Width / Cell, gh = bmp.Height / Cell;
            bool[,] cells = new bool[Math.Max(gw, 0), Math.Max(gh, 0)];
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                byte[] px = new byte[data.Stride * bmp.Height];
                System.Runtime.InteropServices.Marshal.Copy(data.Scan0, px, 0, px.Length);
                for (int gx = 0; gx < gw; gx++)
                    for (int gy = 0; gy < gh; gy++)
                    {
                        int hits = 0;
                        for (int y = gy * Cell; y < gy * Cell + Cell; y++)
                            for (int x = gx * Cell; x < gx * Cell + Cell; x++)
                            {
                                int o = y * data.Stride + x * 4;
                                int b = px[o], g = px[o + 1], r = px[o + 2];
                                double cb = 128 - 0.168736 * r - 0.331264 * g + 0.5 * b;
                                double cr = 128 + 0.5 * r - 0.418688 * g - 0.081312 * b;
                                if (cb >= 77 && cb <= 127 && cr >= 133 && cr <= 173) hits++;
                            }
                        cells[gx, gy] = hits * 2 > Cell * Cell;
                    }
            }
            finally
            {
                bmp.UnlockBits(data);
            }
            return cells;
        }

        private static int[] Fill(bool[,] skin, bool[,] seen, int sx, int sy)
        {
            int[] box = { sx, sy, sx, sy, 0 };
            Stack<Point> todo = new Stack<Point>();
            todo.Push(new Point(sx, sy));
            seen[sx, sy] = true;
            while (todo.Count > 0)
            {
                Point p = todo.Pop();
                box[0] = Math.Min(box[0], p.X); box[1] = Math.Min(box[1], p.Y);
                box[2] = Math.Max(box[2], p.X); box[3] = Math.Max(box[3], p.Y);
                box[4]++;
                foreach (Point n in new[] { new Point(p.X + 1, p.Y), new Point(p.X - 1, p.Y), new Point(p.X, p.Y + 1), new Point(p.X, p.Y - 1) })
                {
                    if (n.X < 0 || n.Y < 0 || n.X >= skin.GetLength(0) || n.Y >= skin.GetLength(1)) continue;
                    if (!skin[n.X, n.Y] || seen[n.X, n.Y]) continue;
                    seen[n.X, n.Y] = true;
                    todo.Push(n);
                }
            }
            return box;
        }

        public void Dispose()
        {
        }
    }
}

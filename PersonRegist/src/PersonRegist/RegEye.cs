/*
 * Reads eye, mouth and face-rectangle positions from a dynamically typed record into integer
 * properties, and keeps two flags recording whether both eyes' coordinates were present.
 * DynamicToPosion is the only method that derives state from outside data. Clear and Copy reset or
 * duplicate all twelve properties. The two flags end up equal after a fill from data, but Copy
 * carries them over independently.
 */
namespace PersonRegist
{
    public class RegEye
    {
        /// <summary>虹彩画像から抽出した結果を格納しているか</summary>
        public bool bEyeRegist { get; set; }

        /// <summary>虹彩が登録済みか</summary>
        public bool bRegistered { get; set; }

        /// <summary>虹彩位置(右目)X</summary>
        public int rightX { get; set; }

        /// <summary>虹彩位置(右目)Y</summary>
        public int rightY { get; set; }

        /// <summary>虹彩位置(左目)X</summary>
        public int leftX { get; set; }

        /// <summary>虹彩位置(左目)Y</summary>
        public int leftY { get; set; }

        /// <summary>口位置(上唇中央)X</summary>
        public int mouseX { get; set; }

        /// <summary>口位置(上唇中央)Y</summary>
        public int mouseY { get; set; }

        /// <summary>顔矩形</summary>
        public int facePosX { get; set; }

        /// <summary>顔矩形</summary>
        public int facePosY { get; set; }

        /// <summary>顔矩形</summary>
        public int facePosW { get; set; }

        /// <summary>顔矩形</summary>
        public int facePosH { get; set; }

        /// <summary>
        /// Only the flags are set here, because the integer properties already start at 0 by
        /// language default.
        /// </summary>
        public RegEye()
        {
            bEyeRegist = false;
            bRegistered = false;
        }

        /// <summary>
        /// Leaves the object in the same state as a freshly constructed one: both flags false and
        /// every coordinate 0.
        /// </summary>
        public void Clear()
        {
            bEyeRegist = false;
            bRegistered = false;
            rightX = 0;
            rightY = 0;
            leftX = 0;
            leftY = 0;
            mouseX = 0;
            mouseY = 0;
            facePosX = 0;
            facePosY = 0;
            facePosW = 0;
            facePosH = 0;

        }

        /// <summary>
        /// Assigns each of the twelve properties from src one by one, so src must not be null.
        /// </summary>
        public void Copy(RegEye src)
        {
            bEyeRegist = src.bEyeRegist;
            bRegistered = src.bRegistered;
            rightX = src.rightX;
            rightY = src.rightY;
            leftX = src.leftX;
            leftY = src.leftY;
            mouseX = src.mouseX;
            mouseY = src.mouseY;
            facePosX = src.facePosX;
            facePosY = src.facePosY;
            facePosW = src.facePosW;
            facePosH = src.facePosH;
        }

        /// <summary>
        /// Each member read from dy is assigned to a string, so the runtime value must convert to
        /// string.
        /// </summary>
        public void DynamicToPosion(dynamic dy)
        {
            // Starts as true, and each of the four eye coordinates that is null or empty sets it
            // back to false.
            this.bRegistered = true;
            // A null or empty value becomes 0. Any other text goes through int.Parse, which throws
            // on non-numeric input after earlier properties have already been overwritten.
            string str = dy.right_x;
            if (string.IsNullOrEmpty(str))
            {
                rightX = 0;
                this.bRegistered = false;
            }
            else
            {
                rightX = int.Parse(str);
            }

            str = dy.right_y;
            if (string.IsNullOrEmpty(str))
            {
                rightY = 0;
                this.bRegistered = false;
            }
            else
            {
                rightY = int.Parse(str);
            }

            str = dy.left_x;
            if (string.IsNullOrEmpty(str))
            {
                leftX = 0;
                this.bRegistered = false;
            }
            else
            {
                leftX = int.Parse(str);
            }

            str = dy.left_y;
            if (string.IsNullOrEmpty(str))
            {
                leftY = 0;
                this.bRegistered = false;
            }
            else
            {
                leftY = int.Parse(str);
            }

            // Mouth coordinates are optional and never affect bRegistered. TryParse leaves dv at 0
            // when parsing fails or the text is null, so bad text yields 0 instead of an
            // exception.
            if (dy.IsDefined("center_upper_lip_x_position"))
            {
                str = dy.center_upper_lip_x_position;
                int dv;
                int.TryParse(str, out dv);
                mouseX = dv;
            }
            else
            {
                mouseX = 0;
            }

            if (dy.IsDefined("center_upper_lip_x_position"))
            {
                str = dy.center_upper_lip_y_position;
                int dv;
                int.TryParse(str, out dv);
                mouseY = dv;
            }
            else
            {
                mouseY = 0;
            }

            // Each face-rectangle value defaults to 0 when the IsDefined call with its key returns
            // false or the value is null. Any other value is passed to int.Parse.
            if (dy.IsDefined("face_x"))
            {
                str = dy.face_x;
                if (str == null)
                {
                    facePosX = 0;
                }
                else
                {
                    int ret = int.Parse(str);
                    facePosX = ret;
                }
            }
            else
            {
                facePosX = 0;
            }

            if (dy.IsDefined("face_y"))
            {
                str = dy.face_y;
                if (str == null)
                {
                    facePosY = 0;
                }
                else
                {
                    int ret = int.Parse(str);
                    facePosY = ret;
                }
            }
            else
            {
                facePosY = 0;
            }

            if (dy.IsDefined("face_w"))
            {
                str = dy.face_w;
                if (str == null)
                {
                    facePosW = 0;
                }
                else
                {
                    int ret = int.Parse(str);
                    facePosW = ret;
                }
            }
            else
            {
                facePosW = 0;
            }

            if (dy.IsDefined("face_h"))
            {
                str = dy.face_h;
                if (str == null)
                {
                    facePosH = 0;
                }
                else
                {
                    int ret = int.Parse(str);
                    facePosH = ret;
                }
            }
            else
            {
                facePosH = 0;
            }


            // For example, if right_x is "120" and right_y is empty, then rightX is 120, rightY is
            // 0, and both flags end up false, even though the remaining fields were filled.
            bEyeRegist = bRegistered;
        }
    }
}

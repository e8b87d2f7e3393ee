/*
 * Event arguments for a mouse action, carrying button, modifier, wheel and position values as ints
 * fixed at construction.
 */
using System;

namespace CALRIVEX.Lib.VIApi
{
    public class MouseArgs : EventArgs
    {
        private int _Button;
        private int _Shift;
        private int _Wheel;
        private int _X;
        private int _Y;

        /// <summary>
        /// Values combine bitwise even without [Flags]: LR is 3, which equals L (1) OR R (2), so a
        /// Button value is tested with a mask, e.g. 3 &amp; 2 is nonzero.
        /// </summary>
        public enum buttonVal : short
        {
            NONE = 0,
            L = 1,
            R = 2,
            LR = 3,
            M = 4,
        }

        /// <summary>
        /// SHIFT_CTRL is 3, the bitwise OR of SHIFT (1) and CTRL (2), so a Shift of 3 passes both
        /// the (Shift &amp; 1) and the (Shift &amp; 2) tests.
        /// </summary>
        public enum shiftVal : short
        {
            NONE = 0,
            SHIFT = 1,
            CTRL = 2,
            SHIFT_CTRL = 3,
        }

        public MouseArgs(int button, int shift, int wheel, int x, int y)
        {
            _Button = button;
            _Shift = shift;
            _Wheel = wheel;
            _X = x;
            _Y = y;
        }

        public int Button
        {
            get
            {
                return _Button;
            }
        }

        public int Shift
        {
            get
            {
                return _Shift;
            }
        }

        public int Wheel
        {
            get
            {
                return _Wheel;
            }
        }

        public int X
        {
            get
            {
                return _X;
            }
        }

        public int Y
        {
            get
            {
                return _Y;
            }
        }
    }
}

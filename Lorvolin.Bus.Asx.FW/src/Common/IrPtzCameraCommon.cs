/*
 * Reports whether an upper-cased catalog name contains "S6532" or "X6533" anywhere, so
 * "wv-s6532ln" matches; a null name throws.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class IrPtzCameraCommon
    {
        public static bool IsIrPtzCameraCommon(string catalogName)
        {
            if (catalogName.ToUpper().Contains("S6532") || catalogName.ToUpper().Contains("X6533"))
            {
                return true;
            }
            return false;
        }
    }
}

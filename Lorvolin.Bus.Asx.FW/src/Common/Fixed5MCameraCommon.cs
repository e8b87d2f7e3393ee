/*
 * Identifies three camera models after converting the catalog name with
 * CameraNameConverter.ConvertShortName. It flags such a camera when it is online and its version
 * number is below 1.10.
 */
using System;
using System.Linq;
using System.Globalization;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class Fixed5MCameraCommon
    {
        public static bool isFixed5MCamera(string catalogName)
        {
            catalogName = CameraNameConverter.ConvertShortName(catalogName);
            // Each name is compared for equality after upper-casing. So any casing of "S1550",
            // "S2250" or "S2550" matches, but a longer name such as "S1550L" does not.
            if (catalogName.ToUpper().Equals("S1550") || catalogName.ToUpper().Equals("S2250") || catalogName.ToUpper().Equals("S2550"))
            {
                return true;
            }
            return false;
        }

        public static bool CheckLessThanV110(string catalogName, string versionNo, bool offlineFlag)
        {
            if (isFixed5MCamera(catalogName))
            {
                double versionNoD = 0;
                // NumberStyles.Any with the invariant culture reads "1.09" as 1.09, which is below
                // 1.10, so the result is true. "1,09" is read as 109 because the comma is a group
                // separator. "1.9" is 1.9, which is not below 1.10. Unparsable text or offlineFlag
                // true returns false.
                if (double.TryParse(versionNo, NumberStyles.Any, CultureInfo.InvariantCulture, out versionNoD))
                {
                    if (!offlineFlag && versionNoD < 1.10)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

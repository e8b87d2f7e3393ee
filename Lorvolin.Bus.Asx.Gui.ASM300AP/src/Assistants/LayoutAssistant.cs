namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    using Lorvolin.Bus.Asx.FW.Common;
    using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
    using System;
    /// <summary>
    /// A static class for layout assist
    /// </summary>
    public static class LayoutAssistant
    {
        /// <summary>
        /// One screen layout 
        /// </summary>
        public const int DB_ONE_SCREEN = 1;

        /// <summary>
        /// Two A screen layout 
        /// </summary>
        public const int DB_TWO_A_SCREEN = 201;

        /// <summary>
        /// Two B screen layout 
        /// </summary>
        public const int DB_TWO_B_SCREEN = 202;

        /// <summary>
        /// Three A screen layout 
        /// </summary>
        public const int DB_THREE_A_SCREEN = 301;

        /// <summary>
        /// Three B screen layout 
        /// </summary>
        public const int DB_THREE_B_SCREEN = 302;

        /// <summary>
        /// Three C screen layout 
        /// </summary>
        public const int DB_THREE_C_SCREEN = 303;

        /// <summary>
        /// Four screen layout 
        /// </summary>
        public const int DB_FOUR_SCREEN = 4;

        /// <summary>
        /// Four A screen layout 
        /// </summary>
        public const int DB_FOUR_A_SCREEN = 401;

        /// <summary>
        /// Four B screen layout 
        /// </summary>
        public const int DB_FOUR_B_SCREEN = 402;

        /// <summary>
        /// Four C screen layout 
        /// </summary>
        public const int DB_FOUR_C_SCREEN = 403;

        /// <summary>
        /// Four D screen layout 
        /// </summary>
        public const int DB_FOUR_D_SCREEN = 404;

        /// <summary>
        /// Four E screen layout 
        /// </summary>
        public const int DB_FOUR_E_SCREEN = 405;

        /// <summary>
        /// Five screen layout 
        /// </summary>
        public const int DB_FIVE_SCREEN = 5;

        /// <summary>
        /// Six screen layout 
        /// </summary>
        public const int DB_SIX_SCREEN = 6;

        /// <summary>
        /// Six A screen layout 
        /// </summary>
        public const int DB_SIX_A_SCREEN = 603;

        /// <summary>
        /// Seven screen layout 
        /// </summary>
        public const int DB_SEVEN_SCREEN = 7;

        /// <summary>
        /// Seven A screen layout 
        /// </summary>
        public const int DB_SEVEN_A_SCREEN = 701;

        /// <summary>
        /// Nine screen layout 
        /// </summary>
        public const int DB_NINE_SCREEN = 9;

        /// <summary>
        /// Ten screen layout 
        /// </summary>
        public const int DB_TEN_SCREEN = 10;

        /// <summary>
        /// Thirteen screen layout 
        /// </summary>
        public const int DB_THIRTEEN_SCREEN = 13;

        /// <summary>
        /// Sixteen screen layout 
        /// </summary>
        public const int DB_SIXTEEN_SCREEN = 16;

        /// <summary>
        /// Twenty Five screen layout 
        /// </summary>
        public const int DB_TWENTY_FIVE_SCREEN = 25;

        /// <summary>
        /// Thirty six layout
        /// </summary>
        public const int DB_THIRTY_SIX_SCREEN = 36;

        /// <summary>
        /// Forty nine layout
        /// </summary>
        public const int DB_FORTY_NINE_SCREEN = 49;

        /// <summary>
        /// 64 screens layout
        /// </summary>
        public const int DB_SIXTY_FOUR_SCREEN = 64;

        /// <summary>
        /// return per layout screen count
        /// </summary>
        /// <param name="dbScreenCount">DB screen count</param>
        /// <returns>screen count as numeric ex. when DB screenCount = 201 return 2</returns>
        public static int GetScreenCount(int dbScreenCount)
        {
            // Plain counts such as 1, 4, 9 or 64 are stored as themselves and pass through
            // unchanged; only the variant codes below need mapping.
            int screenCount = dbScreenCount;

            // Variant codes are the count times 100 plus a letter index, e.g. 403 is the third
            // four-screen variant and maps to 4, and 603 maps to 6. Any unlisted value, including
            // 0 or a negative, is returned as is.
            switch (screenCount)
            {
                case DB_FOUR_A_SCREEN:
                case DB_FOUR_B_SCREEN:
                case DB_FOUR_C_SCREEN:
                case DB_FOUR_D_SCREEN:
                case DB_FOUR_E_SCREEN:
                    screenCount = 4;
                    break;

                case DB_SIX_A_SCREEN:
                    screenCount = 6;
                    break;

                case DB_SEVEN_A_SCREEN:
                    screenCount = 7;
                    break;

                case DB_THREE_A_SCREEN:
                case DB_THREE_B_SCREEN:
                case DB_THREE_C_SCREEN:
                    screenCount = 3;
                    break;

                case DB_TWO_A_SCREEN:
                case DB_TWO_B_SCREEN:
                    screenCount = 2;
                    break;
            }

            return screenCount;
        }

        /// <summary>
        /// To Check Screen Count Is in Range
        /// </summary>
        /// <param name="screenCount">ScreenCount</param>
        /// <param name="maxScreenCount">MaxScreenCount</param>
        /// <returns>bool</returns>
        public static bool CheckScreenCount(int screenCount, int maxScreenCount)
        {
            // The caller passes the real screen count, not a stored variant code; 402 compared
            // with a maximum of 16 would fail even though it is a four-screen layout.
            bool screenCountSuccess = false;
            // Both limits must hold: the caller's maximum and the licence rule below.
            if (screenCount <= maxScreenCount)
            {
                // Layouts above 16 screens, i.e. 25, 36, 49 and 64, need the Video25 licensed
                // option; up to 16 is always allowed by licence. For example, 25 with maximum 36
                // passes only if Video25 is in the option list.
                if (ConstantManager.OptionList.Contains(OptionFunction.Video25) || screenCount <= DB_SIXTEEN_SCREEN)
                {
                    screenCountSuccess = true;
                }
            }
            return screenCountSuccess;
        }
    }
}

 

/*
 * Holds colour values as uint constants in three sets, prefixed B_, S_ and BK_, each giving values
 * for the same screen roles.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    class CommonConstant
    {
        /*-------- 色定義部分 ここから --------*/
        public const uint B_COLOR_FORMBASE = 0xFF223F5F;
        /// <summary>
        /// The B_ set covers seven roles: form base, panel base, PANELBASEUP, selected panel, image
        /// area, toolbar text and panel list.
        /// </summary>
        public const uint B_COLOR_PANELBASE = 0xFF365476;
        public const uint B_COLOR_PANELBASEUP = 0xFF233A59;
        public const uint B_COLOR_PANELBASESELECT = 0xFFC6D3E5;
        public const uint B_COLOR_IMAGEAREABASE = 0xFF010824;
        public const uint B_COLOR_TOOLBARTEXT = 0xFFB9C1CA;
        public const uint B_COLOR_PANEL_LIST = 0xFFB7C7DB;
        /// <summary>
        /// The S_ set has the same seven roles plus FONT_A and FONT_B. The BK_ set below it mirrors
        /// S_ with all nine.
        /// </summary>
        public const uint S_COLOR_FORMBASE = 0xFF5F5F5F;
        public const uint S_COLOR_PANELBASE = 0xFFD6D6D6;
        public const uint S_COLOR_PANELBASEUP = 0xFFB9B9B9;
        public const uint S_COLOR_PANELBASESELECT = 0xFFEBEBEB;
        public const uint S_COLOR_IMAGEAREABASE = 0xFF727272;
        public const uint S_COLOR_TOOLBARTEXT = 0xFFBEBEBE;
        public const uint S_COLOR_FONT_A = 0xFF000000;
        public const uint S_COLOR_FONT_B = 0xFFEEEEEE;
        public const uint S_COLOR_PANEL_LIST = 0xFFFFFFFF;
        public const uint BK_COLOR_FORMBASE = 0xFF323232;
        public const uint BK_COLOR_PANELBASE = 0xFF333333;
        public const uint BK_COLOR_PANELBASEUP = 0xFF4D4D4D;
        public const uint BK_COLOR_PANELBASESELECT = 0xFF000000;
        public const uint BK_COLOR_IMAGEAREABASE = 0xFF000000;
        public const uint BK_COLOR_TOOLBARTEXT = 0xFFFF00FF;
        public const uint BK_COLOR_FONT_A = 0xFF000000;
        public const uint BK_COLOR_FONT_B = 0xFFEEEEEE;
        public const uint BK_COLOR_PANEL_LIST = 0xFF000000;

        /*-------- 色定義部分 ここまで --------*/
    }
}

/*
 * Declares, as nested types of RecPropertiesV10, two fixed-value enums. One is a recording time
 * choice numbered 0 to 30, and the other is a screen split choice whose values are character
 * codes.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {

        #region Fixed Value

        /// <summary>
        /// Members are consecutive ordinals, not durations. For example, Setup20sec is 11 and
        /// Setup1min is 13, so casting a member to int gives its position in the list, not a count
        /// of seconds.
        /// </summary>
        public enum RecRecTime
        {
            SetupOff = 0,
            Setup1sec = 1,
            Setup2sec = 2,
            Setup3sec = 3,
            Setup4sec = 4,
            Setup5sec = 5,
            Setup6sec = 6,
            Setup7sec = 7,
            Setup8sec = 8,
            Setup9sec = 9,
            Setup10sec = 10,
            Setup20sec = 11,
            Setup30sec = 12,
            Setup1min = 13,
            Setup2min = 14,
            Setup3min = 15,
            Setup4min = 16,
            Setup5min = 17,
            Setup6min = 18,
            Setup7min = 19,
            Setup8min = 20,
            Setup9min = 21,
            Setup10min = 22,
            Setup15min = 23,
            Setup20min = 24,
            Setup30min = 25,
            Setup40min = 26,
            Setup50min = 27,
            Setup60min = 28,
            /// <summary>
            /// The two non-timed choices come after the last timed entry, so the full range is 0
            /// through 30.
            /// </summary>
            SetupManual = 29,
            SetupContinue = 30
        }

        /// <summary>
        /// Every member but Dummy takes a char code as its value. 'A' converts to 65 and 'Q' to 81,
        /// so valid selections fall in 65 to 81 and Dummy's 0 lies outside that range.
        /// </summary>
        public enum RecScrnSprt
        {
            Dummy  = 0,
            Setup4A  = 'A',
            Setup4B  = 'B',
            Setup4C  = 'C',
            Setup4D  = 'D',
            Setup4E  = 'E',
            Setup4F  = 'F',
            Setup4G  = 'G',
            Setup4H  = 'H',
            Setup4I  = 'I',
            Setup4J  = 'J',
            Setup4K  = 'K',
            Setup4L  = 'L',
            Setup4N  = 'M',
            Setup4M  = 'N',
            Setup4O  = 'O',
            Setup4P  = 'P',
            SetupSeq = 'Q'
        }

        #endregion
    }
}

/*
 * Adds three integer settings, Rate, Resolve and Quality, to the camera registration values of
 * RegistCamInfo; each starts at -1 like the inherited integers.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// RegistCamInfoV32クラス：カメラ登録情報定義
    /// </summary>
    public class RegistCamInfoV32 : RegistCamInfo
    {
        /* クラス変数 */
        protected int m_Rate = -1;
        protected int m_Resolve = -1;
        protected int m_Quality = -1;

        // プロパティ
        public int Rate
        {
            get
            {
                return m_Rate;
            }
            set
            {
                m_Rate = value;
            }
        }
        public int Resolve
        {
            get
            {
                return m_Resolve;
            }
            set
            {
                m_Resolve = value;
            }
        }
        public int Quality
        {
            get
            {
                return m_Quality;
            }
            set
            {
                m_Quality = value;
            }
        }

        /* コンストラクタ */
        public RegistCamInfoV32()
        {
        }

        /// <summary>
        /// This constructor chains only to its own empty constructor, so the base ten-argument
        /// constructor is skipped and the ten inherited values are assigned again through the same
        /// properties. The three new values come last, after tmZone. With nine int parameters,
        /// swapped arguments still compile.
        /// </summary>
        public RegistCamInfoV32(int maker, int model, int comp, string addr, int portNo, int group, string camTitle, string user, string pass, int tmZone, int rate, int resolve, int quality) : this()
        {
            this.Maker = maker;
            this.Model = model;
            this.Compress = comp;
            this.Addr = addr;
            this.PortNo = portNo;
            this.Group = group;
            this.CamTitle = camTitle;
            this.User = user;
            this.Pass = pass;
            this.TimeZone = tmZone;
            this.Rate = rate;
            this.Resolve = resolve;
            this.Quality = quality;
        }
    }
}

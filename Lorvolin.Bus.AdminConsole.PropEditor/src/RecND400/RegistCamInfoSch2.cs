/*
 * Keeps one camera's schedule recording settings for the editor: a SchRecIO record plus integer
 * camera fields that all default to -1. The three-argument constructor first runs the empty
 * constructor, so every int field starts at -1. It then copies nine rate and audio members from
 * the given record into m_valSchRec one by one, and stores the pre- and post-event times through
 * their properties. Model, Compress and ModelComp are not set by either constructor, so they stay
 * -1 until a caller assigns them.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// スケジュール設定カメラ情報を示すクラスです。
    /// </summary>
    public class RegistCamInfoSch2
    {
        /// <summary>
        /// スケジュール記録情報変数を示します。
        /// </summary>
        protected AcDocument.SchRecIO m_valSchRec;

        #region プロパティ

        /// <summary>
        /// スケジュール記録情報のプロパティ値を取得、設定します。
        /// </summary>
        public AcDocument.SchRecIO SchRecIO
        {
            // Exposes the record that the constructor filled; the setter replaces it as a whole.
            get { return this.m_valSchRec; }
            set { this.m_valSchRec = value; }
        }

        /// <summary>
        /// カメラ機種のプロパティ値を取得、設定します。
        /// </summary>
        public int Model
        {
            // Reads -1 unless it is assigned after construction.
            get { return this.m_Model; }
            set { this.m_Model = value; }
        }

        /// <summary>
        /// カメラ圧縮方式のプロパティ値を取得、設定します。
        /// </summary>
        public int Compress
        {
            // Like Model, this keeps its -1 default until it is assigned.
            get { return this.m_Comp; }
            set { this.m_Comp = value; }
        }

        /// <summary>
        /// カメラ機種連動変数のプロパティ値を取得、設定します。
        /// </summary>
        public int ModelComp
        {
            get { return this.m_ModelComp; }
            set { this.m_ModelComp = value; }
        }

        /// <summary>
        /// イベント後録画時間のプロパティ値を取得、設定します。
        /// </summary>
        public int PostRecTime
        {
            // The full constructor sets this from vPostRecTime; after the empty constructor it
            // reads -1.
            get { return this.m_PostRecTime; }
            set { this.m_PostRecTime = value; }
        }

        /// <summary>
        /// イベント前録画時間のプロパティ値を取得、設定します。
        /// </summary>
        public int PreRecTime
        {
            get { return this.m_PreRecTime; }
            set { this.m_PreRecTime = value; }
        }

        #endregion

        /// <summary>
        /// カメラ機種が取得できない機種の変数を示します。
        /// </summary>
        protected int m_Model = -1;

        /// <summary>
        /// カメラ圧縮方式が取得できない機種の変数を示します。
        /// </summary>
        protected int m_Comp = -1;

        /// <summary>
        /// カメラ機種連動が取得できない機種の変数を示します。
        /// </summary>
        protected int m_ModelComp = -1;

        /// <summary>
        /// SD記録がない場合の初期値変数を示します。
        /// </summary>
        protected int m_SdRec = -1;

        /// <summary>
        /// イベント後録画時間がない場合の初期値変数を示します。
        /// </summary>
        protected int m_PostRecTime = -1;

        /// <summary>
        /// イベント後録画レート（SD記録）がない場合の初期値変数を示します。
        /// </summary>
        protected int m_PostRecRate = -1;

        /// <summary>
        /// イベント前録画時間がない場合の初期値変数を示します。
        /// </summary>
        protected int m_PreRecTime = -1;

        /// <summary>
        /// イベント前録画レート（SD記録）がない場合の初期値変数を示します。
        /// </summary>
        protected int m_PreRecRate = -1;

        /// <summary>
        /// 予約記録レートがない場合の初期値変数を示します。
        /// </summary>
        protected int m_SchRec = -1;

        /// <summary>
        /// 手動録画レートがない場合の初期値変数を示します。
        /// </summary>
        protected int m_ManRec = -1;

        /// <summary>
        /// ライブ表示レートがない場合の初期値変数を示します。
        /// </summary>
        protected int m_LiveRate = -1;

        /// <summary>
        /// ライブ音声がない場合の初期値変数を示します。
        /// </summary>
        protected int m_LiveAudio = -1;

        /// <summary>
        /// 録画音声がない場合の初期値変数を示します。
        /// </summary>
        protected int m_RecAudio = -1;

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public RegistCamInfoSch2() { }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="vSchRec">スケジュール記録の設定情報</param>
        /// <param name="vPreRecTime">イベント前画像記録時間</param>
        /// <param name="vPostRecTime">イベント後画像記録時間</param>
        public RegistCamInfoSch2(AcDocument.SchRecIO vSchRec, int vPreRecTime, int vPostRecTime)
            : this()
        {
            // Copying member by member writes into the record already held in m_valSchRec instead
            // of replacing it. Only the nine members named in these lines are taken from vSchRec.
            m_valSchRec.LiveRate = vSchRec.LiveRate;
            m_valSchRec.LiveAudio = vSchRec.LiveAudio;
            m_valSchRec.ManualRate = vSchRec.ManualRate;
            m_valSchRec.ScheduleRate = vSchRec.ScheduleRate;
            m_valSchRec.EventPreRate = vSchRec.EventPreRate;
            m_valSchRec.EventPostRate = vSchRec.EventPostRate;
            m_valSchRec.Audio = vSchRec.Audio;
            // Both SD memory rate members, SDMemRate and SDMemRateH264, are carried over
            // separately.
            m_valSchRec.SDMemRate = vSchRec.SDMemRate;
            m_valSchRec.SDMemRateH264 = vSchRec.SDMemRateH264;
            // The signature takes the pre-event time before the post-event time, while the
            // assignment order here has no effect because the two properties are independent.
            // Passing them swapped would still compile, since both are int.
            PostRecTime = vPostRecTime;
            PreRecTime = vPreRecTime;
        }
    }
}

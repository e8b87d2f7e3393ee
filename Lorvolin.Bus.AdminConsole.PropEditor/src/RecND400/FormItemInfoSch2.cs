/*
 * Bundles the WinForms controls that make up one item's row of schedule settings: two panels,
 * three labels and ten combo boxes, each kept in a protected field and exposed through a
 * read/write property. The class only holds references, and it creates, places, fills and wires no
 * control itself. A caller can pass all fifteen controls to the full constructor in one step. A
 * caller can also use the empty constructor and assign the properties one by one, in which case
 * any control left unassigned stays null and code reading it must allow for that.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// アイテム情報のクラスです。
    /// </summary>
    public class FormItemInfoSch2
    {
        /// <summary>
        /// アイテムモデルのパネルコントロール格納変数を示します。
        /// </summary>
        protected Panel m_PanelItemModel;

        /// <summary>
        /// アイテム圧縮方式のパネルコントロール格納変数を示します。
        /// </summary>
        protected Panel m_PanelItemComp;

        /// <summary>
        /// 入力チャネルラベルコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.LabelExt m_labelCh;

        /// <summary>
        /// カメラモデルラベルコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.LabelExt m_labelModel;

        /// <summary>
        /// カメラ圧縮方式ラベルコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.LabelExt m_labelComp;

        /// <summary>
        /// SD記録選択肢コンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboSdRec;

        /// <summary>
        /// イベント後録画時間コンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboPostRecTime;

        /// <summary>
        /// イベント後録画レート（SD記録）コンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboPostRecRate;

        /// <summary>
        /// イベント前録画時間コンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboPreRecTime;

        /// <summary>
        /// イベント前録画レート（SD記録）コンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboPreRecRate;

        /// <summary>
        /// 予約録画レートコンボボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboSchRec;

        /// <summary>
        /// 手動録画レートコンポボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboManRec;

        /// <summary>
        /// ライブ表示レートコンポボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboLiveRate;

        /// <summary>
        /// ライブ音声コンポボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboLiveAudio;

        /// <summary>
        /// 録画音声コンポボックスコントロール格納用変数を示します。
        /// </summary>
        protected AcForms.ComboBoxExt m_comboRecAudio;

        /// <summary>
        /// アイテムモデルのプロパティ値を取得、設定します。
        /// </summary>
        public Panel PanelItemModel
        {
            // Returns the stored panel reference itself, so changes made through it act on the
            // live control on the form.
            get { return this.m_PanelItemModel; }
            // Only swaps the reference held here; the previous panel is not removed, disposed or
            // detached from its form by this setter.
            set { this.m_PanelItemModel = value; }
        }

        /// <summary>
        /// アイテム圧縮方式のプロパティ値を取得、設定します。
        /// </summary>
        public Panel PanelItemComp
        {
            // Same plain reference holder as PanelItemModel, for the compression-method panel;
            // there is no validation, so null is accepted.
            get { return this.m_PanelItemComp; }
            set { this.m_PanelItemComp = value; }
        }

        /// <summary>
        /// 入力チャネルのプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.LabelExt LabelCh
        {
            // Getter and setter act directly on m_labelCh; subclasses can also reach the protected
            // field directly, bypassing this property.
            get { return this.m_labelCh; }
            set { this.m_labelCh = value; }
        }

        /// <summary>
        /// カメラモデルのプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.LabelExt LabelModel
        {
            // Plain pass-through to m_labelModel with no check or change notification.
            get { return this.m_labelModel; }
            set { this.m_labelModel = value; }
        }

        /// <summary>
        /// カメラ圧縮方式のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.LabelExt LabelComp
        {
            // Plain pass-through to m_labelComp; the constructor fills it from lbComp.
            get { return this.m_labelComp; }
            set { this.m_labelComp = value; }
        }

        /// <summary>
        /// SD記録選択肢のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboSdRec
        {
            // Like the other combo properties, the setter performs no check and raises no
            // notification, so code that cached the old combo keeps pointing at it.
            get { return this.m_comboSdRec; }
            set { this.m_comboSdRec = value; }
        }

        /// <summary>
        /// イベント後録画時間のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboPostRecTime
        {
            // The post-event time and post-event rate are separate controls of the same type, so
            // mixing them up here still compiles.
            get { return this.m_comboPostRecTime; }
            set { this.m_comboPostRecTime = value; }
        }

        /// <summary>
        /// イベント後録画レート（SD記録）のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboPostRecRate
        {
            // Reference to the post-event rate combo, filled from cmPostRecRate by the full
            // constructor.
            get { return this.m_comboPostRecRate; }
            set { this.m_comboPostRecRate = value; }
        }

        /// <summary>
        /// イベント前録画時間のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboPreRecTime
        {
            // The pre-event time mirrors the post-event time property, with its own field.
            get { return this.m_comboPreRecTime; }
            set { this.m_comboPreRecTime = value; }
        }

        /// <summary>
        /// イベント前録画レート（SD記録）のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboPreRecRate
        {
            // Reference to the pre-event rate combo, filled from cmPreRecRate by the full
            // constructor.
            get { return this.m_comboPreRecRate; }
            set { this.m_comboPreRecRate = value; }
        }

        /// <summary>
        /// 予約録画レートのプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboSchRec
        {
            // Reference to the scheduled-recording rate combo, filled from cmSchRec.
            get { return this.m_comboSchRec; }
            set { this.m_comboSchRec = value; }
        }

        /// <summary>
        /// 手動録画レートのプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboManRec
        {
            // Reference to the manual-recording rate combo, filled from cmManRec.
            get { return this.m_comboManRec; }
            set { this.m_comboManRec = value; }
        }

        /// <summary>
        /// ライブ表示レートのプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboLiveRate
        {
            // Reference to the live display rate combo, filled from cmLiveRate.
            get { return this.m_comboLiveRate; }
            set { this.m_comboLiveRate = value; }
        }

        /// <summary>
        /// ライブ音声のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboLiveAudio
        {
            // Reference to the live audio combo, filled from cmLiveAudio.
            get { return this.m_comboLiveAudio; }
            set { this.m_comboLiveAudio = value; }
        }

        /// <summary>
        /// 録画音声のプロパティ値を取得、設定します。
        /// </summary>
        public AcForms.ComboBoxExt ComboRecAudio
        {
            // Reference to the recorded audio combo, filled from cmRecAudio; it is the last
            // parameter of the full constructor.
            get { return this.m_comboRecAudio; }
            set { this.m_comboRecAudio = value; }
        }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        public FormItemInfoSch2() { }

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="pnItem">アイテムパネル</param>
        /// <param name="pnItemComp">アイテム圧縮方式パネル</param>
        /// <param name="lbCh">入力チャネルのラベル</param>
        /// <param name="lbModel">カメラ機種のラベル</param>
        /// <param name="lbComp">カメラ圧縮方式のラベル</param>
        /// <param name="cmSdRec">SD記録選択肢のコンボボックス</param>
        /// <param name="cmPostRecTime">イベント後録画時間のコンボボックス</param>
        /// <param name="cmPostRecRate">イベント後録画レート（SD記録）のコンボボックス</param>
        /// <param name="cmPreRecTime">イベント前録画時間のコンボボックス</param>
        /// <param name="cmPreRecRate">イベント前録画レート（SD記録）のコンボボックス</param>
        /// <param name="cmSchRec">予約録画レートのコンボボックス</param>
        /// <param name="cmManRec">手動録画レートのコンボボックス</param>
        /// <param name="cmLiveRate">ライブ表示レートのコンボボックス</param>
        /// <param name="cmLiveAudio">ライブ音声のコンボボックス</param>
        /// <param name="cmRecAudio">録画音声のコンボボックス</param>
        public FormItemInfoSch2(Panel pnItem, Panel pnItemComp, AcForms.LabelExt lbCh,
                AcForms.LabelExt lbModel, AcForms.LabelExt lbComp, AcForms.ComboBoxExt cmSdRec,
                AcForms.ComboBoxExt cmPostRecTime, AcForms.ComboBoxExt cmPostRecRate,
                AcForms.ComboBoxExt cmPreRecTime, AcForms.ComboBoxExt cmPreRecRate,
                AcForms.ComboBoxExt cmSchRec, AcForms.ComboBoxExt cmManRec,
                AcForms.ComboBoxExt cmLiveRate, AcForms.ComboBoxExt cmLiveAudio,
                AcForms.ComboBoxExt cmRecAudio)
        {
            // Assignment is strictly positional. Note that pnItem lands in m_PanelItemModel, and
            // pnItemComp lands in m_PanelItemComp.
            this.m_PanelItemModel = pnItem;
            this.m_PanelItemComp = pnItemComp;
            this.m_labelCh = lbCh;
            this.m_labelModel = lbModel;
            this.m_labelComp = lbComp;
            // The ten combo parameters share one type, so passing them in the wrong order compiles
            // but binds fields to the wrong controls. Their order is SD record, post-event time
            // and rate, pre-event time and rate, scheduled, manual, live rate, live audio,
            // recorded audio, with the post-event arguments coming before the pre-event ones.
            this.m_comboSdRec = cmSdRec;
            this.m_comboPostRecTime = cmPostRecTime;
            this.m_comboPostRecRate = cmPostRecRate;
            this.m_comboPreRecTime = cmPreRecTime;
            this.m_comboPreRecRate = cmPreRecRate;
            this.m_comboSchRec = cmSchRec;
            this.m_comboManRec = cmManRec;
            this.m_comboLiveRate = cmLiveRate;
            this.m_comboLiveAudio = cmLiveAudio;
            // No argument is checked, so a null passed here is stored as is and only shows up when
            // the matching property is used.
            this.m_comboRecAudio = cmRecAudio;
        }
    }
}

/*
 * Adds camera models 169 through 207 to the recording-property tables of the base class, offering
 * each model with compression types 1, 6 and 7. Each table-building override calls the base
 * builder first and then appends entries for the new models. GetComboIdV56 turns a model and a
 * compression index into a combo ID. The conversion tables for IF number, maker, model and
 * compression, and the option list, are all keyed by that same ID. Many table keys pack the model
 * into the upper 16 bits and OR a compression type or sub-index into the low bits.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Lorvolin.Bus.AdminConsole.AcDocument {
  public class RecordingPropertiesV56 : RecordingPropertiesV55 {
    /// <summary>追加カメラモデル(先頭)</summary>
    private const int V56_MODEL_FIRST = 169;
    /// <summary>追加カメラモデル(末尾)</summary>
    private const int V56_MODEL_LAST = 207;
    /// <summary>追加コンボID(先頭)</summary>
    private const int V56_COMBO_FIRST = 509;
    /// <summary>欠番のコンボID</summary>
    private const int V56_COMBO_SKIPPED = 561;
    /// <summary>モデル毎の圧縮方式</summary>
    private static readonly int[] V56_COMP_TYPES = { 1, 6, 7 };
    /// <summary>圧縮方式毎の物理IF番号</summary>
    private static readonly int[] V56_CAM_IF_NOS = { 17, 35, 36 };

    protected byte ModeFlag;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public RecordingPropertiesV56() {
      ModeFlag = 0;
    }

    // ++ HDD関連 ++
    /// <summary>
    /// ディスク初期化モード
    /// </summary>
    public enum MntDiskFormatMode {
      /// <summary>手動</summary>
      Manual,
      /// <summary>自動</summary>
      Auto
    }
    // -- HDD関連 --

    /// <summary>
    /// カメラモデルと圧縮方式の順番からコンボIDを求める
    /// </summary>
    /// <param name="model">カメラモデル</param>
    /// <param name="compIndex">圧縮方式の順番</param>
    /// <returns>コンボID</returns>
    private static int GetComboIdV56(int model, int compIndex) {
      // The new models take consecutive blocks of three IDs from 509. For example, model 169 with
      // index 0 gives 509, and model 170 with index 2 gives 509 + 1*3 + 2 = 514.
      int id = V56_COMBO_FIRST + (model - V56_MODEL_FIRST) * V56_COMP_TYPES.Length + compIndex;
      // Skips ID 561 by shifting it and every later ID up by one. Model 186 with index 1 computes
      // 561 and returns 562, and model 207 with index 2 computes 625 and returns 626. The 117 IDs
      // therefore cover 509–560 and 562–626.
      if (V56_COMBO_SKIPPED <= id) { ++id; }
      return id;
    }

    #region オプションテーブル生成

    /// <summary>
    /// 入力オプションテーブル (入力, 値テーブル) 生成
    /// </summary>
    protected override void CreateGetOptionTable() {
      base.CreateGetOptionTable();

      int[] OPT_ZERO = { 0 };

      // カメラオプショングループ ++ ver.5.6x
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        // Models 181 and 201–203 get an audio option list holding only 0. Every other new model
        // gets the on/off options.
        if (181 == model || (201 <= model && model <= 203)) {
          m_tblCamAudio.Add(model, OPT_ZERO);
        } else {
          m_tblCamAudio.Add(model, m_optOnOff);
        }
      }

      // ++ モード3
      int[] ALLOPT = { 0 };
      int[] FIXED_MODELS = { 169, 173, 181, 184, 188, 200, 201, 202, 203, 204, 205 };
      // Works out to 0x130001, the key for model 19 with compression 1. The base builder must
      // already have added it, or the lookup below fails.
      int BASE_RATE_KEY = (19 << 16) | 1;
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        // For example, model 170 gives 0xAA0000, and OR-ing compression 6 gives 0xAA0006.
        int key = model << 16;
        // Array.IndexOf returns -1 when the model is not in FIXED_MODELS, so this branch runs only
        // for the listed models. Those models get a rate option of 0 for all three compressions.
        if (0 <= Array.IndexOf(FIXED_MODELS, model)) {
          m_tblRateType3.Add(key | 1, ALLOPT);
          m_tblRateType3.Add(key | 6, ALLOPT);
          m_tblRateType3.Add(key | 7, ALLOPT);
        } else {
          // The other models reuse model 19's compression-1 rate options and get on/off for
          // compressions 6 and 7.
          m_tblRateType3.Add(key | 1, m_tblRateType3[BASE_RATE_KEY]);
          m_tblRateType3.Add(key | 6, m_optOnOff);
          m_tblRateType3.Add(key | 7, m_optOnOff);
        }
      }
      // -- モード3 --

      // ++ カメラオプショングループ
      int[] TCAM0x = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 22,
        3, 2, 18, 23, 19, 4, 5, 24, 6, 9,
        10, 11, 12, 13, 14, 15, 16, 25, 7, 20,
        8, 169, 170, 171, 172, 173, 174, 181, 182, 183,
        184, 185, 188, 189, 194, 197, 136, 159, 63, 160,
        62, 74, 137, 96, 69, 70, 99, 52, 53, 93,
        87, 164, 165, 111, 112, 126, 138, 102, 103, 166,
        167, 116, 127, 140, 106, 107, 143, 109, 60, 108,
        161, 48, 49, 77, 117, 118, 119, 120, 121, 122,
        123, 144, 132, 133, 134, 125, 85, 84, 168, 72,
        98, 83, 81, 82, 76, 75, 67, 141, 68, 73,
        142, 94, 78, 97, 206, 207, 26, 27, 28, 29,
        55 };
      int[] TCAM0x_EX = { 0, 90, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };
      int[] TCAM1x = { 0, 92, 56, 57, 58, 59, 1, 17, 21, 3,
        2, 18, 23, 19, 4, 5, 24, 6, 9, 10,
        11, 12, 13, 14, 15, 16, 25, 7, 20, 8,
        169, 170, 171, 172, 173, 174, 175, 176, 179, 180,
        182, 183, 184, 185, 188, 189, 190, 191, 192, 193,
        194, 197, 198, 199, 63, 62, 74, 137, 96, 69,
        70, 99, 51, 53, 54, 101, 64, 65, 93, 95,
        86, 87, 88, 89, 164, 165, 111, 112, 145, 146,
        126, 138, 147, 148, 149, 150, 102, 103, 113, 114,
        139, 104, 105, 166, 167, 115, 116, 151, 152, 127,
        140, 153, 154, 106, 107, 143, 109, 60, 61, 47,
        49, 50, 100, 79, 77, 117, 118, 128, 129, 119,
        130, 131, 120, 121, 122, 123, 144, 133, 162, 155,
        156, 124, 163, 157, 158, 134, 125, 85, 84, 168,
        110, 71, 72, 98, 83, 81, 82, 76, 75, 66,
        67, 68, 73, 142, 94, 80, 78, 97, 200, 201,
        202, 203, 204, 205, 206, 207, 26, 27, 28, 29,
        55 };
      int[] TCAM1x_EX = { 0, 90, 35, 36, 30, 37, 38, 31, 32, 33, 34, 39, 40, 41, 42, 43, 44, 45, 46, 91 };

      // Replaces the registered-camera table built by the base class rather than adding to it, so
      // these four arrays are the complete contents. The upper 16 bits of each key select group 0
      // or 1, and the low bit selects the second array of the group.
      m_tblRegCameras = new System.Collections.Hashtable();
      m_tblRegCameras.Add(0x00000, TCAM0x);
      m_tblRegCameras.Add(0x00001, TCAM0x_EX);
      // The group 0x10000 list holds models such as 175, 190 and 200–205, which the group 0 list
      // does not include.
      m_tblRegCameras.Add(0x10000, TCAM1x);
      m_tblRegCameras.Add(0x10001, TCAM1x_EX);

      // カメラ圧縮方式
      int[] OPTCOMP = { 1, 6, 7 };
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        // Every new model shares the same {1, 6, 7} array, matching V56_COMP_TYPES.
        m_tblRegCamComp.Add(model, OPTCOMP);
      }
    }

    #endregion

    #region 変換テーブル生成

    /// <summary>
    /// 変換テーブル カメラモデル, 圧縮方式 → 選択コンボボックス(ID) 生成
    /// </summary>
    protected override void CreateConvCamModelComp() {
      base.CreateConvCamModelComp();

      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_COMP_TYPES.Length; ++i) {
          // Key is model << 16 | compression type. For example, model 169 with compression 6 is
          // 0xA90006 and maps to combo ID 510.
          m_tblCamModelComp.Add((model << 16) | V56_COMP_TYPES[i], GetComboIdV56(model, i));
        }
      }
    }

    /// <summary>
    /// 変換テーブル カメラIF(物理IF番号) 生成
    /// </summary>
    protected override void CreateConvCamIfNo() {
      base.CreateConvCamIfNo();

      /* カメラIF(物理IF番号) */
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_CAM_IF_NOS.Length; ++i) {
          // Uses i both as the compression index for the ID and as the index into V56_CAM_IF_NOS.
          // So compression 1 maps to IF 17, 6 to 35 and 7 to 36 for every model.
          m_tblCamIfNo.Add(GetComboIdV56(model, i), V56_CAM_IF_NOS[i]);
        }
      }
    }

    /// <summary>
    /// 変換テーブル カメラメーカー 生成
    /// </summary>
    protected override void CreateConvCamMaker() {
      base.CreateConvCamMaker();

      /* カメラメーカー */
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_COMP_TYPES.Length; ++i) {
          // Every new combo ID maps to maker 0.
          m_tblCamMaker.Add(GetComboIdV56(model, i), 0);
        }
      }
    }

    /// <summary>
    /// 変換テーブル カメラモデル 生成
    /// </summary>
    protected override void CreateConvCamModel() {
      base.CreateConvCamModel();

      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_COMP_TYPES.Length; ++i) {
          // Inverts the ID packing, so each of a model's three IDs leads back to that model.
          m_tblCamModel.Add(GetComboIdV56(model, i), model);
        }
      }
    }

    /// <summary>
    /// 変換テーブル カメラ圧縮形式 生成
    /// </summary>
    protected override void CreateConvCamCompress() {
      base.CreateConvCamCompress();

      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_COMP_TYPES.Length; ++i) {
          // Together with CreateConvCamModel, this lets a combo ID be split back into its model
          // and compression type.
          m_tblCamCompress.Add(GetComboIdV56(model, i), V56_COMP_TYPES[i]);
        }
      }
    }

    /// <summary>
    /// 取得可能カメラIFテーブル
    /// </summary>
    protected override void CreateSettableCamNetPort() {
      base.CreateSettableCamNetPort();
    }

    /// <summary>
    /// カメラIF番号取得関数
    /// </summary>
    /// <param name="propOptions">オプション一覧(入出力)</param>
    /// <returns><c>0</c> on success, <c>not(0)</c> error</returns>
    protected override int GetOptCamIfNo(ref int[] propOptions) {
      // A nonzero error from the base class is returned as is, with nothing appended.
      int err = base.GetOptCamIfNo(ref propOptions);
      if (0 != err) { return err; }
      List<int> optList = new List<int>();
      int optCount = propOptions.Length;
      for (int i = 0; i < optCount; ++i) {
        optList.Add(propOptions[i]);
      }
      // Appends 39 models times 3 IF numbers, 117 entries in all. They come in the same
      // model-then-index order as the combo IDs appended by GetOptCamNetModelCompress.
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        optList.AddRange(V56_CAM_IF_NOS);
      }
      propOptions = optList.ToArray();
      return 0;
    }

    /// <summary>
    /// カメラモデル・圧縮方式取得関数
    /// </summary>
    /// <param name="propOptions">オプション一覧(入出力)</param>
    /// <returns><c>0</c> on success, <c>not(0)</c> error</returns>
    protected override int GetOptCamNetModelCompress(ref int[] propOptions) {
      int err = base.GetOptCamNetModelCompress(ref propOptions);
      if (0 != err) { return err; }
      List<int> optList = new List<int>();
      int optCount = propOptions.Length;
      for (int i = 0; i < optCount; ++i) {
        optList.Add(propOptions[i]);
      }
      // Appends the 117 combo IDs for the new models. GetComboIdV56 has already shifted them past
      // 561, so 561 is never listed.
      for (int model = V56_MODEL_FIRST; model <= V56_MODEL_LAST; ++model) {
        for (int i = 0; i < V56_COMP_TYPES.Length; ++i) {
          optList.Add(GetComboIdV56(model, i));
        }
      }
      propOptions = optList.ToArray();
      return 0;
    }
    #endregion
  }
}

using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP
{
    /// <summary>
    /// 顔検出メニューの種別（FaceTrackEventArgs.ParticularPersonMenuSelect の値）
    /// </summary>
    public enum FmSearch
    {
        /// <summary>通常の顔検出（人物検索メニューの選択なし）</summary>
        Normal = (int)FaceTrackEventArgs.ParticularPersonMenuSelectType.NoSelect,
    }

    /// <summary>
    /// 顔サムネイル一覧（ThumbnailListWindow）の検索モード（OperationContentData._searchMode の値）
    /// </summary>
    public enum FaceMatchingSearchMode
    {
        /// <summary>検出結果の顔画像表示中（通常の経路）</summary>
        RESULT_CAUTION_IMAGE_VIEW = 1,
    }
}

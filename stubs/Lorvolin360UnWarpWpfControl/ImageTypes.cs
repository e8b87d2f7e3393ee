// Stand-in for the outside 360-degree unwarp WPF control (Lorvolin360UnWarpWpfControl).
// Only what the suite names is here: the image type enum that IVideoActiveX.DewarpImageType
// returns (as IMAGE_TYPES?). No caller reads a member of it, so it has none.
namespace Lorvolin360UnWarpWpfControl
{
    /// <summary>Dewarped image type of the unwarp control.</summary>
    public enum IMAGE_TYPES
    {
    }
}

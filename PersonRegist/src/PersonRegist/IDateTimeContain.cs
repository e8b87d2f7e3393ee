namespace PersonRegist
{
    /// <summary>
    /// Screens that show dates in the user's language and date/time layout (ucDateTimeContain,
    /// ucDateTimeContainWindow).
    /// </summary>
    public interface IDateTimeContain
    {
        void SetCulture(int langType);
        void SetDayFormat(int dayType, int timeType);
    }
}

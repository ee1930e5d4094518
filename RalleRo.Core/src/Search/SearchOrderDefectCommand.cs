namespace RalleRo.Core.Search
{
    /// <summary>
    /// Has no fields. Searching with it applies no filter beyond active status.
    /// </summary>
    public class SearchOrderDefectCommand
    {
    }
}

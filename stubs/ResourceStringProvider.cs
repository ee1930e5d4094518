// Stand-in for the hidden-string provider: returns the id's own decimal text and decodes nothing.
using System.Globalization;

internal static class ResourceStringProvider
{
    public static string xr(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }

    public static string GetString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}

// Stand-in for the hidden string table (StringTable.Lookup): returns the id's own decimal text, decodes nothing.
internal static class StringTable
{
    public static string Lookup(int id)
    {
        return id.ToString();
    }
}

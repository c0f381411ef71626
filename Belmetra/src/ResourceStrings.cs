/// <summary>
/// Stands in for the project's hidden string table, which is not in the tree. Every id gives a token
/// made from the id alone ("s" and the id's unsigned value), nothing is decoded. The two names
/// return the same token, so a name read through one and written through another still meets.
/// </summary>
public static class ResourceStrings
{
    public static string Get(int id)
    {
        return "s" + unchecked((uint)id);
    }

    public static string GetString(int id) { return Get(id); }
}

/// <summary>
/// Texts of the store tree.
/// </summary>
internal static class Resources
{
    /// <summary>
    /// Text of the tree's root item.
    /// </summary>
    internal const string TEXT_LISTVIEW_ROOT_ITEM_TEXT = "Root";
}

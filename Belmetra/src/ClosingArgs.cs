/// <summary>
/// Passed to a page's StoreEventHandler when the user leaves it with Next; Cancel keeps the page.
/// </summary>
public class ClosingArgs : System.ComponentModel.CancelEventArgs
{
}

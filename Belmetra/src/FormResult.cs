/// <summary>
/// What a wizard page (BaseForm) tells its HostForm about navigation when it is shown. Only
/// NextWithoutBack changes the buttons: the page cannot be left backwards.
/// </summary>
public enum FormResult
{
    Next,
    NextWithoutBack,
    Continue,
    Retry,
    Cancel
}

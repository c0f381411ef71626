/// <summary>
/// Holds the index state that IndexerJob.GetIndexStatusText reports (the type keeps its
/// obfuscated name because callers use it).
/// </summary>
public static class k
{
    public enum IndexStatusCode { Idle, EmptyIndex, CompletedAllIndexed, CompletedPartial, Running }
}

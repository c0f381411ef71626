using System;

/// <summary>
/// A state change of the indexer, raised by IndexerJob.RaiseStateChanged: what happened and, for
/// some kinds, a text (status line, run summary) or whether the run is a realtime run.
/// </summary>
public class StatusChangedEventArgs : EventArgs
{
    public enum StatusKind
    {
        IndexerStatusPending,
        IndexerIndexLocation,
        IndexerIndexLocationAndStatus,
        IndexerSleepByUserActionPending,
        IndexerSleepByUserActionFinished,
        IndexerStopPending,
        IndexerStopped,
        IndexerFinished
    }

    public StatusKind Kind;
    public string Text = string.Empty;
    public bool Realtime;

    public StatusChangedEventArgs(StatusKind kind)
    {
        Kind = kind;
    }

    public StatusChangedEventArgs(StatusKind kind, string text) : this(kind)
    {
        Text = text;
    }

    public StatusChangedEventArgs(StatusKind kind, bool realtime) : this(kind)
    {
        Realtime = realtime;
    }
}

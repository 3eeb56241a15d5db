using System;

public interface ICompletionSource
{
    bool IsCompleted { get; }
    event EventHandler Completed;
}

/*
 * Completion signal: poll IsCompleted, or add and remove EventHandler callbacks.
 */
using System;

public interface ICompletionSource
{
    bool IsCompleted();
    void AddCompletedHandler(EventHandler handler);
    void RemoveCompletedHandler(EventHandler handler);
}

/*
 * Callback that gets CancelEventArgs, so a handler can set Cancel to stop the pending operation.
 */
using System.ComponentModel;

public delegate void ClosingHandler(CancelEventArgs e);

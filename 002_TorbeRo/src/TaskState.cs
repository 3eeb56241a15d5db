/// <summary>
/// Three lifecycle states; Pending is zero, so new enum fields start as Pending.
/// </summary>
public enum TaskState
{
    Pending = 0,
    Running = 1,
    Completed = 2
}

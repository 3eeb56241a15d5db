/// <summary>
/// Item view that takes an IItemEvents handler, an enable state, a value, and a read-only check
/// flag.
/// </summary>
public interface IItemView
{
    void SetHandler(IItemEvents handler);
    void SetEnabled(bool enabled);
    bool IsChecked { get; }
    void SetValue(object value);
}

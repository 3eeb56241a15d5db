/// <summary>
/// Callbacks for when an item's check state changes and when it is removed.
/// </summary>
public interface IItemEvents
{
    void OnItemChecked(object item, bool isChecked);
    void OnItemRemoved(object item);
}

/// <summary>
/// Item view that also exposes its CustomOriginInfo model as a read-only property.
/// </summary>
internal interface IViewModelHost : IItemView
{
    CustomOriginInfo Model { get; }
}

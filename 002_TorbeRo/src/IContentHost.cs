/*
 * Content host with editable Title and Path and a ContentChanged event; it inherits the item
 * callbacks from IItemEvents.
 */
using System;

public interface IContentHost : IItemEvents
{
    CustomOriginInfo Content { get; }
    string Title { get; set; }
    string Path { get; set; }
    event EventHandler<DistributionEventArgs> ContentChanged;
}

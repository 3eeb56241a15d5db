/*
 * Presents CloudFront download and streaming distributions as one bindable list of ICloudFrontView
 * rows for data-bound controls. The constructor wraps each Distribution2, and AddViews appends
 * streaming entries. Removal goes through CollectionBase, whose OnRemoveComplete hook raises
 * ListChanged with ItemDeleted so bound controls drop the row. Editing, adding and sorting report
 * false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using TorbeRo.Explorer.Console.CloudFront;

class CloudFrontViewList : CollectionBase, IBindingList
{
    #region IBindingList Members

    /// <summary>
    /// Each Distribution2 becomes a download-type view, added in list order; an empty list gives an
    /// empty collection.
    /// </summary>
    public CloudFrontViewList(List<Distribution2> list)
    {
        foreach (Distribution2 dist in list)
        {
            List.Add(new CloudFrontViewImpl(dist));
        }
    }

    public void AddIndex(PropertyDescriptor property)
    {
        throw new NotImplementedException();
    }

    public object AddNew()
    {
        throw new NotImplementedException();
    }

    public bool AllowEdit
    {
        get
        {
            return false;
        }
    }

    public bool AllowNew
    {
        get
        {
            return false;
        }
    }


    public bool AllowRemove
    {
        get
        {
            // Removal is the only change allowed, and it is the one change that raises
            // ListChanged.
            return true;
        }
    }

    public void ApplySort(PropertyDescriptor property, ListSortDirection direction)
    {
        throw new NotImplementedException();
    }

    public int Find(PropertyDescriptor property, object key)
    {
        throw new NotImplementedException();
    }

    public bool IsSorted
    {
        get
        {
            return false;
        }
    }

    public event ListChangedEventHandler ListChanged;

    public void RemoveIndex(PropertyDescriptor property)
    {
        throw new NotImplementedException();
    }

    public void RemoveSort()
    {
        throw new NotImplementedException();
    }

    public ListSortDirection SortDirection
    {
        get { throw new NotImplementedException(); }
    }

    public PropertyDescriptor SortProperty
    {
        get { throw new NotImplementedException(); }
    }

    public bool SupportsChangeNotification
    {
        // True because OnRemoveComplete raises ListChanged; items added by the constructor or
        // AddViews raise no event, since no insert hook is overridden.
        get { return true; }
    }

    public bool SupportsSearching
    {
        get { throw new NotImplementedException(); }
    }

    public bool SupportsSorting
    {
        get { return false; }
    }

    #endregion

    #region IList Members

    /// <summary>
    /// Goes through CollectionBase.List rather than the inner list so OnRemoveComplete runs and
    /// bound controls are told of the deletion.
    /// </summary>
    public void RemoveView(ICloudFrontView view)
    {
        List.Remove(view);
    }

    public ICloudFrontView this[int index]
    {
        get
        {
            return (ICloudFrontView)List[index];
        }
        set
        {
            // Going through List keeps CollectionBase's set hooks in the path.
            List[index] = value;
        }
    }

    #endregion

    /// <summary>
    /// Only the dictionary values are used, one streaming view per entry, in the dictionary's
    /// enumeration order; the keys are ignored.
    /// </summary>
    public void AddViews(Dictionary<string, StreamingSummary> dict)
    {
        foreach (KeyValuePair<string, StreamingSummary> pair in dict)
        {
            CloudFrontViewImpl view = new CloudFrontViewImpl(pair.Value);
            List.Add(view);
        }
    }

    protected virtual void OnListChanged(ListChangedEventArgs e)
    {
        // Does nothing when no handler is attached.
        if (ListChanged != null)
            ListChanged(this, e);
    }

    /// <summary>
    /// Called by CollectionBase after the item is gone; index is the position the item held before
    /// removal.
    /// </summary>
    protected override void OnRemoveComplete(int index, Object value)
    {
        OnListChanged(new ListChangedEventArgs(ListChangedType.ItemDeleted, index));
    }
}

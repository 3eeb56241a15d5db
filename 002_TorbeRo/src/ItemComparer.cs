/*
 * Orders list-view rows that mix ListItemNode and LogItemNode entries. Go-back entries and
 * comparisons across groups return early, so SortDirection does not reorder them. Only two log
 * items in the same group are ordered by the selected sort column, and that result is then
 * inverted for descending order.
 */
using System;
using System.Windows.Forms;
using Localization;

public class ItemComparer : dx
{
    /// <summary>
    /// The comparer starts ascending on the column named by StringTable.pp(), the same name that
    /// selects the cloud filename comparison of sources below.
    /// </summary>
    public ItemComparer() : base(StringTable.pp(), SortOrder.Ascending)
    {

    }

    public override int Compare(object x, object y)
    {
        int compareResult = 0;

        // In a mixed pair, the list node comes first if it is the go-back entry for the log item's
        // base item. Otherwise the pair is ordered by the Compare overload for the underlying
        // items, and the result is returned as is.
        if (x is ListItemNode && y is LogItemNode)
        {
            ListItemNode foldInfo1 = (ListItemNode)x;
            LogItemNode castItem = (LogItemNode)y;

            if (foldInfo1.IsGoBackItem(castItem.BaseItem))
            {
                return -1;
            }

            return Compare(foldInfo1, castItem.BaseItem);
        }

        if (x is LogItemNode && y is ListItemNode)
        {
            LogItemNode castItem = (LogItemNode)x;
            ListItemNode foldInfo2 = (ListItemNode)y;

            if (foldInfo2.IsGoBackItem(castItem.BaseItem))
            {
                return 1;
            }

            return Compare(castItem.BaseItem, foldInfo2);
        }

        // For two list nodes, go-back entries come before all others, and two go-back entries
        // compare equal. Everything else is ordered by a culture-sensitive, case-sensitive
        // comparison of FullName.
        if (x is ListItemNode && y is ListItemNode)
        {
            ListItemNode foldInfo1 = (ListItemNode)x;
            ListItemNode foldInfo2 = (ListItemNode)y;

            if (foldInfo1.IsGoBackItem() && foldInfo2.IsGoBackItem())
            {
                return 0;
            }

            if (foldInfo1.IsGoBackItem())
            {
                return -1;
            }

            if (foldInfo2.IsGoBackItem())
            {
                return 1;
            }

            compareResult = string.Compare(foldInfo1.FullName, foldInfo2.FullName);
        }
        else
        {
            if ((x is LogItemNode) && (y is LogItemNode))
            {
                LogItemNode viewItem1 = (LogItemNode)x;
                LogItemNode viewItem2 = (LogItemNode)y;

                // Log items from different groups are ordered by their base items and returned
                // directly, so groups keep their order when the direction flips.
                if (!viewItem1.BaseItem.IsSameGroup(viewItem2.BaseItem))
                {
                    return Compare(viewItem1.BaseItem, viewItem2.BaseItem);
                }

                string sortColumnText = ColumnToSort;

                if (sortColumnText == StringTable.pp())
                {
                    compareResult = CompareCloudFilenames((CloudItem)viewItem1.Source.Item, (CloudItem)viewItem2.Source.Item);
                }
                else if (sortColumnText == StringTable.pQ())
                {
                    compareResult = CompareCloudFilenames((CloudItem)viewItem1.Destination.Item, (CloudItem)viewItem2.Destination.Item);
                }
                else if (sortColumnText == StringTable.pq())
                {
                    compareResult = CompareFileNames(viewItem1.Source.Item, viewItem2.Source.Item);
                }
                else if (sortColumnText == StringTable.pR())
                {
                    compareResult = CompareFileNames(viewItem1.Destination.Item, viewItem2.Destination.Item);
                }
                else if (sortColumnText == StringTable.pr() || sortColumnText == StringTable.pS())
                {
                    compareResult = CompareModifyDate(viewItem1.Source, viewItem2.Source);
                }
                else if (sortColumnText == StringTable.ps() || sortColumnText == StringTable.pT())
                {
                    compareResult = CompareModifyDate(viewItem1.Destination, viewItem2.Destination);
                }
                else if (sortColumnText == StringTable.pt() || sortColumnText == string.Empty)
                {
                    compareResult = CompareValues((int)viewItem1.Level, (int)viewItem2.Level);
                }
                else
                {
                    // Any unrecognised column falls back to comparing the ToString text of the
                    // whole nodes.
                    compareResult = string.Compare(x.ToString(), y.ToString());
                }
            }
        }

        // Pairs of other node types reach this point with compareResult still 0. A direction of
        // None makes every pair that reaches here compare equal.
        if (SortDirection == SortOrder.Ascending)
        {
            return compareResult;
        }
        else if (SortDirection == SortOrder.Descending)
        {
            return (-compareResult);
        }
        return 0;
    }

    /// <summary>
    /// Items without a modify date sort before items with one. For example, missing against present
    /// gives -1, and two missing dates give 0.
    /// </summary>
    private static int CompareModifyDate(DateItem cloudItemToCompare1, DateItem cloudItemToCompare2)
    {
        if (!cloudItemToCompare1.HasModifyDate && !cloudItemToCompare2.HasModifyDate)
        {
            return 0;
        }

        if (!cloudItemToCompare1.HasModifyDate)
        {
            return -1;
        }

        if (!cloudItemToCompare2.HasModifyDate)
        {
            return 1;
        }

        return DateTime.Compare(cloudItemToCompare1.ModifyDate, cloudItemToCompare2.ModifyDate);
    }
}

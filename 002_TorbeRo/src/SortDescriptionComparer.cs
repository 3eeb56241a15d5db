/*
 * Orders two objects by a list of sort descriptions in priority order, reading each key through
 * that description's PropertyDescriptor. The first description whose values differ decides the
 * result, and a direction other than Ascending flips its sign. Null and DBNull count as equal to
 * each other and sort before any other value when ascending.
 */
using System;
using System.Collections;
using System.ComponentModel;

internal class SortDescriptionComparer : IComparer
{
    private ListSortDescriptionCollection sortDescriptions;

    public SortDescriptionComparer(ListSortDescriptionCollection descriptions)
    {
        sortDescriptions = descriptions;
    }

    public int Compare(object x, object y)
    {
        for (int index = 0; index < sortDescriptions.Count; index++)
        {
            PropertyDescriptor property = sortDescriptions[index].PropertyDescriptor;
            object first = property.GetValue(x);
            object second = property.GetValue(y);
            bool firstEmpty = (first == DBNull.Value || first == null);
            bool secondEmpty = (second == DBNull.Value || second == null);
            int result;
            if (firstEmpty)
            {
                if (secondEmpty)
                    result = 0;
                else
                    result = -1;
            }
            else if (secondEmpty)
                result = 1;
            else
            {
                // Non-empty values are compared through IComparable. For example, 3 against 7
                // gives a negative result, which a descending description negates so that 7 comes
                // first.
                IComparable firstComparable = first as IComparable;
                IComparable secondComparable = second as IComparable;
                result = firstComparable.CompareTo(secondComparable);
            }
            if (result != 0)
            {
                if (sortDescriptions[index].SortDirection != ListSortDirection.Ascending)
                    return -result;
                return result;
            }
        }
        // Every description tied, or the collection is empty, so the two objects count as equal.
        return 0;
    }
}

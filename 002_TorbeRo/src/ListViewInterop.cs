/*
 * Sends Win32 messages to a ListView and reads window style bits to set a column's sort arrow,
 * test whether an item is visible, and detect scroll bars. SetColumnSortOrder gets the header
 * handle, reads the column's entry into NativeListViewItem, changes only the sort bits and writes
 * it back, so the read must come first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal class ListViewInterop
{
	public struct NativeListViewItem
	{
		public int Mask;

		public int Item;

		[MarshalAs(UnmanagedType.LPTStr)]
		public string Text;

		public IntPtr Param;

		public int Image;

		public int State;

		public int StateMask;

		public int Indent;

		public int GroupId;
	}

    private const int HDI_FORMAT = 4;

    private const int HDF_LEFT = 0;

    private const int HDF_STRING = 16384;

    private const int HDF_SORTUP = 1024;

    private const int HDF_SORTDOWN = 512;

    private const int LVM_GETHEADER = 4127;

    private const int LVM_ISITEMVISIBLE = 4278;

    private const int HDM_GETITEM = 4619;

    private const int HDM_SETITEM = 4620;

    private const int WS_HSCROLL = 1048576;

    private const int WS_VSCROLL = 2097152;

    private const int GWL_STYLE = -16;

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
	private static extern IntPtr SendMessage(IntPtr p0, uint p1, IntPtr p2, IntPtr p3);

    [DllImport("user32.dll", EntryPoint = "SendMessage")]
    private static extern IntPtr SendMessage(IntPtr p0, int p1, IntPtr p2, ref NativeListViewItem p3);

    [DllImport("user32", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
	private static extern int GetWindowLong(IntPtr p0, int p1);

	/// <summary>
	/// Bits other than the two sort flags are kept. Example: State 512 with Ascending gives 512
	/// &amp; ~512 = 0, then 0 | 1024 = 1024.
	/// </summary>
	public static void SetColumnSortOrder(ListView listView, int columnIndex, SortOrder order) {
		IntPtr intPtr = IntPtr.Zero;
		// 4127 equals LVM_GETHEADER, so this returns the header control's handle, which receives
		// both HDM_ messages.
		intPtr = ListViewInterop.SendMessage(listView.Handle, 4127u, IntPtr.Zero, IntPtr.Zero);
		NativeListViewItem item = default(NativeListViewItem);
		IntPtr intPtr2 = new IntPtr(columnIndex);
		// 4 equals HDI_FORMAT.
		item.Mask = 4;
		ListViewInterop.SendMessage(intPtr, ListViewInterop.HDM_GETITEM, intPtr2, ref item);
		if (order == SortOrder.Ascending)
		{
			int num = item.State & -513;
			num |= HDF_SORTUP;
			item.State = num;
		}
		else
		{
			if (order == SortOrder.Descending)
			{
				int num2 = item.State & -1025;
				num2 |= HDF_SORTDOWN;
				item.State = num2;
			}
			else
			{
				if (order == SortOrder.None)
				{
					// -1537 is ~1536, which clears both 512 and 1024.
					int num3 = item.State & -1537;
					item.State = num3;
				}
			}
		}
		// Sent for every order, so an order outside the three cases writes State back as it was
		// read.
		ListViewInterop.SendMessage(intPtr, ListViewInterop.HDM_SETITEM, intPtr2, ref item);
	}

	public static bool HasVerticalScrollBar(Control control) {
		// Reading Handle would create the window, so a control without a handle counts as having
		// no scroll bar.
		if (!control.IsHandleCreated)
		{
			return false;
		}
		int val = ListViewInterop.GetWindowLong(control.Handle, GWL_STYLE);
		return (val & WS_VSCROLL) != 0;
	}

	public static bool HasHorizontalScrollBar(Control control) {
		if (!control.IsHandleCreated)
		{
			return false;
		}
		int val = ListViewInterop.GetWindowLong(control.Handle, GWL_STYLE);
		return (val & WS_HSCROLL) != 0;
	}

	public static bool IsItemVisible(ListView listView, int index) {
		IntPtr intPtr = new IntPtr(index);
		// 4278 equals LVM_ISITEMVISIBLE, and only a result of exactly 1 counts as visible.
		return ListViewInterop.SendMessage(listView.Handle, 4278u, intPtr, IntPtr.Zero).ToInt32() == 1;
	}
}

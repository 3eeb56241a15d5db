/*
 * Runs a fixed series of demonstrations, each exercising one C# language behaviour and reporting
 * its outcome in a message box with text from StringTable. RunAllDemos calls them one after
 * another on the calling thread. The first demo sleeps six seconds synchronously, so every later
 * one waits for it. The nested StringSource, SizeInfo and ConfigValues classes hold values that
 * the demos create locally and read back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Localization;

public partial class SampleRunner
{
	public void RunAllDemos()
	{
		// Check1 is async void and not awaited, but its awaited chain completes synchronously, so
		// its message box appears before CheckPropertyWithoutSetter runs.
		Check1();
		CheckPropertyWithoutSetter();
		CheckNullConditional();
		CheckAccessor();
		CheckDictionary();
		CheckPublicProperty_Getter();
		MultipleInheritance();
		ParseOutVariableDefault();
		NullableAsDynamic();
		NullableAsDynamicArgument();
		CheckOnMemoryExceptions();
		CheckMultipleCloudPath();
		CheckGetCloudPath();
	}

	private async void Check1()
	{
		string text = await FetchTextAsync();
		MessageBox.Show(string.Format(StringTable.CachedString195(), text));
	}

	public async Task<string> FetchTextAsync()
	{
		return await Check3();
	}

	/// <summary>
	/// Contains no await, so the 6000 ms Thread.Sleep runs on the caller's thread before the
	/// already-completed task is returned.
	/// </summary>
	private async Task<string> Check3()
	{
		Thread.Sleep(6000);
		return StringTable.CachedString196();
	}

	private void CheckGetCloudPath()
	{
		// FirstValue ignores the constructor text and returns CachedString192.
		StringSource localTester = new StringSource(StringTable.CachedString159());
		string file = localTester.FirstValue();
		MessageBox.Show(StringTable.CachedString160() + file);
		// Any exception from building the second source or from Unsupported is shown rather than
		// propagated; the success message reuses file from the first source.
		try
		{
			StringSource wrongTester = new StringSource(StringTable.CachedString161());
			wrongTester.Unsupported();
			MessageBox.Show(StringTable.CachedString160() + file);
		}
		catch (Exception ex)
		{
			MessageBox.Show(string.Format(StringTable.CachedString162(), ex));
		}
	}

	private void CheckMultipleCloudPath()
	{
		// The value 7 sits at index 4, so FindIndexRef returns a reference to input[4] and the
		// assignment writes 9 into the array; the message then shows 9.
		int[] input = new int[7] { 1, 15, -39, 0, 7, 14, -12 };
		FindIndexRef(7, input) = 9;
		MessageBox.Show(string.Format(StringTable.CachedString163(), input[4]));
	}

	private void CheckOnMemoryExceptions()
	{
		int num = 123456;
		int num2 = 11259375;
		int num3 = 11259375;
		MessageBox.Show(string.Format(StringTable.CachedString164(), num, num2, num3));
	}

	private void NullableAsDynamicArgument()
	{
		// The rectangles are boxed to object: 100x100 takes the equal-sides message and 100x150
		// the other one. Null throws ArgumentNullException in CheckNullableInt, which is caught
		// below.
		CheckNullableInt(new Rectangle(0, 0, 100, 100));
		CheckNullableInt(new Rectangle(0, 0, 100, 150));
		try
		{
			CheckNullableInt(null);
		}
		catch (Exception ex)
		{
			MessageBox.Show(string.Format(StringTable.CachedString165(), ex));
		}
	}

	private void CheckNullableInt(object i)
	{
		object obj = i;
		// A null reference fails the is test, so null lands in the else branch and throws; any
		// other non-Rectangle object gets the generic message.
		if (obj is Rectangle)
		{
			Rectangle rectangle = (Rectangle)obj;
			if (rectangle.Width == rectangle.Height)
			{
				MessageBox.Show(string.Format(StringTable.CachedString166(), rectangle.Width, rectangle.Height));
				return;
			}
			Rectangle rectangle2 = (Rectangle)obj;
			MessageBox.Show(string.Format(StringTable.CachedString167(), rectangle2.Width, rectangle2.Height));
		}
		else
		{
			if (obj == null)
			{
				throw new ArgumentNullException(StringTable.CachedString169());
			}
			MessageBox.Show(StringTable.CachedString168());
		}
	}

	private void NullableAsDynamic()
	{
		// Covers the three paths of CheckNullable: null, a non-int object (the string) and a boxed
		// int.
		CheckNullable(null);
		CheckNullable(StringTable.CachedString170());
		CheckNullable(100);
	}

	private void CheckNullable(object i)
	{
		if (i == null)
		{
			// string.Format renders the null argument as an empty string.
			MessageBox.Show(string.Format(StringTable.CachedString171(), i));
			return;
		}
		// A boxed int is unboxed and falls through to the final message; any other non-null object
		// returns after the CachedString172 message.
		if (i is int)
		{
			int num = (int)i;
		}
		else
		{
			MessageBox.Show(string.Format(StringTable.CachedString172(), i));
			return;
		}
		MessageBox.Show(string.Format(StringTable.CachedString173(), i));
	}

	private void ParseOutVariableDefault()
	{
		// The TryParse return value is ignored; on failure result is set to 0, so the message
		// shows either the parsed number or 0.
		int.TryParse(StringTable.CachedString174(), out var result);
		MessageBox.Show(string.Format(StringTable.CachedString175(), result));
	}

	private void MultipleInheritance()
	{
		ConfigValues configValues = new ConfigValues();
		// Shows the initial values in this order: limit 1001, the CachedString194 label and
		// threshold 100.
		string str = string.Format(StringTable.CachedString176(), configValues.GetLimit(), configValues.GetLabel(), configValues.GetThreshold());
		MessageBox.Show(StringTable.CachedString177() + str);
	}

	private void CheckPublicProperty_Getter()
	{
		SizeInfo sizeInfo = new SizeInfo();
		sizeInfo.SetWidth(1);
		sizeInfo.SetLabel(StringTable.CachedString178());
		SizeInfo sizeInfo2 = sizeInfo;
		string text = string.Format(StringTable.CachedString179(), sizeInfo2.GetWidth(), sizeInfo2.GetLabel());
		MessageBox.Show(StringTable.CachedString180() + text);
	}

	private void CheckDictionary()
	{
		Dictionary<int, string> dictionary = new Dictionary<int, string>();
		dictionary[0] = StringTable.CachedString181();
		dictionary[1] = StringTable.CachedString182();
		dictionary[2] = StringTable.CachedString183();
		dictionary[3] = StringTable.CachedString184();
		string text = StringTable.CachedString161();
		// The text starts with CachedString161, and each value is followed by the CachedString185
		// separator, the last one included; the order is that of Dictionary.Values enumeration.
		foreach (string value in dictionary.Values)
		{
			text = text + value + StringTable.CachedString185();
		}
		MessageBox.Show(string.Format(StringTable.CachedString186(), text));
	}

	private void CheckAccessor()
	{
		string text = StringTable.CachedString161();
		// A fresh array holding the same strings as dictionary keys 0 to 2 in CheckDictionary,
		// joined the same way.
		string[] dictionaryKeys = GetDefaultNames();
		foreach (string text2 in dictionaryKeys)
		{
			text = text + text2 + StringTable.CachedString185();
		}
		MessageBox.Show(string.Format(StringTable.CachedString187(), text));
	}

	public string[] GetDefaultNames()
	{
		return new string[]
		{
			StringTable.CachedString181(),
			StringTable.CachedString182(),
			StringTable.CachedString183()
		};
	}

	private void CheckNullConditional()
	{
		SizeInfo sizeInfo = new SizeInfo();
		sizeInfo.SetWidth(1);
		sizeInfo.SetLabel(StringTable.CachedString178());
		// sizeInfo was just created and is non-null, so both ?. calls run. The height was never
		// set, so it comes back as an int? holding 0, not null.
		string label = sizeInfo?.GetLabel();
		int? height = sizeInfo?.GetHeight();
		MessageBox.Show(string.Format(StringTable.CachedString188(), label, height));
	}

	private void CheckPropertyWithoutSetter()
	{
		SizeInfo sizeInfo = new SizeInfo();
		sizeInfo.SetWidth(1);
		sizeInfo.SetHeight(30);
		sizeInfo.SetLabel(StringTable.CachedString178());
		SizeInfo sizeInfo2 = sizeInfo;
		MessageBox.Show(string.Format(StringTable.CachedString189(), sizeInfo2.GetLabel(), StringTable.CachedString190()));
	}

	/// <summary>
	/// Scans from index 0 and returns a reference to the first matching element, so writes through
	/// it change the array. With no match, or an empty array, it throws IndexOutOfRangeException.
	/// </summary>
	internal static ref int FindIndexRef(int value, int[] array)
	{
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i] == value)
			{
				return ref array[i];
			}
		}
		throw new IndexOutOfRangeException(StringTable.CachedString191());
	}

	private partial class StringSource
	{
		/// <summary>
		/// Required; the constructor rejects null with ArgumentNullException.
		/// </summary>
		private readonly string _text;

		/// <summary>
		/// Starts at 0 and changes only through SetCount.
		/// </summary>
		private int _count;

		public string GetText()
		{
			return _text;
		}

		public int GetCount()
		{
			return _count;
		}

		public void SetCount(int count)
		{
			_count = count;
		}

		public StringSource(string text)
		{
			_text = text ?? throw new ArgumentNullException(nameof(text));
		}

		public string FirstValue()
		{
			// The array is built with one element, so this returns CachedString192 whatever text
			// the instance holds.
			string[] values = new string[] { StringTable.CachedString192() };
			if (values.Length == 0)
			{
				throw new InvalidOperationException(StringTable.CachedString193());
			}
			return values[0];
		}
	}

	/// <summary>
	/// Fields that are never set read as 0 or null.
	/// </summary>
	private class SizeInfo
	{
		private int _width;

		private int _height;

		private string _label;

		public int GetWidth()
		{
			return _width;
		}

		public void SetWidth(int width)
		{
			_width = width;
		}

		public int GetHeight()
		{
			return _height;
		}

		public void SetHeight(int height)
		{
			_height = height;
		}

		public string GetLabel()
		{
			return _label;
		}

		public void SetLabel(string label)
		{
			_label = label;
		}
	}

	/// <summary>
	/// Starts with limit 1001, threshold 100 and the CachedString194 label; the setters overwrite
	/// them without checks.
	/// </summary>
	private class ConfigValues
	{
		private int _limit = 1001;

		private int _threshold = 100;

		private string _label = StringTable.CachedString194();

		public int GetLimit()
		{
			return _limit;
		}

		public void SetLimit(int limit)
		{
			_limit = limit;
		}

		public int GetThreshold()
		{
			return _threshold;
		}

		public void SetThreshold(int threshold)
		{
			_threshold = threshold;
		}

		public string GetLabel()
		{
			return _label;
		}

		public void SetLabel(string label)
		{
			_label = label;
		}
	}
}

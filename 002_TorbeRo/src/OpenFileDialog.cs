using System;
using System.Windows.Forms;

/// <summary>
/// Mirrors the Win32 OPENFILENAME structure. Field order and types must match the native layout
/// exactly, because Sequential layout is passed as is. With CharSet.Auto, strings are marshalled as
/// Unicode on NT-based Windows.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,
     CharSet = System.Runtime.InteropServices.CharSet.Auto)]
public class OpenFileName
{
    /// <summary>
    /// Must be set to Marshal.SizeOf of this class before the call, or the dialog functions reject
    /// the structure.
    /// </summary>
    public int StructSize;
    public IntPtr OwnerWindow = IntPtr.Zero;            // ->  for initialising dialog's parent window
    public IntPtr InstanceHandle = IntPtr.Zero;         // ->  ignored (used only for customizing the template)
    public string Filter;                               // ->  format: "Filter Description\0*.xxx;*.yyy\0\0"
    public IntPtr CustomFilter = IntPtr.Zero;           // <-> if not null, used to save last filter user selected
    public int MaxCustomFilter;                         // ->  length of CustomFilter buffer
    public int FilterIndex;                             // <-> index of which filter is currently selected
    /// <summary>
    /// This is a raw pointer, so the caller allocates the buffer, sets MaxFile in characters, and
    /// reads and frees it after the call.
    /// </summary>
    public IntPtr FileBuffer = IntPtr.Zero;             // <-> full pathname of file user selects
    public int MaxFile;                                 // ->  length of FileBuffer
    public IntPtr FileTitleBuffer = IntPtr.Zero;        // <-  file name of file user selects (without path)
    public int MaxFileTitle;                            // ->  length of FileTitleBuffer
    public string InitialDirectory;                     // ->  initial directory path (null => current dir)
    public string Title;
    public int Flags;                                   // ->  miscellaneous flags
    public short FileOffset;                            // <-  zero-based offset from beginning of path to file name
    public short FileExtension;                         // <-  zero-based offset from beginning of path to file extension
    public string DefaultExtension;
    public IntPtr CustomData = IntPtr.Zero;             // ->  data passed to hook function
    public IntPtr HookProc = IntPtr.Zero;
    public string TemplateName;
    /// <summary>
    /// The trailing reserved fields and FlagsEx belong to the extended structure size. Removing
    /// them changes StructSize.
    /// </summary>
    public IntPtr Reserved = IntPtr.Zero;
    public int ReservedValue;
    public int FlagsEx;
}

public class NativeFileDialogs
{

    /// <summary>
    /// This is a class passed with In/Out, so the native side gets a pointer and the dialog's
    /// output fields are copied back. Returns false when the user cancels or the call fails.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Comdlg32.dll", EntryPoint = "GetOpenFileName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern bool GetOpenFileName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] OpenFileName ofn);
    [System.Runtime.InteropServices.DllImport("Comdlg32.dll", EntryPoint = "GetSaveFileName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static extern bool GetSaveFileName([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] OpenFileName ofn);
}

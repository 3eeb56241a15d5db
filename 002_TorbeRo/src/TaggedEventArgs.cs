/*
 * Event arguments carrying text that handlers may replace, plus an optional tag fixed at
 * construction.
 */
using System;

public class TaggedEventArgs : EventArgs
{
    private string text;
    private readonly object tag;

    public TaggedEventArgs(string text, object tag)
    {
        this.tag = tag;
        this.text = text;
    }

    /// <summary>
    /// The cast selects the two-argument constructor, so this overload leaves the tag null.
    /// </summary>
    public TaggedEventArgs(string text) : this(text, (object)null) { }

    public string GetText()
    {
        return text;
    }

    public void SetText(string value)
    {
        text = value;
    }

    public object GetTag()
    {
        return tag;
    }
}

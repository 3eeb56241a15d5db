/*
 * Carries one string with an event, set only when constructed.
 */
using System;

public class TextEventArgs : EventArgs
{
	public string Text { get; private set; }

	public TextEventArgs(string text) {
		Text = text;
		return;
	}
}

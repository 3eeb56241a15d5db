/*
 * Parts of a back/forward control: background, back button, forward button and dropdown arrow.
 * Only BackGround has an explicit value; the others follow as 1, 2 and 3.
 */
namespace TorbeRo.Explorer.Console.Controls.Buttons
{
    using System;
    using System.Reflection;

    [Obfuscation]
    public enum TravelButtonItem
    {
        BackGround = 0,
        BackButton,
        ForwardButton,
        DropDownArrow
    }

}

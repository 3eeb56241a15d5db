namespace TorbeRo.Explorer.Console.Controls.Buttons
{
    using System;
    using System.Reflection;
    using TorbeRo.Base.Arguments;
    using TorbeRo.Explorer.Infrastructure.Themes;
    using TorbeRo.Explorer.Infrastructure.Themes.TravelButton;

    [Obfuscation]
    public enum TravelButtonItem
    {
        BackGround = 0,
        BackButton,
        ForwardButton,
        DropDownArrow
    }

}

using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Shared.Controls.Activation;
using TorbeRo.Shared.Dialogs.Activation;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class SelectActivationExplorer : SelectActivation
    {
        protected override ActivationControlBase CreateActivationControl(ActivationType.ActivationTypeEnum type)
        {
            return type == ActivationType.ActivationTypeEnum.Free ? new RegisterFreeExplorer() : base.CreateActivationControl(type);
        }
    }
}

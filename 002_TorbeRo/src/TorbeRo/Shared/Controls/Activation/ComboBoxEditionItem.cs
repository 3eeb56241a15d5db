namespace TorbeRo.Shared.Controls.Activation
{
    public class ComboBoxEditionItem
    {
        public ComboBoxEditionItem(Edition edition)
        {
            ProductEdition = edition;
        }

        public Edition ProductEdition { get; private set; }

        public string DisplayName
        {
            get { return ActivationClient.FormatDisplayName(ProductEdition.ToString()); }
        }

        public bool Match(ComboBoxEditionItem item)
        {
            return item.ProductEdition.ToString() == ProductEdition.ToString();
        }
    }
}

namespace TorbeRo.Client.Options
{
    public interface ISettings
    {
        string Name { get; }

        void PopulateFrom(ISettings source);
    }
}

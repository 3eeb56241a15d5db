namespace TorbeRo.Client.Security
{
    public abstract class Principal
    {
        protected Principal(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public abstract bool IsGroup { get; }
    }
}

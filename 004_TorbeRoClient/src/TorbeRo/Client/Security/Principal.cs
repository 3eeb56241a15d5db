using TorbeRo.Base.Data;

namespace TorbeRo.Client.Security
{
    public abstract class Principal
    {
        protected Principal()
        {
        }

        protected Principal(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        public abstract bool IsGroup { get; }

        public virtual PrincipalType PrincipalType
        {
            get { return PrincipalType.User; }
        }
    }
}

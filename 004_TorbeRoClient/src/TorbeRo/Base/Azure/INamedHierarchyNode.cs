namespace TorbeRo.Base.Azure
{
    public interface INamedHierarchyNode
    {
        string Name { get; }
    }
}

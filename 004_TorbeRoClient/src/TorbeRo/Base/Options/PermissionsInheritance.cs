namespace TorbeRo.Base.Options
{
    public enum PermissionsInheritance
    {
        DoNotInherit,
        OnlyForCloudFront,
        InheritAll
    }
}

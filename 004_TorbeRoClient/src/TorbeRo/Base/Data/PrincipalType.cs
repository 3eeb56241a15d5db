namespace TorbeRo.Base.Data
{
    public enum PrincipalType
    {
        User,
        Group,
        AllUsers,
        AllAuthenticatedUsers
    }
}

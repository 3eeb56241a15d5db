/// <summary>
/// Three accessors that return a session key, state info and an untyped tag.
/// </summary>
public interface IDocumentHost
{
    ConditionKey GetSession();
    ConditionInfo GetState();
    object GetTag();
}

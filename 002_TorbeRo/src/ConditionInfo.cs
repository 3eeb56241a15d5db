public class ConditionInfo
{
    public ConditionInfo(string conditionKey, ErrorKind stringConditionTemplate)
    {
        ConditionKey = conditionKey;
        StringConditionTemplate = stringConditionTemplate;
    }

    public string ConditionKey { get; private set; }

    public ErrorKind StringConditionTemplate { get; private set; }

    public int ImageIndex
    {
        get { return 10; }
    }
}

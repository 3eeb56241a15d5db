public enum SubscriptionLevel
{
    Free,
    APPCONSOLE_File,
    APPCONSOLE_Web,
    APPCONSOLE_Trial,
    APPCONSOLE_Curated,
    APPCONSOLE_MSP,
    Available
}

namespace TorbeRo.Client.Options
{
    public enum AccountLocationKey
    {
        Dallas,
        SanJose,
        Washington,
        Toronto,
        Montreal,
        Mexico,
        SaoPaulo,
        Amsterdam,
        London,
        Paris,
        Frankfurt,
        Milan,
        Oslo,
        Singapore,
        HongKong,
        Tokyo,
        Seoul,
        Chennai,
        Sydney,
        Melbourne
    }
}

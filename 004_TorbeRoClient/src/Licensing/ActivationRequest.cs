public class ActivationRequest
{
    public string Email { get; set; }

    public string Key { get; set; }

    public string ProductCode { get; set; }

    public bool ContinueWithFree { get; set; }

    public bool Plan { get; set; }
}

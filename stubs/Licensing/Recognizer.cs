// Stands in for the product's licence recognizer, which reads the licence that the vendor's activation
// server issues. That server cannot be had here and no licence is made for it, so no edition is ever
// recognised as Pro.
public static class Recognizer
{
    public static bool Pro
    {
        get { return false; }
    }
}

public class Edition
{
    private string m_productId;

    public string GetProductId()
    {
        return m_productId;
    }

    public void SetProductId(string productId)
    {
        m_productId = productId;
    }

    public override string ToString()
    {
        return m_productId;
    }
}

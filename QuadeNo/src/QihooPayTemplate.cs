/// <summary>
/// Plain data holder: string fields for a payment's amount, rate, product, user and order.
/// </summary>
public class QihooPayTemplate
{
    public string amount;
    public string exchangeRate;
    public string productName;

    public string productId;
    public string nitifyUrl;

    public string appUserName;
    public string appUserId;
    public string appOrderId;
}

using System.Collections.Generic;
using Billing;

/// <summary>
/// In-app purchases: "ads" removes the ads, "admob" unlocks the three ship rooms. What the store
/// says is owned is restored at start; a purchase takes effect only when the store answers paid.
/// </summary>
public class BillingManager
{
    public static BillingManager Instance = new BillingManager();

    Dictionary<string, string> skus = new Dictionary<string, string>();

    public void MapSKU()
    {
        skus["ads"] = "com.example.app.remove_ads";
        skus["admob"] = "com.example.app.unlock_locations";
    }

    public void Init()
    {
        foreach (KeyValuePair<string, string> item in skus)
            foreach (string owned in Store.Owned())
                if (owned == item.Value)
                    Deliver(item.Key);
    }

    public void Purchase(string item)
    {
        if (Store.Purchase(skus[item]))
            Deliver(item);
    }

    void Deliver(string item)
    {
        if (item == "ads")
            ManagerGoogle.Instance.DisableAdmob();
        else if (item == "admob")
            ManagerGoogle.Instance.DisableLocations();
    }
}

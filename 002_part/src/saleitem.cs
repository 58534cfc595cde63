/*
 * Starts an in-app purchase when a button is pressed, first saving this offer's coin and diamond
 * amounts to player preferences.
 */
using UnityEngine;

public class saleitem : MonoBehaviour
{
    public int coins;
    public int diamonds;
    public tk2dButton button;
    public string IapId;

    private void Start()
	{
        // The button must be assigned before Start, and each press starts a new purchase.
        button.ButtonPressedEvent += BuyNow;
	}

    private void BuyNow(tk2dButton evt)
	{
        print("buy now :D" + coins);

        PlayerPrefs.SetInt("salecoins", coins);
        PlayerPrefs.SetInt("saledaimonds", diamonds);

        Unibiller.initiatePurchase(IapId);
	}

    // Update is called once per frame
    void Update()
    {
    
    }
}

// Stand-in for the Unibill billing plug-in. There is no store: a purchase fails (onPurchaseFailed) unless a test
// sets Unibiller.paid = true, then it succeeds (onPurchaseComplete). Nothing is recorded.
using System;

public static class Unibiller
{
    // Only a test sets this.
    public static bool paid;

    public static event Action<string> onPurchaseComplete;
    public static event Action<string> onPurchaseFailed;

    public static void initiatePurchase(string productId)
    {
        Action<string> answer = paid ? onPurchaseComplete : onPurchaseFailed;
        if (answer != null) answer(productId);
    }
}

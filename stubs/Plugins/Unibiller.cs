// Stand-in for the Unibill billing plug-in. There is no store: a purchase fails (onPurchaseFailed) unless a test
// sets Unibiller.paid = true, then it succeeds (onPurchaseComplete). Nothing is recorded. As with the real
// plug-in, initiatePurchase returns at once and the answer comes on the next frame (player loop).
using System;
using UnityEngine;

public static class Unibiller
{
    // Only a test sets this.
    public static bool paid;

    public static event Action<string> onPurchaseComplete;
    public static event Action<string> onPurchaseFailed;

    public static void initiatePurchase(string productId)
    {
        UnibillerAnswer a = (UnibillerAnswer)new GameObject("UnibillerAnswer").AddComponent(typeof(UnibillerAnswer));
        a.productId = productId;
        a.paid = paid;
    }

    internal static void Answer(string productId, bool paid)
    {
        Action<string> answer = paid ? onPurchaseComplete : onPurchaseFailed;
        if (answer != null) answer(productId);
    }
}

// The store's answer to one purchase, given on the frame after it was started.
public class UnibillerAnswer : MonoBehaviour
{
    public string productId;
    public bool paid;

    void Update()
    {
        Destroy(gameObject);
        Unibiller.Answer(productId, paid);
    }
}

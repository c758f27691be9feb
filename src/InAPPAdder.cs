/*
 * Declares product kinds and the success and failure callbacks for a purchase by sku.
 */
using UnityEngine;
using UnityEngine.Purchasing;


public enum ProductType {
    Consumable,
    NonConsumable
}

public interface Zalvilin_InAPP {
    void PurchaseSuccessful(string sku);
    void PurchaseFailed(string sku);
}

/*
 * Wraps Unity IAP for six non-consumable products. InitializePurchasing registers them, and
 * OnInitialized keeps the controller and extensions in static fields shared by every instance.
 * BuyProductID and RestorePurchases show a busy indicator and store a completion callback, and
 * each of their outcomes, early exits included, goes through EndWork to hide it and fire the
 * callback once. A successful purchase reaches ProcessPurchase and ExecutePurchase, which grant
 * the item, close its store stand and record it with the owner.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

public class Purchaser : MonoBehaviour, IStoreListener
{
    protected MainController _main;
    protected BuyDataManager _owner;
    protected Action _complete;
    private static IStoreController m_StoreController;
    private static IExtensionProvider m_StoreExtensionProvider;

    /// <summary>
    /// Maps each StoreType to its store product ID; any other value yields an empty string.
    /// </summary>
    protected string GetProductID(StoreType type)
    {
        string ret = string.Empty;

        if (type == StoreType.BIG_COIN){
            ret = "jp.obrerio.timelocker.bigcoin";
        }
        else if (type == StoreType.SP1_PANDA) {
            ret = "jp.obrerio.timelocker.sp1_panda";
        }
        else if (type == StoreType.SP2_WANI) {
            ret = "jp.obrerio.timelocker.sp2_wani";
        }
        else if (type == StoreType.SP3_GORILLA) {
            ret = "jp.obrerio.timelocker.sp3_gorilla";
        }
        else if (type == StoreType.SP4_TURTLE) {
            ret = "jp.obrerio.timelocker.sp4_turtle";
        }
        else if (type == StoreType.SP5_PENGUIN) {
            ret = "jp.obrerio.timelocker.sp5_penguin";
        }

        return ret;
    }

    /// <summary>
    /// Reverse of GetProductID; an ID that matches none falls back to BIG_COIN.
    /// </summary>
    protected StoreType GetStoreType(string productId)
    {
        StoreType ret = StoreType.BIG_COIN;

        if (productId == GetProductID(StoreType.BIG_COIN)) {
            ret = StoreType.BIG_COIN;
        }
        else if (productId == GetProductID(StoreType.SP1_PANDA)) {
            ret = StoreType.SP1_PANDA;
        }
        else if (productId == GetProductID(StoreType.SP2_WANI)) {
            ret = StoreType.SP2_WANI;
        }
        else if (productId == GetProductID(StoreType.SP3_GORILLA)) {
            ret = StoreType.SP3_GORILLA;
        }
        else if (productId == GetProductID(StoreType.SP4_TURTLE)) {
            ret = StoreType.SP4_TURTLE;
        }
        else if (productId == GetProductID(StoreType.SP5_PENGUIN)) {
            ret = StoreType.SP5_PENGUIN;
        }

        return ret;
    }

    /// <summary>
    /// Returns null until both store references are set.
    /// </summary>
    public Product GetProduct (StoreType type)
    {
        if (IsInitialized () == false) {
            return null;
        }
            
        return m_StoreController.products.WithID(this.GetProductID(type));
    }

    private bool IsInitialized ()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    /// <summary>
    /// Owner and MainController are stored even when the store is already initialized.
    /// </summary>
    public void InitializePurchasing (BuyDataManager owner)
    {
        _owner = owner;

        _main = MainController.Instance;

        if (this.IsInitialized ()) {
            return;
        }


        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(this.GetProductID(StoreType.BIG_COIN), ProductType.NonConsumable);
        builder.AddProduct(this.GetProductID(StoreType.SP1_PANDA), ProductType.NonConsumable);
        builder.AddProduct(this.GetProductID(StoreType.SP2_WANI), ProductType.NonConsumable);
        builder.AddProduct(this.GetProductID(StoreType.SP3_GORILLA), ProductType.NonConsumable);
        builder.AddProduct(this.GetProductID(StoreType.SP4_TURTLE), ProductType.NonConsumable);
        builder.AddProduct(this.GetProductID(StoreType.SP5_PENGUIN), ProductType.NonConsumable);

        UnityPurchasing.Initialize (this, builder);
    }


    public void OnInitialized (IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }

    public void OnInitializeFailed (InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason. Consider sharing this reason with the user.
        Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
    }
    
    public void BuyProductID(StoreType type, Action complete)
    {
        // Stored before the checks so that EndWork can still hand control back when the purchase
        // cannot start.
        _complete = complete;

        if (IsInitialized () == false) {
            this.EndWork(false);
            return;
        }

        _main.Indicator.Show();

        Product product = GetProduct(type);

        // A missing or unpurchasable product ends the attempt with a failure dialog.
        if (product != null && product.availableToPurchase) {
            m_StoreController.InitiatePurchase(product);
        }else {
            this.EndWork(false);
            _main.Dialog.StartRun("FAILED");
        }
    }


    /// <summary>
    /// Always reports Complete, so the store treats the transaction as finished once
    /// ExecutePurchase has run.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        this.ExecutePurchase(args.purchasedProduct.definition.id);

        return PurchaseProcessingResult.Complete;
    }

    protected void ExecutePurchase(string productId)
    {
        StoreType type = this.GetStoreType(productId);

        // An item already owned is not granted again.
        if (_owner.IsBought(type)) {
            this.EndWork(false);
            return;
        }

        bool spitChara = true;

        // Big coin adds 1000 coins; character products instead release their character from the
        // store stand.
        if (type == StoreType.BIG_COIN) {
            spitChara = false;
            _main.Score.AddCoin(1000);
        }

        _main.PlayerMaker.ForceCloseStore(type, spitChara);
        _owner.Bought(type);

        this.EndWork(true);
        _main.Dialog.StartRun("SUCCESSFUL");
    }


    public void OnPurchaseFailed (Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        this.EndWork(false);
        _main.Dialog.StartRun("FAILED");
    }

    public void RestorePurchases(Action complete)
    {
        _complete = complete;

        if (IsInitialized () == false) {
            this.EndWork(false);
            return;
        }

        _main.Indicator.Show();

        // Restoring is only attempted on Apple platforms; elsewhere it ends as a failure.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXPlayer)
        {
            IAppleExtensions apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            apple.RestoreTransactions(
                (result) =>
                {
                    // Either result hides the indicator and runs the callback; only failure shows
                    // a dialog.
                    if(result == false){
                        this.EndWork(false);
                        _main.Dialog.StartRun("FAILED");
                        return;
                    }
                    
                    this.EndWork(false);
                    return;
                }
            );
        }else {
            this.EndWork(false);
            _main.Dialog.StartRun("FAILED");
        }
    }

    /// <summary>
    /// Hides the indicator and invokes the pending callback once, clearing it; the sound plays only
    /// for a granted purchase.
    /// </summary>
    protected void EndWork(bool succes)
    {
        _main.Indicator.Hide();

        if (_complete != null) {
            _complete();
            _complete = null;
        }

        if (succes) {
            _main.SoundMaker.PlaySE(_main.SoundMaker.seContinue);
        }
    }
}

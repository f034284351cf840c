/*
 * Shows the purchase panel for one store item. StartRun checks the product is available, locks
 * game input, fills title, description and price and shows the panel. The buy button hands off to
 * the Purchaser with UnlockPermit as its completion, while the return button unlocks at once. Init
 * must run first to find the text fields and wire the buttons, and it leaves the panel hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

public class StoreBord : MonoBehaviour
{
    protected MainController _main;
    protected StoreType _type;
    public GameObject contents;

    protected Text _textTitle;
    protected Text _textDescript;
    protected Text _textPrice;

    /// <summary>
    /// Blocks game input and hides the in-game UI while the panel or a purchase is open;
    /// UnlockPermit reverses both.
    /// </summary>
    protected void LockPermit()
    {
        _main.Input.InputPermit = false;
        _main.InGameUI.Hide();
    }

    protected void UnlockPermit()
    {
        _main.Input.InputPermit = true;
        _main.InGameUI.StartRun();
    }


    public void Init()
    {
        _main = MainController.Instance;
        // Children are looked up by name under contents; the price label is the text inside the
        // Buys button.
        _textTitle = contents.transform.Find("Text1").GetComponent<Text>();
        _textDescript = contents.transform.Find("Text2").GetComponent<Text>();
        _textPrice = contents.transform.Find("Buys").GetComponentInChildren<Text>();

        contents.transform.Find("Buys").GetComponentInChildren<Button>().onClick.AddListener(ClickBuy);
        contents.transform.Find("Returns").GetComponentInChildren<Button>().onClick.AddListener(ClickReturn);

        Die();
    }

    protected void Die()
    {
        contents.gameObject.SetActive(false);
    }


    public void StartRun(StoreType type)
    {
        _type = type;

        Product product = _main.Buy.Purchaser.GetProduct(_type);

        // An unavailable product shows an error dialog and returns before input is locked, so
        // nothing needs unlocking.
        if (product == null || product.metadata == null || product.availableToPurchase == false) {
            _main.Dialog.StartRun("NETWORK ERROR");
            return;
        }

        _main.PlayButtonSE();

        LockPermit();

        string title = string.Empty;

        if (type == StoreType.BIG_COIN) {
            title = "BIG COIN";
        }
        else if (type == StoreType.SP1_PANDA) {
            title = "PANDA";
        }
        else if (type == StoreType.SP2_WANI) {
            title = "GREEN MARKER";
        }
        else if (type == StoreType.SP3_GORILLA) {
            title = "GORI WRAP";
        }
        else if (type == StoreType.SP4_TURTLE) {
            title = "TORTOISE";
        }
        else if (type == StoreType.SP5_PENGUIN) {
            title = "PENGUIN";
        }

        // Big coin uses a built-in description; other items use the store's localized description.
        if (type == StoreType.BIG_COIN) {
            _textDescript.text = GetBigCoinDescription();
        }else {
            _textDescript.text = product.metadata.localizedDescription;
        }

        _textTitle.text = title;
        _textPrice.text = product.metadata.localizedPriceString;
        contents.gameObject.SetActive(true);
    }

    /// <summary>
    /// Text is chosen by system language with English as the fallback; Chinese and Chinese
    /// Simplified share one string.
    /// </summary>
    protected string GetBigCoinDescription()
    {
        string ret = "Earn coins faster (Eternal)\n+ Bonus 1000 coins!";

        if (Application.systemLanguage == SystemLanguage.Japanese) {
            ret = "コインの入手量が増える (約2倍)\n+ ボーナス1000コイン";
        }
        else if (Application.systemLanguage == SystemLanguage.Korean) {
            ret = "동전을 더 빨리 모으세요 (2배)\n+ 보너스 1000 동전!";
        }
        else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified) {
            ret = "可以在游戏中获得更多的金币\n+ 附赠 1000 金币!";
        }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
            ret = "可以在遊戲中獲得更多的金幣\n+ 附贈 1000 金幣!";
        }
        else if (Application.systemLanguage == SystemLanguage.Russian) {
            ret = "заработать больше монет\n+ Бонус 1000 монет";
        }
        else if (Application.systemLanguage == SystemLanguage.Italian) {
            ret = "Guadagnare più monete\n+ Bonus 1000 moneta!";
        }
        else if (Application.systemLanguage == SystemLanguage.French) {
            ret = "Gagner plus de jetons\n+ Bonus 1000 jetons!";
        }
        else if (Application.systemLanguage == SystemLanguage.German) {
            ret = "Verdienen mehr Münzen\n+ Bonus 1000 Münzen!";
        }
        else if (Application.systemLanguage == SystemLanguage.Spanish) {
            ret = "Ganar más monedas\n+ Bonus 1000 monedas!";
        }

        return ret;
    }

    /// <summary>
    /// The panel closes at once, but input stays locked until the purchaser reports completion
    /// through the callback.
    /// </summary>
    protected void ClickBuy()
    {
        _main.Buy.Purchaser.BuyProductID(_type,
            ()=>
            {
                UnlockPermit();
            }
        );

        _main.PlayButtonSE();
        this.Die();
    }

    protected void ClickReturn()
    {
        UnlockPermit();
        _main.PlayButtonSE();
        this.Die();
    }
}

/*
 * Chooses the game's display language once at startup and serves every localized label from it.
 * Init decides the language: training runs follow the device language, a saved choice wins
 * otherwise, and with no saved choice the device language is used. SwitchLang stores the choice in
 * _curLang, tells seven objects reached through MainController to refresh their text, then saves.
 * Each GetStr method maps _curLang to a fixed string with a switch, with the English text also
 * covering LangType.NONE or any other unlisted value. Init must run before SwitchLang, because
 * _main is assigned only in Init.
 */
using UnityEngine;

public class LangManager : MonoBehaviour
{
    protected MainController _main;

    /// <summary>
    /// Read by every getter and written only by SwitchLang, so before Init it holds
    /// default(LangType).
    /// </summary>
    protected LangType _curLang;
    public LangType CurLang {get {return _curLang;} }

    // --------------------------------------------------
    //
    // --------------------------------------------------
    public void Init(MainSaveData loadData)
    {
        _main = MainController.Instance;

        // Training ignores the saved curLangType entirely; a player who saved French on a German
        // device gets German here, and loadData is not read at all in this branch.
        if (_main.IsTraining)
        {
            SelectLang();
        }
        else if (loadData.curLangType == LangType.NONE)
        {
            // No saved language yet. Japanese is tested directly here; every other device language
            // goes through SelectLang, so a Korean device gets Korean and an untested one such as
            // Dutch gets English.
            if (Application.systemLanguage == SystemLanguage.Japanese){ SwitchLang(LangType.Japanese); }
            else { SelectLang(); }
        }
        else
        {
            // The saved value is applied unchanged, and SwitchLang saves it again right away.
            SwitchLang(loadData.curLangType);
        }
    }
    /// <summary>
    /// Tests Application.systemLanguage in this order and always ends in exactly one SwitchLang
    /// call. Both Chinese and ChineseSimplified map to simplified Chinese, and any device language
    /// not tested here, such as Portuguese, ends in English.
    /// </summary>
    protected void SelectLang()
    {
        if (Application.systemLanguage == SystemLanguage.Japanese){ SwitchLang(LangType.Japanese); }
        else if (Application.systemLanguage == SystemLanguage.Korean){ SwitchLang(LangType.Korean); }
        else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified){ SwitchLang(LangType.ChineseSimplified); }
        else if (Application.systemLanguage == SystemLanguage.ChineseTraditional){ SwitchLang(LangType.ChineseTraditional); }
        else if (Application.systemLanguage == SystemLanguage.Russian){ SwitchLang(LangType.Russian); }
        else if (Application.systemLanguage == SystemLanguage.Italian){ SwitchLang(LangType.Italian); }
        else if (Application.systemLanguage == SystemLanguage.French){ SwitchLang(LangType.French); }
        else if (Application.systemLanguage == SystemLanguage.German){ SwitchLang(LangType.German); }
        else if (Application.systemLanguage == SystemLanguage.Spanish){ SwitchLang(LangType.Spanish); }
        // 言語が見つからない場合は英語.
        else { SwitchLang(LangType.English); }
    }
    /// <summary>
    /// _curLang is set before any subsystem is told, so each of their SwitchLang calls that reads
    /// CurLang or these getters sees the new language. There is no early exit when the type equals
    /// the current one, and if any MainController reference here is null, the call throws and the
    /// later refreshes and the save do not run.
    /// </summary>
    public void SwitchLang(LangType type)
    {
        _curLang = type;

        _main.InGameUI.SwitchLang();
        _main.OutGame.SwitchLang();
        _main.Bonus.SwitchLang();
        _main.SpGift.SwitchLang();
        _main.Theater.SwitchLang();
        _main.Guid.SwitchLang();
        _main.yardLine.SwitchLang();

        // Runs on every call, including the one Init makes at startup and calls that repeat the
        // current language.
        _main.SaveManager.SaveAll(false);
    }

    // --------------------------------------------------
    //
    // --------------------------------------------------
    public string GetStrLangTitle()
    {
        // Heading for the language setting, written in the current language's own word, so German
        // shows Sprache rather than Language.
        switch (_curLang)
        {
            case LangType.English:              return "Language";
            case LangType.French:               return "Langue";
            case LangType.Italian:              return "Lingua";
            case LangType.German:               return "Sprache";
            case LangType.Spanish:              return "Idioma";
            case LangType.Russian:              return "Язык";
            case LangType.ChineseSimplified:    return "语言";
            case LangType.ChineseTraditional:   return "語言";
            case LangType.Japanese:             return "言語";
            case LangType.Korean:               return "언어";
        }

        // 未登録の場合は英語.
        return "Language";
    }
    public string GetStrTrainingText()
    {
        // Most entries split into two lines with \n. Both Chinese variants stay on one line joined
        // by =, and the English text keeps two spaces inside each line.
        switch (_curLang)
        {
            case LangType.English:              return "TIME  STOPS\nWHEN YOU  STOP";
            case LangType.French:               return "Lorsque vous arrêtez\nArrêter le temps";
            case LangType.Italian:              return "Quando ci si ferma\nSi ferma il tempo";
            case LangType.German:               return "Zeit stoppt\nWenn Sie stoppt";
            case LangType.Spanish:              return "Cuando se detiene\nDetener el tiempo";
            case LangType.Russian:              return "При остановке\nОстановить время";
            case LangType.ChineseSimplified:    return "当你停止=停止时间";
            case LangType.ChineseTraditional:   return "當你停止=停止時間";
            case LangType.Japanese:             return "あなたがとまると\n時間もとまる";
            case LangType.Korean:               return "당신이 멈추면\n시간도 멈춘다";
        }

        // 未登録の場合は英語.
        return "TIME  STOPS\nWHEN YOU  STOP";
    }
    public string GetStrContinue()
    {
        // Japanese returns the English CONTINUE unchanged; every other listed language gets its
        // own word.
        switch (_curLang)
        {
            case LangType.English:              return "CONTINUE";
            case LangType.French:               return "CONTINUER";
            case LangType.Italian:              return "CONTINUARE";
            case LangType.German:               return "FORTSETZEN";
            case LangType.Spanish:              return "CONTINUAR";
            case LangType.Russian:              return "Продолжать";
            case LangType.ChineseSimplified:    return "继续";
            case LangType.ChineseTraditional:   return "繼續";
            case LangType.Japanese:             return "CONTINUE";
            case LangType.Korean:               return "계속하기";
        }

        // 未登録の場合は英語.
        return "CONTINUE";
    }
    public string GetStrWatchAnAd()
    {
        // The Japanese text adds that watching the ad revives the player, and GetStrPayCoins uses
        // the same wording for coins.
        switch (_curLang)
        {
            case LangType.English:              return "WATCH AN AD";
            case LangType.French:               return "VOIR UNE PUB";
            case LangType.Italian:              return "VEDI UN ANNUNCIO";
            case LangType.German:               return "VIDEO ANSCHAUEN";
            case LangType.Spanish:              return "VER UN ANUNCIO";
            case LangType.Russian:              return "Посмотрим рекламу";
            case LangType.ChineseSimplified:    return "观看广告";
            case LangType.ChineseTraditional:   return "觀看廣告";
            case LangType.Japanese:             return "広告をみて復活";
            case LangType.Korean:               return "광고 시청하기";
        }

        // 未登録の場合は英語.
        return "WATCH AN AD";
    }
    public string GetStrPayCoins()
    {
        // Counterpart of GetStrWatchAnAd: the revive is paid with coins instead of an ad. Each
        // listed language has its own text, including Japanese.
        switch (_curLang)
        {
            case LangType.English:              return "PAY COINS";
            case LangType.French:               return "PAYER JETONS";
            case LangType.Italian:              return "PAGA MONETE";
            case LangType.German:               return "FÜR MÜNZEN";
            case LangType.Spanish:              return "PAGAR MONEDAS";
            case LangType.Russian:              return "Платите монету";
            case LangType.ChineseSimplified:    return "付出金币";
            case LangType.ChineseTraditional:   return "付出金幣";
            case LangType.Japanese:             return "コインで復活";
            case LangType.Korean:               return "코인 사용하기";
        }

        // 未登録の場合は英語.
        return "PAY COINS";
    }
    public string GetStrShare()
    {
        // Japanese returns the English SHARE, and both Chinese variants share 分享.
        switch (_curLang)
        {
            case LangType.English:              return "SHARE";
            case LangType.French:               return "PARTAGER";
            case LangType.Italian:              return "CONDIVIDERE";
            case LangType.German:               return "AKTIE";
            case LangType.Spanish:              return "COMPARTIR";
            case LangType.Russian:              return "Доля";
            case LangType.ChineseSimplified:    return "分享";
            case LangType.ChineseTraditional:   return "分享";
            case LangType.Japanese:             return "SHARE";
            case LangType.Korean:               return "공유하기";
        }

        // 未登録の場合は英語.
        return "SHARE";
    }
    public string GetStrImageScore()
    {
        // Entries differ in scope: Russian gives only Изображение (image), Spanish gives publish
        // image, and Japanese says share image and score.
        switch (_curLang)
        {
            case LangType.English:              return "IMAGE & SCORE";
            case LangType.French:               return "IMAGE ET SCORE";
            case LangType.Italian:              return "POSTA PUNTEGGIO";
            case LangType.German:               return "BILD & SCORE";
            case LangType.Spanish:              return "PUBLICAR IMAGEN";
            case LangType.Russian:              return "Изображение";
            case LangType.ChineseSimplified:    return "图像 & 比分";
            case LangType.ChineseTraditional:   return "圖像 & 比分";
            case LangType.Japanese:             return "画像とスコアをシェア";
            case LangType.Korean:               return "스크린샷 & 점수";
        }

        // 未登録の場合は英語.
        return "IMAGE & SCORE";
    }
    public string GetStrRateUs()
    {
        // Every listed language has its own text here, so the English fallback only appears for
        // NONE or an unlisted value.
        switch (_curLang)
        {
            case LangType.English:              return "RATE US";
            case LangType.French:               return "ÉVALUATION";
            case LangType.Italian:              return "VALUTAZIONE";
            case LangType.German:               return "AUSWERTUNG";
            case LangType.Spanish:              return "EVALUACIÓN";
            case LangType.Russian:              return "Оценка";
            case LangType.ChineseSimplified:    return "评估";
            case LangType.ChineseTraditional:   return "評估";
            case LangType.Japanese:             return "ゲームを評価";
            case LangType.Korean:               return "평가하십시오";
        }

        // 未登録の場合は英語.
        return "RATE US";
    }
    public string GetStrEscape()
    {
        // Action label. Japanese uses the hiragana にげる instead of a kanji word, and both Chinese
        // variants share 逃逸.
        switch (_curLang)
        {
            case LangType.English:              return "ESCAPE";
            case LangType.French:               return "ÉCHAPPER";
            case LangType.Italian:              return "FUGGIRE";
            case LangType.German:               return "FLUCHT";
            case LangType.Spanish:              return "ESCAPAR";
            case LangType.Russian:              return "Побег";
            case LangType.ChineseSimplified:    return "逃逸";
            case LangType.ChineseTraditional:   return "逃逸";
            case LangType.Japanese:             return "にげる";
            case LangType.Korean:               return "피하기";
        }

        // 未登録の場合は英語.
        return "ESCAPE";
    }
    public string GetStrAttack()
    {
        // Action label paired with GetStrEscape. Japanese again uses hiragana (こわす), while the
        // Chinese variants differ only in script (攻击 / 攻擊).
        switch (_curLang)
        {
            case LangType.English:              return "ATTACK";
            case LangType.French:               return "ATTAQUE";
            case LangType.Italian:              return "ATTACCO";
            case LangType.German:               return "ATTACKE";
            case LangType.Spanish:              return "ATAQUE";
            case LangType.Russian:              return "Атака";
            case LangType.ChineseSimplified:    return "攻击";
            case LangType.ChineseTraditional:   return "攻擊";
            case LangType.Japanese:             return "こわす";
            case LangType.Korean:               return "공격하기";
        }

        // 未登録の場合は英語.
        return "ATTACK";
    }
    public string GetStrRestore()
    {
        // Together with GetStrPurchases this builds a two-part phrase for the European languages,
        // such as Restore + Purchases. German swaps the words: this getter gives the noun Käufe
        // and GetStrPurchases gives the verb Wiederherstellen, so the pair reads in German word
        // order. The Chinese, Japanese and Korean entries hold the whole phrase alone.
        switch (_curLang)
        {
            case LangType.English:              return "Restore";
            case LangType.French:               return "Restaurer";
            case LangType.Italian:              return "Ripristina";
            case LangType.German:               return "Käufe";
            case LangType.Spanish:              return "Restaurar";
            case LangType.Russian:              return "Восстановить";
            case LangType.ChineseSimplified:    return "恢复购买";
            case LangType.ChineseTraditional:   return "恢復購買";
            case LangType.Japanese:             return "購入を復元";
            case LangType.Korean:               return "구매 복원";
        }

        // 未登録の場合は英語.
        return "Restore";
    }
    public string GetStrPurchases()
    {
        // Chinese, Japanese and Korean return string.Empty, because their GetStrRestore text
        // already contains the full phrase. German returns the verb here, as explained at
        // GetStrRestore.
        switch (_curLang)
        {
            case LangType.English:              return "Purchases";
            case LangType.French:               return "Achats";
            case LangType.Italian:              return "Acquisti";
            case LangType.German:               return "Wiederherstellen";
            case LangType.Spanish:              return "Compras";
            case LangType.Russian:              return "Покупки";
            case LangType.ChineseSimplified:    return string.Empty;
            case LangType.ChineseTraditional:   return string.Empty;
            case LangType.Japanese:             return string.Empty;
            case LangType.Korean:               return string.Empty;
        }

        // 未登録の場合は英語.
        return "Purchases";
    }
    public string GetStrSteering()
    {
        // Every entry ends with " :"; the DEFAULT, HIGH and LOW value texts come from the three
        // getters below.
        switch (_curLang)
        {
            case LangType.English:              return "Control :";
            case LangType.French:               return "Contrôle :";
            case LangType.Italian:              return "Controllo :";
            case LangType.German:               return "Steuerung :";
            case LangType.Spanish:              return "Controlar :";
            case LangType.Russian:              return "Контроль :";
            case LangType.ChineseSimplified:    return "操作灵敏度 :";
            case LangType.ChineseTraditional:   return "操作靈敏度 :";
            case LangType.Japanese:             return "スライド感度 :";
            case LangType.Korean:               return "슬라이드 레벨 :";
        }

        // 未登録の場合は英語.
        return "Control :";
    }
    public string GetStrSteeringDefault()
    {
        // Italian and German share STANDARD, and Russian falls back to the English DEFAULT, as it
        // also does for HIGH and LOW.
        switch (_curLang)
        {
            case LangType.English:              return "DEFAULT";
            case LangType.French:               return "DÉFAUT";
            case LangType.Italian:              return "STANDARD";
            case LangType.German:               return "STANDARD";
            case LangType.Spanish:              return "DEFECTO";
            case LangType.Russian:              return "DEFAULT";
            case LangType.ChineseSimplified:    return "中";
            case LangType.ChineseTraditional:   return "中";
            case LangType.Japanese:             return "普通";
            case LangType.Korean:               return "초기 설정";
        }

        // 未登録の場合は英語.
        return "DEFAULT";
    }
    public string GetStrSteeringHigh()
    {
        // Both Chinese variants use single characters across this trio (中, 高, 低), and Japanese
        // uses 普通, 高い and 低い.
        switch (_curLang)
        {
            case LangType.English:              return "HIGH";
            case LangType.French:               return "HAUTE";
            case LangType.Italian:              return "ALTO";
            case LangType.German:               return "HOCH";
            case LangType.Spanish:              return "ALTO";
            case LangType.Russian:              return "HIGH";
            case LangType.ChineseSimplified:    return "高";
            case LangType.ChineseTraditional:   return "高";
            case LangType.Japanese:             return "高い";
            case LangType.Korean:               return "높게";
        }

        // 未登録の場合は英語.
        return "HIGH";
    }
    public string GetStrSteeringLow()
    {
        // Last of the three sensitivity values; Russian again returns the English LOW.
        switch (_curLang)
        {
            case LangType.English:              return "LOW";
            case LangType.French:               return "FAIBLE";
            case LangType.Italian:              return "BASSO";
            case LangType.German:               return "NIEDRIG";
            case LangType.Spanish:              return "BAJO";
            case LangType.Russian:              return "LOW";
            case LangType.ChineseSimplified:    return "低";
            case LangType.ChineseTraditional:   return "低";
            case LangType.Japanese:             return "低い";
            case LangType.Korean:               return "낮게";
        }

        // 未登録の場合は英語.
        return "LOW";
    }
    public string GetStrDeveloper()
    {
        // Both Chinese variants return the same 作者, and the Japanese text is longer than the rest.
        switch (_curLang)
        {
            case LangType.English:              return "Developer";
            case LangType.French:               return "Développeur";
            case LangType.Italian:              return "Sviluppatore";
            case LangType.German:               return "Entwickler";
            case LangType.Spanish:              return "Desarrollador";
            case LangType.Russian:              return "Разработчик";
            case LangType.ChineseSimplified:    return "作者";
            case LangType.ChineseTraditional:   return "作者";
            case LangType.Japanese:             return "ゲームの作者";
            case LangType.Korean:               return "개발자 트위터";
        }

        // 未登録の場合は英語.
        return "Developer";
    }
    public string GetStrReviews()
    {
        // Each listed language has its own word; both Chinese variants differ only in script (评论 /
        // 評論).
        switch (_curLang)
        {
            case LangType.English:              return "Reviews";
            case LangType.French:               return "Critiques";
            case LangType.Italian:              return "Recensione";
            case LangType.German:               return "Rezension";
            case LangType.Spanish:              return "Opiniones";
            case LangType.Russian:              return "Отзывы";
            case LangType.ChineseSimplified:    return "评论";
            case LangType.ChineseTraditional:   return "評論";
            case LangType.Japanese:             return "レビュー";
            case LangType.Korean:               return "리뷰";
        }

        // 未登録の場合は英語.
        return "Reviews";
    }
    public string GetStrTips()
    {
        // Every entry, the fallback included, starts with "&" so it reads after the GetStrReviews
        // text, such as "Reviews" + "&Tips".
        switch (_curLang)
        {
            case LangType.English:              return "&Tips";
            case LangType.French:               return "&Astuces";
            case LangType.Italian:              return "&Consigli";
            case LangType.German:               return "&Tipps";
            case LangType.Spanish:              return "&Consejos";
            case LangType.Russian:              return "&Советы";
            case LangType.ChineseSimplified:    return "&提示";
            case LangType.ChineseTraditional:   return "&提示";
            case LangType.Japanese:             return "&ヒント";
            case LangType.Korean:               return "&팁";
        }

        // 未登録の場合は英語.
        return "&Tips";
    }
    public string GetStrReminders()
    {
        // Every listed entry ends with " :", and German reuses the English word. The fallback
        // below returns "Reminders" without the colon, so only NONE or an unlisted value shows it
        // that way.
        switch (_curLang)
        {
            case LangType.English:              return "Reminders :";
            case LangType.French:               return "Rappels :";
            case LangType.Italian:              return "Promemoria :";
            case LangType.German:               return "Reminders :";
            case LangType.Spanish:              return "Recordatorio :";
            case LangType.Russian:              return "Оповещения :";
            case LangType.ChineseSimplified:    return "通知 :";
            case LangType.ChineseTraditional:   return "通知 :";
            case LangType.Japanese:             return "通知 :";
            case LangType.Korean:               return "알림 기능 :";
        }

        // 未登録の場合は英語.
        return "Reminders";
    }
    public string GetStrGift()
    {
        // English says FREE GIFT, while the other listed languages use only the word for gift.
        switch (_curLang)
        {
            case LangType.English:              return "FREE GIFT";
            case LangType.French:               return "CADEAU";
            case LangType.Italian:              return "REGALO";
            case LangType.German:               return "GESCHENK";
            case LangType.Spanish:              return "REGALO";
            case LangType.Russian:              return "Подарок";
            case LangType.ChineseSimplified:    return "礼品";
            case LangType.ChineseTraditional:   return "禮品";
            case LangType.Japanese:             return "ギフト";
            case LangType.Korean:               return "선물";
        }

        // 未登録の場合は英語.
        return "FREE GIFT";
    }
    public string GetStrSpecial()
    {
        // Chinese, Japanese and Korean spell out special gift; the European entries use only the
        // adjective.
        switch (_curLang)
        {
            case LangType.English:              return "SPECIAL";
            case LangType.French:               return "SPÉCIAL";
            case LangType.Italian:              return "SPECIALE";
            case LangType.German:               return "SPEZIELLES";
            case LangType.Spanish:              return "ESPECIAL";
            case LangType.Russian:              return "Особый";
            case LangType.ChineseSimplified:    return "特别礼品";
            case LangType.ChineseTraditional:   return "特別禮品";
            case LangType.Japanese:             return "特別ギフト";
            case LangType.Korean:               return "특별 선물";
        }

        // 未登録の場合は英語.
        return "SPECIAL";
    }
    public string GetStrFreeCoins()
    {
        // The English and European entries break over two lines with \n, while Chinese, Japanese
        // and Korean stay on one line; German puts coins before earn.
        switch (_curLang)
        {
            case LangType.English:              return "EARN\nCOINS";
            case LangType.French:               return "GAGNEZ\nJETONS";
            case LangType.Italian:              return "OTTENERE\nMONETE";
            case LangType.German:               return "MÜNZEN\nVERDIENEN";
            case LangType.Spanish:              return "OBTENER\nMONEDAS";
            case LangType.Russian:              return "Заработай\nмонеты";
            case LangType.ChineseSimplified:    return "赢取金币";
            case LangType.ChineseTraditional:   return "贏取金幣";
            case LangType.Japanese:             return "コインGET";
            case LangType.Korean:               return "무료 코인";
        }

        // 未登録の場合は英語.
        return "EARN\nCOINS";
    }
    public string GetStrLangBoss()
    {
        // BOSS stays in Latin capitals inside the Russian, Chinese, Japanese and Korean text, and
        // the Japanese line ends with two exclamation marks.
        switch (_curLang)
        {
            case LangType.English:              return "BOSS IS COMING !";
            case LangType.French:               return "APPARU BOSS !";
            case LangType.Italian:              return "BOSS È APPARSO !";
            case LangType.German:               return "BOSS KOMMT !";
            case LangType.Spanish:              return "BOSS APARECIÓ !";
            case LangType.Russian:              return "BOSS Появился !";
            case LangType.ChineseSimplified:    return "BOSS已经出现 !";
            case LangType.ChineseTraditional:   return "BOSS已經出現 !";
            case LangType.Japanese:             return "BOSSがあらわれた !!";
            case LangType.Korean:               return "BOSS가 출현했습니다 !";
        }

        // 未登録の場合は英語.
        return "BOSS IS COMING !";
    }
    public string GetStrLangWave()
    {
        // Only French, Italian, German and Spanish translate this; Russian, both Chinese variants,
        // Japanese and Korean keep WAVE.
        switch (_curLang)
        {
            case LangType.English:              return "WAVE";
            case LangType.French:               return "NIVEAU";
            case LangType.Italian:              return "LIVELLO";
            case LangType.German:               return "EBENE";
            case LangType.Spanish:              return "NIVEL";
            case LangType.Russian:              return "WAVE";
            case LangType.ChineseSimplified:    return "WAVE";
            case LangType.ChineseTraditional:   return "WAVE";
            case LangType.Japanese:             return "WAVE";
            case LangType.Korean:               return "WAVE";
        }

        // 未登録の場合は英語.
        return "WAVE";
    }
    public string GetStrLangStart()
    {
        // Only French (DÉBUT), Italian (INIZIO) and Spanish (INICIO) differ from START.
        switch (_curLang)
        {
            case LangType.English:              return "START";
            case LangType.French:               return "DÉBUT";
            case LangType.Italian:              return "INIZIO";
            case LangType.German:               return "START";
            case LangType.Spanish:              return "INICIO";
            case LangType.Russian:              return "START";
            case LangType.ChineseSimplified:    return "START";
            case LangType.ChineseTraditional:   return "START";
            case LangType.Japanese:             return "START";
            case LangType.Korean:               return "START";
        }

        // 未登録の場合は英語.
        return "START";
    }
    public string GetStrLangPause()
    {
        // Only Italian and Spanish differ, both returning PAUSA; French and German match the
        // English PAUSE.
        switch (_curLang)
        {
            case LangType.English:              return "PAUSE";
            case LangType.French:               return "PAUSE";
            case LangType.Italian:              return "PAUSA";
            case LangType.German:               return "PAUSE";
            case LangType.Spanish:              return "PAUSA";
            case LangType.Russian:              return "PAUSE";
            case LangType.ChineseSimplified:    return "PAUSE";
            case LangType.ChineseTraditional:   return "PAUSE";
            case LangType.Japanese:             return "PAUSE";
            case LangType.Korean:               return "PAUSE";
        }

        // 未登録の場合は英語.
        return "PAUSE";
    }
    public string GetStrLangNextPod()
    {
        // POD stays in Latin letters in every entry, and Russian falls back to the English NEXT
        // POD.
        switch (_curLang)
        {
            case LangType.English:              return "NEXT POD";
            case LangType.French:               return "PROCHAIN POD";
            case LangType.Italian:              return "PROSSIMO POD";
            case LangType.German:               return "NÄCHSTER POD";
            case LangType.Spanish:              return "PRÓXIMA POD";
            case LangType.Russian:              return "NEXT POD";
            case LangType.ChineseSimplified:    return "下一个POD";
            case LangType.ChineseTraditional:   return "下一個POD";
            case LangType.Japanese:             return "次のPOD";
            case LangType.Korean:               return "다음 POD";
        }

        // 未登録の場合は英語.
        return "NEXT POD";
    }
    public string GetStrLangUnlocked()
    {
        // Russian and Japanese keep UNLOCKED, and the Korean entry is a full sentence.
        switch (_curLang)
        {
            case LangType.English:              return "UNLOCKED";
            case LangType.French:               return "DÉVERROUILLÉ";
            case LangType.Italian:              return "SBLOCCATO";
            case LangType.German:               return "ENTRIEGELT";
            case LangType.Spanish:              return "DESBLOQUEADO";
            case LangType.Russian:              return "UNLOCKED";
            case LangType.ChineseSimplified:    return "开锁";
            case LangType.ChineseTraditional:   return "開鎖";
            case LangType.Japanese:             return "UNLOCKED";
            case LangType.Korean:               return "잠금 해제했습니다";
        }

        // 未登録の場合は英語.
        return "UNLOCKED";
    }
}

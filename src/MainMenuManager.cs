/*
 * Drives the main menu panel, its tabs (home, cards, coins, seeds, gems, shoe boxes, IAP,
 * settings) and the button that opens it. Each Show method hides every tab and activates its own.
 * If the panel is not yet open (IsActive false), it also activates the panel, pauses income
 * makers, runs UpdateCardMenu after the show animation and RefreshAll after 0.45 s; later calls
 * only swap tabs. HideMainMenu undoes this and brings back the build, FacebookButtonAnimator and
 * harvest buttons. The static IsActive flag is shared by Escape handling, the pulse animations and
 * the delayed panel deactivation, and RefreshOnShow lets RefreshAll skip work until tabs have been
 * hidden again.
 */
using UnityEngine;
using UnityEngine.UI;
using Big;
using System.Linq;
using DG.Tweening;
using System.Collections.Generic;
using System;

public class MainMenuManager : MonoBehaviour
{
    /// <summary>
    /// Static, so every instance and other classes read the same flag. It is set true by the first
    /// Show call that opens the panel and false in HideMainMenu. While it is true, Show calls only
    /// swap tabs, Escape can close the menu, and StartPulse/StopPulse play their animations.
    /// </summary>
    public static bool IsActive;
    /// <summary>
    /// Animator of the button that opens the menu. ShowMainMenuButton waits for its
    /// "MainMenuButtonShow" state, and the hide methods play "MainMenuButtonHide" on it.
    /// </summary>
    public Animator MainMenuButton;
    public GameObject MainMenu;
    public GameObject CardMenu;
    public GameObject CoinMenu;
    public GameObject HomeMenu;
    public GameObject SeedMenu;
    public GameObject GemMenu;
    public GameObject ShoeBoxMenu;
    public GameObject IAPMenu;
    public GameObject CloseButton;
    public SettingsMenuManager SettingsMenu;
    /// <summary>
    /// Badge on the menu button that UpdateCardMenu turns on when shoe boxes are waiting and all
    /// areas are open; MainMenuButtonBoxCounter holds the count. Every Show method hides it
    /// together with MainMenuButtonSign.
    /// </summary>
    public GameObject MainMenuButtonBox;
    public Text MainMenuButtonBoxCounter;
    public GameObject MainMenuButtonSign;
    public GameObject CardBoxOpen;
    public GameObject CardBoxGet;
    public Image LockedBoxImage;
    public GameObject CardBoxButton;
    public GameObject CardMenuLocker;
    public GameObject ShoeBoxLocker;
    public GameObject GooglePlayButton;
    public Image CardProgressFiller;
    public Text CardProgressText;
    public Text CardBoxCounter;
    public Transform HomeMenuButton;
    public Transform CoinMenuButton;
    public Transform SeedsMenuButton;
    public Transform GemsMenuButton;
    public Transform IAPMenuButton;
    public Transform CardMenuButton;
    public Transform ShoeBoxMenuButton;
    public Transform SettingsMenuButton;

    /// <summary>
    /// Each of the four sign getters asks QualityManager for its sprite by key on every read, so
    /// nothing is cached here. UpdateCardMenu picks one by the highest card tier.
    /// </summary>
    public Sprite BronzeSign
    {
        get { return QualityManager.Instance.GetSprite("puzzle_cuper"); }
    }

    public Sprite SilverSign
    {
        get { return QualityManager.Instance.GetSprite("puzzle_silver"); }
    }

    public Sprite GoldenSign
    {
        get { return QualityManager.Instance.GetSprite("puzzle_gold"); }
    }

    public Sprite PlatinumSign
    {
        get { return QualityManager.Instance.GetSprite("puzzle_platinum"); }
    }

    public Image PuzzleSign;
    public Text CardDescription;
    public Text PlatinumLevelText;
    public Image PlatinumLevelBack;
    /// <summary>
    /// Taken from MainMenu in Awake; it plays the panel's show, idle and pulse states.
    /// </summary>
    private Animator mainMenuAnimator;
    /// <summary>
    /// Set true by HideAllSubMenus and false at the end of RefreshAll. While it is false,
    /// RefreshAll called without force returns at once.
    /// </summary>
    public bool RefreshOnShow = true;


    /// <summary>
    /// The menu button appears only after the Gain1K tutorial event and outside Harvest mode.
    /// ShowMainMenuButton and HideMainMenuButton do nothing while this is false.
    /// </summary>
    public static bool CanBeShown
    {
        get { return PlayerData.Instance.TutorialEvents.Contains(TutorEvent.Gain1K) && GameManager.Mode != FarmMode.Harvest; }
    }

    #region Unity Methods

    void Awake()
    {
        // MainMenu must carry an Animator; the Show methods and HideMainMenu use this cached
        // reference.
        mainMenuAnimator = MainMenu.GetComponent<Animator>();
    }

    void Start()
    {

    }

    void LateUpdate()
    {
        // Escape closes the menu only while it is open and neither a popup nor the puzzle popup is
        // shown.
        if (Input.GetKeyDown(KeyCode.Escape) &&
            !PopupManager.PopupIsShown &&
            !PuzzlePopup.IsActive &&
            MainMenuManager.IsActive)
        {
            HideMainMenu();
        }
    }


    /// <summary>
    /// Prepares the menu contents without opening the panel: it hides the button alerts and the
    /// button, refreshes the shop items and card progress, then hides every tab. Because
    /// HideAllSubMenus runs after RefreshAll, RefreshOnShow ends up true again, so the next opening
    /// refreshes once more.
    /// </summary>
    public void ImitateMainMenu()
    {
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);
        HideMainMenuButton();
        RefreshAll();
        UpdateCardMenu();
        HideAllSubMenus();

    }

    #endregion Unity Methods



    #region Main Menu Methods

    /// <summary>
    /// Opens the menu on its home tab. ShowHomeMenu does the opening work; the tap sound, alert
    /// hiding, button hiding and finger hide done here are also done by ShowHomeMenu.
    /// </summary>
    public void ShowMainMenu()
    {
        SFX.TapButton();
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);
        HideMainMenuButton();
        ShowHomeMenu();
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Gated: the card tab opens only after Gain1K and while neither the daily double nor the
    /// puzzle popup is up; any other popup is closed instead. The button bounces to 1.1 scale and
    /// back, 0.15 s each way.
    /// </summary>
    public void ShowCardMenu()
    {
        SFX.TapButton();
        if (!PlayerData.Instance.TutorialEvents.Contains(TutorEvent.Gain1K) || PopupManager.DailyDoubleShown || PopupManager.PuzzleShown)
        {
            return;
        }
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        CardMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { CardMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        CardMenu.SetActive(true);
        // The locker overlay covers the card tab until PlayerData reports all areas opened.
        CardMenuLocker.SetActive(!PlayerData.Instance.OpenedAllAreas);

        // When the panel is already open, the call is only a tab switch: no sound, show animation,
        // refresh or income maker change, just the tutorial auto-progress state.
        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        // Places the menu child at y 1900, keeping its x, before the show animation starts; the
        // two-argument Vector3 constructor sets z to 0.
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        // Income makers stay disabled until HideMainMenu enables them again.
        GameManager.Instance.DisableAllIncomeMakers();

        // UpdateCardMenu is queued behind the "ShowMainMenu" animation and RefreshAll behind a
        // 0.45 s delay. IsActive is set only after both are scheduled, so a deferred callback sees
        // the menu as open, and StartPulse/StopPulse inside UpdateCardMenu take effect.
        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
        {
           
            RefreshAll();
        }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Same flow as ShowCardMenu, but with no Gain1K or popup-state gate and no locker.
    /// </summary>
    public void ShowCoinMenu()
    {
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        SFX.TapButton();
        CoinMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { CoinMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        CoinMenu.SetActive(true);

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
            {

                RefreshAll();
            }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Same flow as ShowCoinMenu, for the seed tab.
    /// </summary>
    public void ShowSeedMenu()
    {
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        SFX.TapButton();
        SeedsMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { SeedsMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        SeedMenu.SetActive(true);

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
        {

            RefreshAll();
        }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Gated like ShowCardMenu. Unlike the other tabs, it refreshes the card progress at once, even
    /// on a tab switch. On first open it also shows CloseButton, which no other method here
    /// touches.
    /// </summary>
    public void ShowGemMenu()
    {
        SFX.TapButton();
        if (!PlayerData.Instance.TutorialEvents.Contains(TutorEvent.Gain1K) || PopupManager.DailyDoubleShown || PopupManager.PuzzleShown)
        {
            return;
        }
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        GemsMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { GemsMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        GemMenu.SetActive(true);
        UpdateCardMenu();

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        CloseButton.SetActive(true);
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);

        GameManager.Instance.InvokeWithDelay(() =>
        {

            RefreshAll();
        }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Gated like ShowCardMenu. ShoeBoxLocker covers the tab until all areas are opened.
    /// </summary>
    public void ShowShoeBoxMenu()
    {
        SFX.TapButton();

        if (!PlayerData.Instance.TutorialEvents.Contains(TutorEvent.Gain1K) || PopupManager.DailyDoubleShown || PopupManager.PuzzleShown)
        {
            return;
        }
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        ShoeBoxMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { ShoeBoxMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);
        HideMainMenuButton();
        HideAllSubMenus();
        ShoeBoxMenu.SetActive(true);
        ShoeBoxLocker.SetActive(!PlayerData.Instance.OpenedAllAreas);
        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);

        GameManager.Instance.InvokeWithDelay(()=>
            {

                RefreshAll();
            }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Gated like ShowCardMenu, with no locker.
    /// </summary>
    public void ShowIAPMenu()
    {
        SFX.TapButton();

        if (!PlayerData.Instance.TutorialEvents.Contains(TutorEvent.Gain1K) || PopupManager.DailyDoubleShown || PopupManager.PuzzleShown)
        {
            return;
        }
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        IAPMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { IAPMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        IAPMenu.SetActive(true);

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
            {

                RefreshAll();
            }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// The settings tab opens through SettingsMenuManager.Show rather than SetActive, while
    /// HideAllSubMenus deactivates its GameObject directly.
    /// </summary>
    public void ShowSettingsMenu()
    {
        SFX.TapButton();
        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        SettingsMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { SettingsMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);

        HideMainMenuButton();
        HideAllSubMenus();
        SettingsMenu.Show();

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(false);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();

        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
        {

           
            RefreshAll();
        }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(false);

        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Home tab, and the entry point for ShowMainMenu. Outside Harvest mode it hides the build,
    /// FacebookButtonAnimator and harvest buttons, each only when its GameManager flag allows it.
    /// Unlike the other tabs, it passes true to SwitchAutoProgressState, both on a tab switch and
    /// on first open.
    /// </summary>
    public void ShowHomeMenu()
    {
        SFX.TapButton();

        if (PopupManager.PopupIsShown)
        {
            PopupManager.Instance.ClosePopup();
        }
        HomeMenuButton.DOScale(1.1f, 0.15f).OnComplete(() => { HomeMenuButton.DOScale(1.0f, 0.15f); });
        MainMenuButtonSign.SetActive(false);
        MainMenuButtonBox.SetActive(false);
        HideMainMenuButton();

        if (GameManager.CanBuild && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.BuildButtonAnimator.Play("BuildButtonHide");
        }

        if (GameManager.FBAvailable && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.FacebookButtonAnimator.Play("BuildButtonHide");
        }

        if (GameManager.CanHarvest && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.HarvestButton.Play("HarvestButtonHide");
        }

        HideAllSubMenus();
        HomeMenu.SetActive(true);

        if (IsActive)
        {
            TutorialManager.Instance.SwitchAutoProgressState(true);

            return;
        }

        SFX.PopUpOpen();
        UIManager.Instance.MainMenuChild.transform.position = new Vector3(UIManager.Instance.MainMenuChild.transform.position.x, 1900f);

        MainMenu.SetActive(true);
        GameManager.Instance.DisableAllIncomeMakers();
        GameManager.Instance.InvokeAfterAnim(mainMenuAnimator, "ShowMainMenu", UpdateCardMenu);
        GameManager.Instance.InvokeWithDelay(()=>
            {

                RefreshAll();
            }, 0.45f);
        IsActive = true;
        TutorialManager.Instance.SwitchAutoProgressState(true);
        TutorialManager.Instance.SwitchFingerHide(true);
    }


    /// <summary>
    /// Closes the panel and undoes the first-open work of the Show methods. IsActive is cleared
    /// first, so StopPulse below leaves the animator alone and the panel animation is set by the
    /// "Idle" state played later. The menu button returns only when no popup is shown.
    /// </summary>
    public void HideMainMenu()
    {
        SFX.TapButton();
        SFX.BackToGame();
        TutorialManager.Instance.SwitchAutoProgressState(false);

        MainMenuManager.IsActive = false;
        HideAllSubMenus();

        StopPulse();

        if (!PopupManager.PopupIsShown)
        {
            ShowMainMenuButton();
        }

        // Mirrors ShowHomeMenu's hide animations, under the same conditions.
        if (GameManager.CanBuild && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.BuildButtonAnimator.Play("BuildButtonShow");
        }

        if (GameManager.FBAvailable && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.FacebookButtonAnimator.Play("BuildButtonShow");
        }

        if (GameManager.CanHarvest && GameManager.Mode != FarmMode.Harvest)
        {
            UIManager.Instance.HarvestButton.Play("HarvestButtonShow");
        }

        mainMenuAnimator.Play("Idle");
        // Deactivation waits 0.5 s, after "Idle" has been played. A menu re-opened within that
        // window stays active.
        GameManager.Instance.InvokeWithDelay(() => { if (!IsActive) MainMenu.SetActive(false); }, 0.5f);
        // Re-enables the income makers that the Show methods disabled.
        GameManager.Instance.EnableAllIncomeMakers();

        // Closing the menu in AddFriendFarmers or Build mode calls the matching GameManager
        // switch; other modes are left as they are.
        if (GameManager.Mode == FarmMode.AddFriendFarmers)
        {
            GameManager.Instance.SwitchFriendFarmers();
        }
        else if (GameManager.Mode == FarmMode.Build)
        {
            GameManager.Instance.SwitchBuild();
        }

    }

    #endregion Main Menu Methods



    #region Utilities


    /// <summary>
    /// Deactivates every tab, including the settings GameObject, and marks the shop lists for
    /// refresh. Each Show method calls it before activating its own tab.
    /// </summary>
    private void HideAllSubMenus()
    {

        GemMenu.SetActive(false);
        SeedMenu.SetActive(false);
        CoinMenu.SetActive(false);
        CardMenu.SetActive(false);
        HomeMenu.SetActive(false);
        ShoeBoxMenu.SetActive(false);
        IAPMenu.SetActive(false);
        SettingsMenu.gameObject.SetActive(false);
        RefreshOnShow = true;
    }


    /// <summary>
    /// Calls BuyItemController.Refresh and RefreshSingleCurrency in a fixed order, building fresh
    /// currency lists and, for the later calls, bonus type lists each time. Pass force to refresh
    /// even when RefreshOnShow is false. It runs after the 0.45 s delay on first open and directly
    /// from ImitateMainMenu.
    /// </summary>
    public  void RefreshAll(bool force = false)
    {
        if (!RefreshOnShow && !force)
        {
            return;
        }

        var currencyList = new List<GameCurrency>();
        currencyList.Add(GameCurrency.Seeds);
        BuyItemController.Refresh(currencyList);

        BuyItemController.RefreshSingleCurrency(GameCurrency.Gems);

        currencyList = new List<GameCurrency>();
        currencyList.Add(GameCurrency.RealMoney);
        BuyItemController.Refresh(currencyList);

        //ShoeBox
        currencyList = new List<GameCurrency>();
        currencyList.Add(GameCurrency.Coins);
        var bonusList = new List<BonusType>();
        bonusList.Add(BonusType.AddShoeBoxes);
        BuyItemController.Refresh(currencyList, null, bonusList);

        currencyList = new List<GameCurrency>();
        currencyList.Add(GameCurrency.Seeds);
        currencyList.Add(GameCurrency.Gems);
        currencyList.Add(GameCurrency.Coins);

        bonusList = new List<BonusType>();
        bonusList.Add(BonusType.AddShoeBoxes);
        BuyItemController.Refresh(currencyList, null, bonusList, false);

      

        currencyList = new List<GameCurrency>();
        currencyList.Add(GameCurrency.Seeds);
        currencyList.Add(GameCurrency.Gems);
        currencyList.Add(GameCurrency.Coins);

        bonusList = new List<BonusType>();
        bonusList.Add(BonusType.AddShoeBoxes);
        bonusList.Add(BonusType.NewCard);
        
        BuyItemController.Refresh(currencyList, bonusList);

        // Cleared only after every refresh call; the next call without force does nothing until
        // HideAllSubMenus runs.
        RefreshOnShow = false;
    }


    public void ShowMainMenuButton()
    {
        if (CanBeShown)
        {
            // The callback runs after "MainMenuButtonShow" finishes. If the mode has left Default
            // by then, the button is hidden again through ForceHideMainMenuButton.
            GameManager.Instance.InvokeAfterAnim(MainMenuButton, "MainMenuButtonShow", () =>
            {
                if (GameManager.Mode == FarmMode.Default)
                {
                    TutorialManager.Instance.SwitchAutoProgressState(false);
                    TutorialManager.Instance.SwitchFingerHide(false);
                }
                else
                {
                    ForceHideMainMenuButton();
                }
            });
        }
    }

    public void HideMainMenuButton()
    {
        if (CanBeShown)
        {
            MainMenuButton.Play("MainMenuButtonHide");
        }
    }

    /// <summary>
    /// Hides the button even when CanBeShown is false, and also turns tutorial auto-progress off.
    /// </summary>
    public void ForceHideMainMenuButton()
    {
        MainMenuButton.Play("MainMenuButtonHide");
        TutorialManager.Instance.SwitchAutoProgressState(false);
    }


    /// <summary>
    /// Finds the player's highest card tier and the progress toward it. It then fills the progress
    /// bar, shoe box widgets, tier sign and description, and copies the sign and progress text to
    /// UIManager's Accounting view. incomeMakers.Count is the target count for every tier.
    /// </summary>
    public void UpdateCardMenu()
    {
        var incomeMakers = DbManager.GetIncomeMakerTypes();
        int unlockedCount = 0;
        var puzzlePlusLevel = 0L;
        var maxLevel = AdditionalBonusLevel.Unlocked;
        var levels = new List<AdditionalBonusLevel>();
        // Builds one count per AdditionalBonusLevel value from GetUnlockedIncomeMakersCount; the
        // counts are read below by Unlocked, Bronze, Silver, Gold and Platinum.
        foreach (AdditionalBonusLevel value in Enum.GetValues(typeof(AdditionalBonusLevel)))
        {
            levels.Add(value);
        }

      
        var counts = new Dictionary<AdditionalBonusLevel, int>();
        foreach (var level in levels)
        {
            counts.Add(level, PlayerData.Instance.GetUnlockedIncomeMakersCount(level));
        }

        // Default when no tier is complete: maxLevel stays Unlocked and progress shows the
        // Unlocked count.
        unlockedCount = counts[AdditionalBonusLevel.Unlocked];

        // Checks tiers from the top down. When a tier is complete for every income maker and the
        // next tier has at least one card, progress is shown for the next tier; otherwise it is
        // shown for the complete tier. Example with 10 income makers: Silver 10 and Gold 3 gives
        // maxLevel Gold and "3/10".
        if (counts[AdditionalBonusLevel.Platinum] == incomeMakers.Count)
        {
            maxLevel = AdditionalBonusLevel.Platinum;
            unlockedCount = counts[AdditionalBonusLevel.Platinum];
            // Highest PlatinumLevel among gained Platinum cards whose level is above 0; the loop
            // below starts from it.
            var max = PlayerData.Instance.GainedPuzzleCards.Where(c => c.Level == AdditionalBonusLevel.Platinum && c.PlatinumLevel > 0).OrderByDescending(c => c.PlatinumLevel).First()
                .PlatinumLevel;

            // Walks down from the highest platinum level. The highest level i that has cards, and
            // either is level 1 or sits above a fully complete level i - 1, wins. If no level
            // qualifies, puzzlePlusLevel stays 0.
            for (long i = max; i > 0; --i)
            {
                // Example with 10 income makers and max 3: level 3 has 2 cards but level 2 only 7,
                // so level 3 is skipped. Level 2 has 7 and level 1 has 10, so puzzlePlusLevel
                // becomes 2 and progress reads "7/10".
                var count = PlayerData.Instance.GetUnlockedIncomeMakersCount(AdditionalBonusLevel.Platinum, i);
                if (count > 0)
                {
                    if (i == 1 || PlayerData.Instance.GetUnlockedIncomeMakersCount(AdditionalBonusLevel.Platinum, i - 1) == incomeMakers.Count)
                    {
                        puzzlePlusLevel = i;
                        unlockedCount = count;
                        break;
                    }
                }
            }



        }
        else if (counts[AdditionalBonusLevel.Gold] == incomeMakers.Count)
        {
            maxLevel = AdditionalBonusLevel.Gold;
            unlockedCount = counts[AdditionalBonusLevel.Gold];
            // A single Platinum card moves the display to Platinum, but puzzlePlusLevel stays 0 on
            // this path, so the plain Platinum description is shown.
            if (counts[AdditionalBonusLevel.Platinum] > 0)
            {
                maxLevel = AdditionalBonusLevel.Platinum;
                unlockedCount = counts[AdditionalBonusLevel.Platinum];
            }
        }
        else if (counts[AdditionalBonusLevel.Silver] == incomeMakers.Count)
        {
            maxLevel = AdditionalBonusLevel.Silver;
            unlockedCount = counts[AdditionalBonusLevel.Silver];
            if (counts[AdditionalBonusLevel.Gold] > 0)
            {
                maxLevel = AdditionalBonusLevel.Gold;
                unlockedCount = counts[AdditionalBonusLevel.Gold];
            }
        }
        else if (counts[AdditionalBonusLevel.Bronze] == incomeMakers.Count)
        {
            maxLevel = AdditionalBonusLevel.Bronze;
            unlockedCount = counts[AdditionalBonusLevel.Bronze];

            if (counts[AdditionalBonusLevel.Silver] > 0)
            {
                maxLevel = AdditionalBonusLevel.Silver;
                unlockedCount = counts[AdditionalBonusLevel.Silver];
            }
        }
        else if (counts[AdditionalBonusLevel.Unlocked] == incomeMakers.Count)
        {
            maxLevel = AdditionalBonusLevel.Unlocked;
            unlockedCount = counts[AdditionalBonusLevel.Unlocked];
            if (counts[AdditionalBonusLevel.Bronze] > 0)
            {
                maxLevel = AdditionalBonusLevel.Bronze;
                unlockedCount = counts[AdditionalBonusLevel.Bronze];
            }
        }

        // For 7 of 10 the text reads "7/10" and the fill is 0.7; the float cast keeps the integer
        // division from truncating to 0.
        CardProgressText.text = unlockedCount + "/" + incomeMakers.Count;
        CardProgressFiller.fillAmount = (float)unlockedCount / incomeMakers.Count;

        // With boxes waiting, the open widget replaces the get widget. The menu button badge and
        // the pulse appear only once all areas are opened; otherwise the locked image shows and
        // the pulse stops.
        if (PlayerData.Instance.ShoeBoxCount > 0)
        {
            if (PlayerData.Instance.OpenedAllAreas)
            {
                MainMenuButtonBox.SetActive(true);
            }
            MainMenuButtonBoxCounter.text = PlayerData.Instance.ShoeBoxCount.ToString();
            CardBoxOpen.SetActive(true);
            CardBoxGet.SetActive(false);

            if (PlayerData.Instance.OpenedAllAreas)
            {
                LockedBoxImage.enabled = false;
                StartPulse();
            }
            else
            {
                LockedBoxImage.enabled = true;
                StopPulse();
            }
        }
        else
        {
            // With no boxes, the get widget shows and the panel pulses.
            LockedBoxImage.enabled = false;
            StartPulse();
            CardBoxGet.SetActive(true);
            CardBoxOpen.SetActive(false);
            MainMenuButtonBox.SetActive(false);
        }

        // The sign, description, platinum level badge, Accounting copy and CardBoxCounter change
        // only once at least one card has been gained.
        if (PlayerData.Instance.GainedPuzzleCards.Count > 0)
        {
            switch (maxLevel)
            {
                case AdditionalBonusLevel.Bronze:
                    PuzzleSign.overrideSprite = BronzeSign;
                    PuzzleSign.sprite = PuzzleSign.overrideSprite;
                    CardDescription.text = TF.Get("Main.FarmMastery.BronzeCrops.text");
                    break;

                case AdditionalBonusLevel.Silver:
                    PuzzleSign.overrideSprite = SilverSign;
                    PuzzleSign.sprite = PuzzleSign.overrideSprite;
                    CardDescription.text = TF.Get("Main.FarmMastery.SilverCrops.text");
                    break;

                case AdditionalBonusLevel.Gold:
                    PuzzleSign.overrideSprite = GoldenSign;
                    PuzzleSign.sprite = PuzzleSign.overrideSprite;
                    CardDescription.text = TF.Get("Main.FarmMastery.GoldCrops.text");
                    break;

                case AdditionalBonusLevel.Platinum:
                    PuzzleSign.overrideSprite = PlatinumSign;
                    PuzzleSign.sprite = PuzzleSign.overrideSprite;
                    CardDescription.text = (puzzlePlusLevel > 0) ? TF.Get("Main.FarmMastery.PlatinumLevel.text") : TF.Get("Main.FarmMastery.PlatinumCrops.text");
                    break;

                default:
                    // Unlocked keeps whatever sprite PuzzleSign already has and only changes the
                    // text.
                    CardDescription.text = TF.Get("Main.FarmMastery.UnlockedCrops.text");
                    break;
            }

            // The level badge shows only for the platinum sub-level found by the loop above.
            if (puzzlePlusLevel > 0)
            {
                PlatinumLevelBack.enabled = true;
                PlatinumLevelText.enabled = true;
                PlatinumLevelText.text = puzzlePlusLevel.ToString();
            }
            else
            {
                PlatinumLevelBack.enabled = false;
                PlatinumLevelText.enabled = false;
            }

            // Mirrors the chosen sprite and the "n/total" text onto the Accounting view.
            UIManager.Instance.Accounting.PuzzleSign.overrideSprite = PuzzleSign.sprite;
            UIManager.Instance.Accounting.PuzzleSign.sprite = UIManager.Instance.Accounting.PuzzleSign.overrideSprite;
            UIManager.Instance.Accounting.PuzzleCounter.text = CardProgressText.text;
            CardBoxCounter.text = PlayerData.Instance.ShoeBoxCount.ToString();
        }
    }

    /// <summary>
    /// Turns on the alert sign on the menu button; each Show method and ImitateMainMenu turn it off
    /// again.
    /// </summary>
    public void ShowAlert()
    {
        MainMenuButtonSign.SetActive(true);
    }

    public void HideAlert()
    {
        MainMenuButtonSign.SetActive(false);
    }

    /// <summary>
    /// Plays only while the menu is open, so calls made while it is closed are ignored.
    /// </summary>
    private void StartPulse()
    {
        if (MainMenuManager.IsActive)
        {
            mainMenuAnimator.Play("MainMenuIdlePulse");
        }
    }


    /// <summary>
    /// Same IsActive guard as StartPulse; it returns the open panel to "MainMenuIdle".
    /// </summary>
    private void StopPulse()
    {
        if (MainMenuManager.IsActive)
        {
            mainMenuAnimator.Play("MainMenuIdle");
        }
    }
    #endregion Utilities

    public void OnApplicationPause(bool paused)
    {
    }

}

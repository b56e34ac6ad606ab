/*
 * Drives the pet game's on-screen interface as a Unity component. Each frame it copies the pet's
 * stats into the header, maps Escape to quitting or returning home, and reacts to pet state
 * changes by restyling the footer and enabling or disabling its buttons. Screens follow one
 * pattern: SetBackgroundPanels closes every panel owned by the LanguageManager, resets the
 * container icons and shows the dark background, then a Show method enables one panel and swaps
 * its button to an "Active" sprite loaded from Resources. HomeScreen undoes this through
 * CleanScreen. State is shared through GameData.instance (coins, flags, the pet) and PlayerPrefs
 * keys such as "reward", "population" and the promo flags.
 */
using DG.Tweening;
using Soomla.Store;
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UIManager : MonoBehaviour
{
	/// <summary>
	/// Decides what Escape does in Update: true quits the application, false returns home.
	/// HomeScreen sets it true and SetBackgroundPanels sets it false; the container toggles alone
	/// do not change it.
	/// </summary>
	public bool inHomeScreen = true;
	public PetManager petManager;

	[HideInInspector]
	public MainGameManager mainGameManger;

	/// <summary>
	/// Filled in Awake from the LanguageManager on the same GameObject. Nearly every panel,
	/// localized string, input field and toggle used here is reached through it.
	/// </summary>
	[HideInInspector]
	public LanguageManager language;

	/// <summary>
	/// Replaced in Start by AdsManager.instance. CleanScreen skips its banner calls when it is
	/// null.
	/// </summary>
	public AdsManager adsManager;
	/// <summary>
	/// Cached from GameData in Start. RefreshUI and most handlers dereference it, so they rely on
	/// Start having run before the first Update, which Unity guarantees.
	/// </summary>
	private Pet _pet;

    public Text hungerPercent;
    public Text energyPercent;
    public Text healthPercent;
    public Text happinessPercent;

	public Text weightValue;
	/// <summary>
	/// Filled by RefreshUI with the alive-witness counter followed by a literal "0%", so a counter
	/// of 7 reads "70%".
	/// </summary>
	public Text witnessValue;
	public Text coinsValue;

	/// <summary>
	/// Only CleanBarsContainersImages touches these, and it only disables them.
	/// </summary>
	public Image healthBarContainer;
	public Image hungerBarContainer;
	public Image energyBarContainer;

	/// <summary>
	/// Enabled and disabled together with the footer buttons by SetButtonInteractable.
	/// </summary>
	public Button headerButton;
	public Button witnessHeaderButton;
	public Button healHeaderButton;

	public GameObject footerButtons;
	/// <summary>
	/// These footer Images are expected to carry a Button component, which SetButtonInteractable
	/// fetches with GetComponent. LoadSprite swaps their sprites between the default, "Active" and
	/// "Inactive" art.
	/// </summary>
	public Image foodButton;
	public Image witnessButton;
	public Image activitiesButton;
	public Image miniGamesButton;
	public Image inventoryButton;
	public Image infoButton;
	public Image nameButton;

	public Slider levelBar;
	public Text level;

	/// <summary>
	/// Each footer toggle shows one of these containers and hides it again; CloseContainers hides
	/// all five at once.
	/// </summary>
	public GameObject foodContainer;
	public GameObject miniGamesContainer;
	public GameObject activityContainer;
	public GameObject inventoryContainer;
	public GameObject infoContainer;

	/// <summary>
	/// SetBackgroundPanels hides shareButton, editButton and CloudButton, and HomeScreen shows them
	/// again.
	/// </summary>
	public GameObject shareButton;
	public GameObject editButton;
	public GameObject closeEditModeButton;
	public GameObject CloudButton;

	/// <summary>
	/// Mini-game buttons. SetToDefaultImageButtonOnContainers restores their default sprites, and
	/// ShowMiniGamePanel highlights the chosen one.
	/// </summary>
	public Image roguelikeButton;
	public Image bouncyButton;
	public Image stickButton;
	public Image lockButton;
	public Image brickUpButton;
	public Image circleButton;
	public Image shootButton;

	public Image cartButton;
	public Image achievementsButton;
	public Image helpButton;
	public Image languageButton;
	public Image skinButton;
	public Image staticsButton;
	public Image aboutButton;
	public Image settingsButton;

	/// <summary>
	/// Activity buttons, highlighted one at a time by ShowActivitiesPanel.
	/// </summary>
	public Image destroyCitiesButton;
	public Image nightmareButton;
	public Image praysButton;
	public Image sinkBoatButton;

	/// <summary>
	/// Food buttons, highlighted one at a time by ShowFoodPanel.
	/// </summary>
	public Image tritonButton;
	public Image fishButton;
	public Image menButton;
	public Image womanButton;
	public Image witnessFoodButton;

	/// <summary>
	/// Favorite-food markers. FoodButtonToggle hides all of them, then shows only the one matching
	/// the pet's favoriteFood.
	/// </summary>
	public GameObject tritonFavImg;
	public GameObject fishFavImg;
	public GameObject menFavImg;
	public GameObject womanFavImg;
	public GameObject witnessFavImg;

	public GameObject blackBackground;

	/// <summary>
	/// WitnessSetup indexes both arrays from 0 to 9, so each needs at least ten entries, matching
	/// the pet's witness and witnessStatus arrays.
	/// </summary>
	public Text[] witnessNameText;
	public Image[] witnessButtonImg;
	public Sprite witnessAlive;
	public Sprite witnessDead;

	public Text activityWeightText;
	public Text activityEnergyText;
	public Text activityHealthText;
	public Text activityCoinsText;
	/// <summary>
	/// Its who string is set to the activity name so the confirm button knows which activity was
	/// previewed; confirmButtonFoodWho does the same for food.
	/// </summary>
	public WhoCallMe confirmButtonActivityWho;

	public WhoCallMe confirmButtonFoodWho;
	public Text foodWeightText;
	public Text foodHungerText;
	public Text foodHappinessText;
	public Text foodCoinsText;

	/// <summary>
	/// Last pet state Update has seen. Comparing against it runs the state-change handlers once per
	/// change instead of on every frame.
	/// </summary>
	private Pet.enState _lastStateChecked;

	public AudioSource source;
	public AudioClip buttonPressSound;
	public AudioClip randomPlaySound;
	public AudioClip buyItem;

    /// <summary>
    /// Reads petManager.mainGameManager, so petManager must be assigned in the inspector.
    /// GetComponent only finds a LanguageManager on this same GameObject.
    /// </summary>
    private void Awake()
    {
        mainGameManger = petManager.mainGameManager;
        language = GetComponent<LanguageManager>();
    }

    /// <summary>
    /// Order matters. On a first run the "reward" key is written before ShowRewardPanel runs, so
    /// the reward panel is skipped and the start panel stays up with its 100 starting coins. Only
    /// the value 1 turns on the sound and notification toggles. Seeding _lastStateChecked last
    /// keeps the first Update from treating the current state as a change.
    /// </summary>
    public void Start()
	{
		adsManager = AdsManager.instance;
		_pet = GameData.instance.pet;

		if (GameData.instance.isFirstTime)
		{
			PlayerPrefs.SetInt("reward", 1);
			GameData.instance.AddCoins(100);
			ShowStartGamePanel();
		}

		ShowRewardPanel();

		if (GameData.instance.areSoundsOn == 1)
		{
			language.soundsToggle.isOn = true;
		}
		else
		{
			language.soundsToggle.isOn = false;
		}

		if (GameData.instance.areNotificationsOn == 1)
		{
			language.notificationToggle.isOn = true;
		}
		else
		{
			language.notificationToggle.isOn = false;
		}

		_lastStateChecked = _pet.state;
	}

	public void Update()
	{
		RefreshUI();

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (inHomeScreen)
			{ 
				Application.Quit();
			}
			else
			{
				HomeScreen();
			}
		}

		// Runs only when the state differs from the last frame. It first restyles the footer for
		// the new action, then recomputes which buttons are clickable.
		if (_lastStateChecked != _pet.state)
		{
			_lastStateChecked = _pet.state;
			ChangeSpriteWhenAction();
			SetAllButtonInteractable();
		}
	}
	
	/// <summary>
	/// Rebuilds every header string each frame from the pet and GameData, so any stat change
	/// appears within one frame. The level shows as "L" plus the number, so 5 reads "L5".
	/// </summary>
	public void RefreshUI()
	{
		//HEADER UI
        hungerPercent.text = _pet.hungerBar+"%";
        energyPercent.text = _pet.energyBar+"%";
        healthPercent.text = _pet.healthBar+"%";
        happinessPercent.text = _pet.happinessBar + "%";

		weightValue.text = _pet.weight.ToString();
		witnessValue.text = _pet.witnessAliveCounter.ToString()+"0%";
		coinsValue.text = GameData.instance.coins.ToString();

		levelBar.value = _pet.levelBar;
		level.text = "L"+_pet.level.ToString();
		UpdateName();
	}

	/// <summary>
	/// Fills the ten witness slots. A status of 0 gets the dead sprite and any other value gets the
	/// alive sprite.
	/// </summary>
	public void WitnessSetup()
	{
		for (int i = 0; i < 10; i++)
		{
			witnessNameText[i].text = _pet.witness[i];

			if (_pet.witnessStatus[i] == 0)
			{
				witnessButtonImg[i].sprite = witnessDead;
			}
			else
			{
				witnessButtonImg[i].sprite = witnessAlive;
			}
		}
	}

	/// <summary>
	/// Loads the sprite by name from a Resources folder. When no asset matches, Resources.Load
	/// returns null and the image is cleared. Any exception, such as one from a null imageP, is
	/// swallowed and leaves the image unchanged.
	/// </summary>
	public void LoadSprite(Image imageP, string spriteName)
	{
		try { imageP.sprite = Resources.Load<Sprite>(spriteName); } catch { }
	}

	/// <summary>
	/// Resets visuals to the home layout: panels, containers, edit mode, the container and footer
	/// icons, the background and both banners. It leaves inHomeScreen and button interactivity
	/// alone, which HomeScreen handles.
	/// </summary>
	public void CleanScreen()
	{
		ClosePanels();
		CloseContainers();
		CloseEditMode();
		SetToDefaultImageButtonOnContainers();
		SetToDefaultImageButtonFooter();
		blackBackground.SetActive(false);
		if (adsManager != null)
		{
			adsManager.HideBanner();
			adsManager.HideBannerBottom();
		}
    }

	/// <summary>
	/// Re-enables every button whatever state the pet is in, and restores the top buttons that
	/// SetBackgroundPanels hid.
	/// </summary>
	public void HomeScreen()
	{
		CleanScreen();
		inHomeScreen = true;
		blackBackground.SetActive(false);
		SetButtonInteractable(true);
		editButton.SetActive(true);
		CloudButton.SetActive(true);
		shareButton.SetActive(true);
	}

	/// <summary>
	/// rewardPanel and startGamePanel are not hidden here, so opening another screen leaves them as
	/// they are.
	/// </summary>
	public void ClosePanels()
	{
		language.SelectSkinPanel.SetActive(false);
		language.startMiniGamePanel.SetActive(false);
		language.achievementsPanel.SetActive(false);
		language.IAPPanel.SetActive(false);
		language.helpPanel.SetActive(false);
		language.languagePanel.SetActive(false);
		language.staticsPanel.SetActive(false);
		language.aboutPanel.SetActive(false);
		language.settingsPanel.SetActive(false);
		language.renameNamePanel.SetActive(false);
		language.resetGamePanel.SetActive(false);
		language.waitForConnectionPanel.SetActive(false);
		language.purchaseFailedPanel.SetActive(false);
		language.thanksForPurchasePanel.SetActive(false);
		language.loadingPanel.SetActive(false);
		language.activitiesPanel.SetActive(false);
		language.foodPanel.SetActive(false);
		language.witnessPanel.SetActive(false);
		language.renameWitnessPanel.SetActive(false);
		language.noMoneyPanel.SetActive(false);
		language.buyWitnessPanel.SetActive(false);
		language.cloudPanel.SetActive(false);
		language.promoCodePanel.SetActive(false);
	}

	private void CloseContainers()
	{
		foodContainer.SetActive(false);
		miniGamesContainer.SetActive(false);
		activityContainer.SetActive(false);
		inventoryContainer.SetActive(false);
		infoContainer.SetActive(false);
	}

    /// <summary>
    /// SetBackgroundPanels calls this before each Show method highlights its own icon. Resetting
    /// must happen first, or a previously highlighted icon would stay active.
    /// </summary>
    private void SetToDefaultImageButtonOnContainers()
    {
        LoadSprite(staticsButton, "staticsIcon");
        LoadSprite(aboutButton, "aboutIcon");
        LoadSprite(settingsButton, "settingsIcon");
        LoadSprite(helpButton, "helpIcon");
        LoadSprite(languageButton, "langInactive");
        LoadSprite(cartButton, "cart");
        LoadSprite(achievementsButton, "achievements");
        LoadSprite(roguelikeButton, "gameIcon");
        LoadSprite(bouncyButton, "bouncyIcon");
        LoadSprite(stickButton, "stickIcon");
        LoadSprite(brickUpButton, "BrickUpIcon");
        LoadSprite(circleButton, "CircleDefault");
        LoadSprite(shootButton, "shootgameInactive");
        LoadSprite(destroyCitiesButton, "cities");
        LoadSprite(nightmareButton, "nightmare");
        LoadSprite(praysButton, "prays");
        LoadSprite(sinkBoatButton, "sink");
        LoadSprite(tritonButton, "triton");
        LoadSprite(fishButton, "fish");
        LoadSprite(menButton, "men");
        LoadSprite(womanButton, "womanDefault");
        LoadSprite(witnessFoodButton, "witnessDefault");
        LoadSprite(skinButton, "skinBtnDisabled");
        LoadSprite(lockButton, "lockIconInactive");
        LoadSprite(skinButton, "skinBtnDisabled");
    }

    /// <summary>
    /// Default footer art, used when the buttons are clickable. SetToActiveImageButtonFooter loads
    /// the "Inactive" art used when they are disabled.
    /// </summary>
    private void SetToDefaultImageButtonFooter()
    {
        LoadSprite(foodButton, "foodIcon");
        LoadSprite(infoButton, "infoIcon");
        LoadSprite(activitiesButton, "activities");
        LoadSprite(miniGamesButton, "playIcon");
        LoadSprite(inventoryButton, "inventory");
        LoadSprite(witnessButton, "prays");
    }

    private void SetToActiveImageButtonFooter()
    {
        LoadSprite(foodButton, "foodIconInactive");
        LoadSprite(infoButton, "infoIconInactive");
        LoadSprite(activitiesButton, "activitiesInactive");
        LoadSprite(miniGamesButton, "playIconInactive");
        LoadSprite(inventoryButton, "inventoryInactive");
        LoadSprite(witnessButton, "praysInactive");
    }

    /// <summary>
    /// Shared preamble for every panel screen. It must run before the target panel is enabled,
    /// because ClosePanels would otherwise hide that panel again.
    /// </summary>
    public void SetBackgroundPanels()
	{
		ClosePanels();
        SetToDefaultImageButtonOnContainers();
        inHomeScreen = false;
		blackBackground.SetActive(true);
		shareButton.SetActive(false);
		editButton.SetActive(false);
		CloudButton.SetActive(false);
	}

	/// <summary>
	/// SetAllButtonInteractable runs after the preamble so the footer matches the pet's current
	/// state.
	/// </summary>
	public void ShowStartGamePanel()
	{
		SetBackgroundPanels();
		language.startGamePanel.SetActive(true);
		SetAllButtonInteractable();
	}

	/// <summary>
	/// Preview only; nothing is applied to the pet here. When the item is the pet's favorite, the
	/// shown hunger gets +5 and happiness +10, so a hunger value of 20 displays "+25". A name
	/// outside the five cases highlights no button.
	/// </summary>
	public void ShowFoodPanel(string foodName, int weightValue, int energyValue, int hungerValue, int healthValue, int happinessValue, int coinsValue)
	{
		SetBackgroundPanels();

		if (foodName == _pet.favoriteFood)
		{
			hungerValue += 5;
			happinessValue += 10;
		}

		// Positive values get an explicit plus sign. Zero and negative values keep their own
		// formatting: 0 shows "0" and -3 shows "-3".
		foodWeightText.text = weightValue > 0 ? ("+" + weightValue.ToString()) : weightValue.ToString();
		foodHungerText.text = hungerValue > 0 ? ("+" + hungerValue.ToString()) : hungerValue.ToString();
		foodHappinessText.text = happinessValue > 0 ? ("+" + happinessValue.ToString()) : happinessValue.ToString();
		foodCoinsText.text = coinsValue > 0 ? ("+" + coinsValue.ToString()) : coinsValue.ToString();

		language.foodPanel.SetActive(true);
		confirmButtonFoodWho.who = foodName;

		switch (foodName)
		{
			case "triton":
				LoadSprite(tritonButton, "tritonActive");
				break;
			case "fish":
				LoadSprite(fishButton, "fishActive");
				break;
			case "men":
				LoadSprite(menButton, "menActive");
				break;
			case "woman":
				LoadSprite(womanButton, "womanActive");
				break;
			case "witness":
				LoadSprite(witnessFoodButton, "witnessActive");
				break;
		}
	}

	/// <summary>
	/// Same preview pattern as food, with no favorite bonus. The names are matched
	/// case-sensitively, so "prays" would highlight nothing.
	/// </summary>
	public void ShowActivitiesPanel(string activityName, int weightValue, int energyValue, int hungerValue, int healthValue, int witnessValue, int coinsValue)
	{
		SetBackgroundPanels();
		activityWeightText.text = weightValue > 0 ? ("+" + weightValue.ToString()) : weightValue.ToString();
		activityEnergyText.text = energyValue > 0 ? ("+" + energyValue.ToString()) : energyValue.ToString();
		activityHealthText.text = healthValue > 0 ? ("+" + healthValue.ToString()) : healthValue.ToString();
		activityCoinsText.text = coinsValue > 0 ? ("+" + coinsValue.ToString()) : coinsValue.ToString();
		language.activitiesPanel.SetActive(true);
		confirmButtonActivityWho.who = activityName;

		switch (activityName)
		{
			case "DestroyCities":
				LoadSprite(destroyCitiesButton, "citiesActive");
				break;
			case "Nightmare":
				LoadSprite(nightmareButton, "nightmareActive");
				break;
			case "Prays":
				LoadSprite(praysButton, "praysActive");
				break;
			case "SinkBoats":
				LoadSprite(sinkBoatButton, "sinkActive");
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// CleanScreen runs first so the containers close and the footer icons reset, then
	/// SetBackgroundPanels marks the screen as non-home. The percentage is the alive counter times
	/// ten, so 4 shows "40%".
	/// </summary>
	public void ShowWitnessPanel()
    {
		CleanScreen();
		SetBackgroundPanels();
		WitnessSetup();
		language.witnessPanel.SetActive(true);
		language.witnessPanelText.text = language.witnessPanelString + (_pet.witnessAliveCounter * 10).ToString() + "%";
	}

	/// <summary>
	/// The name checks are independent. A name matching none of them still opens the panel, but its
	/// text and confirm target keep their previous values.
	/// </summary>
	public void ShowMiniGamePanel(string name)
	{
		SetBackgroundPanels();
		language.startMiniGamePanel.SetActive(true);

		if (name == "RogueLike")
		{
			LoadSprite(roguelikeButton, "gameIconActive");
			language.startMiniGamePanelText.text = LanguageManager.ROGUELIKE_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "RogueLike";
		}

		if (name == "Bouncy")
		{
			LoadSprite(bouncyButton, "bouncyIconActive");
			language.startMiniGamePanelText.text = LanguageManager.BOUNCY_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Bouncy";
		}

		if (name == "Stick")
		{
			LoadSprite(stickButton, "stickIconActive");
			language.startMiniGamePanelText.text = LanguageManager.STICK_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Stick";
		}

		if (name == "Lock")
		{
			LoadSprite(lockButton, "lockIconActive");
			language.startMiniGamePanelText.text = LanguageManager.LOCK_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Lock";
		}

		if (name == "BrickUp")
		{
			LoadSprite(brickUpButton, "BrickUpIconActive");
			language.startMiniGamePanelText.text = LanguageManager.BRICKUP_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "BrickUp";
		}

		if (name == "Circle")
		{
			LoadSprite(circleButton, "CircleActive");
			language.startMiniGamePanelText.text = LanguageManager.CIRCLE_START_TEXT;
			language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Circle";
		}

        if (name == "Shoot")
        {
            LoadSprite(shootButton, "shootgameActive");
            language.startMiniGamePanelText.text = LanguageManager.SHOOT_START_TEXT;
            language.confirmPlayMiniGameButton.GetComponent<WhoCallMe>().who = "Shoot";
        }
    }

	public void ShowPromoPanel()
	{
		SetBackgroundPanels();
		LoadSprite(achievementsButton, "achievementsActive");
		language.promoCodePanel.SetActive(true);
	}

	/// <summary>
	/// Hides both purchase buttons first, then shows exactly one depending on whether ad removal
	/// was already bought.
	/// </summary>
	public void ShowIAPPanel()
	{
		SetBackgroundPanels();
		LoadSprite(cartButton, "cartActive");
		language.IAPPanel.SetActive(true);
		ClearAllButtonsOnIAPPanel();

		if (GameData.instance.removeAdsWasPurchased)
		{
			language.alreadyPurchasedButtonAds.SetActive(true);
		}
		else
		{
			language.removeAdsButton.SetActive(true);
		}

		language.restorePurchase.SetActive(false);
	}

	public void ShowSkinPanel()
	{
		SetBackgroundPanels();
		ClosePanels();
		language.SelectSkinPanel.SetActive(true);
		LoadSprite(skinButton, "skinBtnActive");
	}

	public void ShowLanguagePanel()
	{
		SetBackgroundPanels();
		ClosePanels();
		language.languagePanel.SetActive(true);
		LoadSprite(languageButton, "langActive");
	}

	public void ShowHelpPanel()
	{
		SetBackgroundPanels();
		ClosePanels();
		language.helpPanel.SetActive(true);
		LoadSprite(helpButton, "helpIconActive");
	}

	/// <summary>
	/// Fills the statistics text before the panel becomes visible.
	/// </summary>
	public void ShowStaticsPanel()
	{
		RefreshInfoPanel();
		SetBackgroundPanels();
		language.staticsPanel.SetActive(true);
		LoadSprite(staticsButton, "staticsIconActive");
	}

	public void ShowAboutUsPanel()
	{
		SetBackgroundPanels();
		LoadSprite(aboutButton, "aboutIconActive");
		language.aboutPanel.SetActive(true);
	}

	public void ShowSettingsPanel()
	{
		SetBackgroundPanels();
		LoadSprite(settingsButton, "settingsIconActive");
		language.settingsPanel.SetActive(true);
	}

	/// <summary>
	/// Shown at most once: it returns as soon as the "reward" key exists, and CloseRewardPanel
	/// writes that key. The reward is population / 200, rounded and raised to at least 100: 30000
	/// gives 150, and 10000 gives 50, which becomes 100. rewardPanelString needs at least two '#'
	/// separators, or indexing rewardString[2] throws.
	/// </summary>
	public void ShowRewardPanel()
	{
		if (PlayerPrefs.HasKey("reward"))
		{
			return;
		}

		SetBackgroundPanels();
		language.rewardPanel.SetActive(true);
		// PlayerPrefs.GetInt returns 0 for a missing key, which yields the minimum reward of 100.
		int reward = Mathf.RoundToInt(PlayerPrefs.GetInt("population") / 200f);

		if (reward < 100)
		{
			reward = 100;
		}

		var rewardString = language.rewardPanelString.Split('#');
		language.rewardPanelText.text = rewardString[0]+ " "+ PlayerPrefs.GetInt("population") + " "+ rewardString[1]+" " + reward + " " +rewardString[2];
		// The buttons stay disabled until CloseRewardPanel goes through HomeScreen.
		SetButtonInteractable(false);
	}

	public void ShowWaitingForConnectionPanel()
	{
		SetBackgroundPanels();
		language.waitForConnectionPanel.SetActive(true);
	}

	public void ShowThanksForPurchasePanel()
	{
		SetBackgroundPanels();
		language.waitForConnectionPanel.SetActive(false);
		language.thanksForPurchasePanel.SetActive(true);
	}

	/// <summary>
	/// The buttons stay disabled until OnClickAcceptButtonOnFailedPurchased re-enables them.
	/// </summary>
	public void ShowPurchaseFailedPanel()
	{
		SetBackgroundPanels();
		language.waitForConnectionPanel.SetActive(false);
		language.purchaseFailedPanel.SetActive(true);
		SetButtonInteractable(false);
	}

	/// <summary>
	/// Swaps the settings panel for the reset panel without the shared preamble, so the background
	/// and home flag stay as they were. CloseDeepSleepPanel reverses the swap.
	/// </summary>
	public void ShowResetGamePanel()
	{
		PlayPressedButtonSound();
		language.settingsPanel.SetActive(false);
		language.resetGamePanel.SetActive(true);
	}

	/// <summary>
	/// The current name goes into the input's placeholder, not its text.
	/// </summary>
	public void ShowRenamePanel()
	{
		SetBackgroundPanels();
		ClosePanels();
		language.renameNamePanel.SetActive(true);
		SetActualNameOnInput();
	}

	public void ShowLoadingPanel()
	{
		SetBackgroundPanels();
		language.loadingPanel.SetActive(true);
	}

	public void ShowNoMoneyPanel()
	{
		SetBackgroundPanels();
		language.noMoneyPanel.SetActive(true);
	}

	public void ShowActivityContainer()
	{
		activityContainer.SetActive(true);
		LoadSprite(activitiesButton, "activitiesActive");
	}

	/// <summary>
	/// The edit elements appear only when GameData.inEditMode is already true; OnClickEditButton
	/// sets it before calling this.
	/// </summary>
	public void ShowEditMode()
	{
		if (GameData.instance.inEditMode)
		{
			petManager.indicatorManager.editElements.SetActive(true);
		}
		
		editButton.SetActive(false);
		closeEditModeButton.SetActive(true);
	}

	/// <summary>
	/// Clears the edit flag. The edit button stays hidden while the game is still on its first run.
	/// </summary>
	public void CloseEditMode()
	{
		petManager.indicatorManager.editElements.SetActive(false);
		GameData.instance.inEditMode = false;
		if (!GameData.instance.isFirstTime)
		{
			editButton.SetActive(true);
		}

		closeEditModeButton.SetActive(false);
	}

	public void CloseDeepSleepPanel()
	{
		PlayPressedButtonSound();
		language.resetGamePanel.SetActive(false);
		language.settingsPanel.SetActive(true);
	}

	/// <summary>
	/// Recomputes the same amount ShowRewardPanel displayed: max(100, round(population / 200)).
	/// Writing the key first keeps the panel from reappearing. HomeScreen restores the buttons
	/// before the GameData update runs.
	/// </summary>
	public void CloseRewardPanel()
	{
		PlayerPrefs.SetInt("reward", 1);
		language.rewardPanel.SetActive(false);
		int reward = Mathf.RoundToInt(PlayerPrefs.GetInt("population") / 200f);

		if (reward < 100)
		{
			GameData.instance.AddCoins(100);
		}
		else
		{
			GameData.instance.AddCoins(reward);
		}

		HomeScreen();
		GameData.instance.OldVersionsUpdates();
	}

	public void CloseButton()
    {
		PlayPressedButtonSound();
		HomeScreen();
    }

	/// <summary>
	/// Toggles on the container's visibility. Opening runs CleanScreen, hides every favorite marker
	/// and then shows only the one for the current favorite; an unrecognized favorite shows none.
	/// </summary>
	public void FoodButtonToggle()
	{
		PlayPressedButtonSound();
		if (foodContainer.activeSelf)
		{
			HomeScreen();
			foodContainer.SetActive(false);
			LoadSprite(foodButton, "foodIcon");
		}
		else
		{
			CleanScreen();
			tritonFavImg.SetActive(false);
			fishFavImg.SetActive(false);
			menFavImg.SetActive(false);
			womanFavImg.SetActive(false);
			witnessFavImg.SetActive(false);
			foodContainer.SetActive(true);

			if (_pet.favoriteFood == "triton")
			{
				tritonFavImg.SetActive(true);
			}
			else if (_pet.favoriteFood == "fish")
			{
				fishFavImg.SetActive(true);
			}
			else if (_pet.favoriteFood == "men")
			{
				menFavImg.SetActive(true);
			}
			else if (_pet.favoriteFood == "woman")
			{
				womanFavImg.SetActive(true);
			}
			else if (_pet.favoriteFood == "witness")
			{
				witnessFavImg.SetActive(true);
			}

			LoadSprite(foodButton, "foodIconActive");
		}
	}

	public void ActivityButtonToggle()
	{
		PlayPressedButtonSound();
		if (activityContainer.activeSelf)
		{
			HomeScreen();
			activityContainer.SetActive(false);
			LoadSprite(activitiesButton, "activities");
		}
		else
		{
			CleanScreen();
			activityContainer.SetActive(true);
			LoadSprite(activitiesButton, "activitiesActive");
		}
	}

	public void WitnessButtonToggle()
	{
		PlayPressedButtonSound();
		if (language.witnessPanel.activeSelf)
		{
			HomeScreen();
		}
		else
		{
			ShowWitnessPanel();
			LoadSprite(witnessButton, "praysActive");
		}
	}

	public void MiniGamesButtonToggle()
	{
		PlayPressedButtonSound();
		if (miniGamesContainer.activeSelf)
		{
			HomeScreen();
			miniGamesContainer.SetActive(false);
			LoadSprite(miniGamesButton, "playIcon");
		}
		else
		{
			CleanScreen();
			miniGamesContainer.SetActive(true);
			LoadSprite(miniGamesButton, "playIconActive");
		}
	}

	/// <summary>
	/// Opening the inventory also opens the purchase panel, which makes the screen non-home.
	/// </summary>
	public void InventoryButtonToggle()
	{
		PlayPressedButtonSound();
		if (inventoryContainer.activeSelf)
		{
			HomeScreen();
			inventoryContainer.SetActive(false);
			LoadSprite(inventoryButton, "inventory");
		}
		else
		{
			CleanScreen();
			inventoryContainer.SetActive(true);
			LoadSprite(inventoryButton, "inventoryActive");
			ShowIAPPanel();
		}
	}

	/// <summary>
	/// Opening the info container also fills and shows the statistics panel and requests the ad
	/// banner.
	/// </summary>
	public void InfoButtonToggle()
	{
        PlayPressedButtonSound();
        if (infoContainer.activeSelf)
        {
            HomeScreen();
            infoContainer.SetActive(false);
            LoadSprite(infoButton, "infoIcon");
        }
        else
        {
            CleanScreen();
            infoContainer.SetActive(true);
            LoadSprite(infoButton, "infoIconActive");
            ShowStaticsPanel();
            adsManager.ShowBanner();
        }
    }

	/// <summary>
	/// With no pet, or while it sleeps, the buttons keep their current state. Idle enables them,
	/// and any other state disables them.
	/// </summary>
	public void SetAllButtonInteractable()
	{
		if (_pet == null)
		{
			return;
		}

		if (_pet.state == Pet.enState.sleeping)
		{
			return;
		}

		bool value = false;

		if (_pet.state == Pet.enState.idle)
		{
			value = true;
		}

		SetButtonInteractable(value);
	}

	/// <summary>
	/// This also overwrites the footer sprites: disabled loads the "Inactive" set and enabled loads
	/// the default set, replacing any highlight.
	/// </summary>
	public void SetButtonInteractable(bool value)
	{
		activitiesButton.GetComponent<Button>().interactable = value;
		foodButton.GetComponent<Button>().interactable = value;
		miniGamesButton.GetComponent<Button>().interactable = value;
		infoButton.GetComponent<Button>().interactable = value;
		inventoryButton.GetComponent<Button>().interactable = value;
		nameButton.GetComponent<Button>().interactable = value;
		witnessButton.GetComponent<Button>().interactable = value;
		headerButton.interactable = value;
		witnessHeaderButton.interactable = value;
		healHeaderButton.interactable = value;

		if (!value)
		{
			SetToActiveImageButtonFooter();
		}
		else
		{
			SetToDefaultImageButtonFooter();
		}
	}

	/// <summary>
	/// The buttons stay disabled after the purchase request until something re-enables them, such
	/// as HomeScreen or the failed-purchase accept button.
	/// </summary>
	public void OnClickRemoveAdsButton()
	{
		PlayPressedButtonSound();
		StoreManager.instance.PurchaseProduct();
		SetButtonInteractable(false);
		CloseContainers();
	}

	public void OnClickRestorePurchaseButton()
	{
		PlayPressedButtonSound();
		SetButtonInteractable(false);
		StoreManager.instance.RestorePurchasedProducts();
	}

	public void OnClickCoinsPack1000()
	{
		PlayPressedButtonSound();
		StoreManager.instance.PurchaseCoins();
		SetButtonInteractable(false);
		CloseContainers();
	}

	public void OnClickEditButton()
	{
		GameData.instance.inEditMode = true;
		ShowEditMode();
	}

	public void OnClickResetGameButton()
	{
		petManager.RestartGame();
	}

	/// <summary>
	/// Highlights the footer button for the action in progress. Eating maps to food, and healing or
	/// playing maps to activities; other states change nothing.
	/// </summary>
	public void ChangeSpriteWhenAction()
	{
		switch (_pet.state)
		{
			case Pet.enState.eating:
				LoadSprite(foodButton, "foodIconActive");
				break;

			case Pet.enState.healing:
			case Pet.enState.playing:
				LoadSprite(activitiesButton, "activitiesActive");
				break;
		}
	}

	/// <summary>
	/// SelectLanguage runs first so the localized labels are current. The text is built as four
	/// lines: age, level, stage and health status.
	/// </summary>
	public void RefreshInfoPanel()
	{
		language.SelectLanguage();
		language.nameOnStatics.text = _pet.namePet.ToUpper();
		language.staticsInfo.text = language.stringAge + _pet.age + language.stringAges + "\n" + language.stringLevel + _pet.level + "\n" + language.stringStage + language.stringStageSelected.ToUpper() + "\n" + language.stringHealth + HealthStatus().ToUpper();
	}

	/// <summary>
	/// Each condition appends a localized word plus a comma, and the final Substring drops the
	/// trailing comma, so a sick, obese pet gives "Sick,Obese" in the active language. With no
	/// condition the string is just the healthy word.
	/// </summary>
	public string HealthStatus()
	{
		string health = string.Empty;

		if (_pet.sick == 1)
		{
			health += language.stringSick + ",";
		}

		if (_pet.poopOnScreen == 1 || _pet.stinkOnScreen == 1)
		{
			health += language.stringStinky + ",";
		}

		if (_pet.weight > _pet.weightHigh)
		{
			health += language.stringObese + ",";
		}

		if (_pet.weight < _pet.weightLow)
		{
			health += language.stringSqualid + ",";
		}

		if (health == string.Empty)
		{
			health = language.stringHealthy + ",";
		}

		return health.Substring(0, health.Length - 1);
	}

	public void UserInputName()
	{
		petManager.SetName(language.nameOnInput.text);
	}

	/// <summary>
	/// Each code is an exact string match and can be used once, tracked by its own PlayerPrefs
	/// flag. The level codes set the pet's stats, add 10000 coins and reload the "Main" scene. The
	/// last code only adds coins. After a match the input is overwritten, so the later checks in
	/// the same call cannot match. The scene load completes only after this method has returned, so
	/// CloseButton still runs.
	/// </summary>
	public void SetPromoCode()
	{
		if (language.promoCodeOnInput.text == "1010000" && PlayerPrefs.GetInt("promolevel10", 0) == 0)
		{
			PlayerPrefs.SetInt("promolevel10", 1);
			GameData.instance.pet.level = 10;
			GameData.instance.pet.age = 100;
			GameData.instance.pet.stage = Pet.enStage.God;
			GameData.instance.pet.weight = 1000;
			GameData.instance.AddCoins(10000);
			SceneManager.LoadScene("Main");
			language.promoCodeOnInput.text = "XXXXXX";
		}

		if (language.promoCodeOnInput.text == "2011000" && PlayerPrefs.GetInt("promolevel20", 0) == 0)
		{
			PlayerPrefs.SetInt("promolevel20", 1);
			GameData.instance.pet.level = 20;
			GameData.instance.pet.age = 120;
			GameData.instance.pet.stage = Pet.enStage.God;
			GameData.instance.pet.weight = 1000;
			GameData.instance.AddCoins(10000);
			SceneManager.LoadScene("Main");
			language.promoCodeOnInput.text = "XXXXXX";
		}

		if (language.promoCodeOnInput.text == "3010001" && PlayerPrefs.GetInt("promolevel30", 0) == 0)
		{
			PlayerPrefs.SetInt("promolevel30", 1);
			GameData.instance.pet.level = 30;
			GameData.instance.pet.age = 120;
			GameData.instance.pet.stage = Pet.enStage.God;
			GameData.instance.pet.weight = 1000;
			GameData.instance.AddCoins(10000);
			SceneManager.LoadScene("Main");
			language.promoCodeOnInput.text = "XXXXXX";
		}

		if (language.promoCodeOnInput.text == "4010101" && PlayerPrefs.GetInt("promolevel40", 0) == 0)
		{
			PlayerPrefs.SetInt("promolevel40", 1);
			GameData.instance.pet.level = 40;
			GameData.instance.pet.age = 120;
			GameData.instance.pet.stage = Pet.enStage.God;
			GameData.instance.pet.weight = 1000;
			GameData.instance.AddCoins(10000);
			SceneManager.LoadScene("Main");
			language.promoCodeOnInput.text = "XXXXXX";
		}

		if (language.promoCodeOnInput.text == "0010000" && PlayerPrefs.GetInt("promo10000", 0) == 0)
		{
			PlayerPrefs.SetInt("promo10000", 1);
			GameData.instance.AddCoins(10000);
			language.promoCodeOnInput.text = "XXXXXX";
		}

		CloseButton();
	}

	public void SetActualNameOnInput()
	{
		language.placeHolder.text = _pet.namePet;
	}

	public void UpdateName()
	{
		language.petName.text = _pet.namePet;
	}

	/// <summary>
	/// The regex keeps only word characters, dots and underscores, so "Ann Lee!" becomes "AnnLee".
	/// The result goes into the selected slot before the panel is rebuilt.
	/// </summary>
	public void UpdateNameWitness()
	{
		string names = Regex.Replace(language.witnessNameOnInput.text, @"[^\w\._]", "");
		_pet.witness[language.witnessSelectedID] = names;
		WitnessSetup();
		ShowWitnessPanel();
	}

	/// <summary>
	/// A dead witness (status 0) opens the buy panel and a living one opens the rename panel;
	/// exactly one of the two is shown.
	/// </summary>
	public void SelectWitness(int id)
	{
		language.witnessSelectedID = id;
		language.buyWitnessPanel.SetActive(_pet.witnessStatus[id] == 0);
		language.renameWitnessPanel.SetActive(_pet.witnessStatus[id] != 0);
	}

	/// <summary>
	/// Reviving costs 100 coins, and a balance of exactly 100 is enough. The status changes before
	/// the alive counter is recomputed so the new witness is counted. Without enough coins the
	/// no-money panel opens on top of the witness panel.
	/// </summary>
	public void ReviveWitness()
    {
		if (GameData.instance.coins >= 100)
		{
			_pet.witnessStatus[language.witnessSelectedID] = 1;
			GameData.instance.AddCoins(-100);
			source.PlayOneShot(buyItem);
			WitnessSetup();
			_pet.UpdateWitnessAliveCounter();
			ShowWitnessPanel();
		}
		else
		{
			language.noMoneyPanel.SetActive(true);
		}
    }

	public void PlayPressedButtonSound()
	{
		source.PlayOneShot(buttonPressSound);
	}

	/// <summary>
	/// Sets the global listener volume to 1 or 0, muting all audio rather than single sources.
	/// </summary>
	public void Mute()
	{
		GameData.instance.areSoundsOn = (language.soundsToggle.isOn) ? 1 : 0;
		AudioListener.volume = GameData.instance.areSoundsOn;
	}

	public void Notifications()
	{
		GameData.instance.areNotificationsOn = (language.notificationToggle.isOn) ? 1 : 0;
	}

	/// <summary>
	/// Returns home first, then applies the typed name and refreshes the label.
	/// </summary>
	public void OnClickRenameButton()
	{
		CloseButton();
		UserInputName();
		UpdateName();
	}

	public void OnClickAcceptButtonOnFailedPurchased()
	{
		ShowIAPPanel();
		SetButtonInteractable(true);
	}

	private void ClearAllButtonsOnIAPPanel()
	{
		language.removeAdsButton.SetActive(false);
		language.alreadyPurchasedButtonAds.SetActive(false);
	}

	/// <summary>
	/// Disables the three bar container images; nothing in this class enables them again.
	/// </summary>
	public void CleanBarsContainersImages()
	{
		hungerBarContainer.enabled = false;
		healthBarContainer.enabled = false;
		energyBarContainer.enabled = false;
	}

	public void GoToDeepSleepMode()
	{
		GameData.instance.EnterDeepSleepMode();
	}
}

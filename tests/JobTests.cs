// One test a job of ../shared/JOBS.md, played from the start.
using System;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

public class JobTests : GameTest
{
	[Fact]
	public void Summon_ShowsTheStartPanelAndBringsThePetToLife()
	{
		Launch();
		Assert.True(Shown("startGamePanel"));
		Assert.Equal("100", Text("coinsValue"));

		Run("startGamePanel SetActive false", "PetManager Invoke");
		Assert.True(Shown("bornSprite"));
		Run("wait 5");

		Assert.False(Shown("bornSprite"));
		Assert.Equal(Pet.enState.idle, pet.state);
		Assert.True(Shown("skin0"));
		Assert.False(Shown("skin1"));
		Assert.True(Find("adsCounter").GetComponent<Text>().enabled);
		Assert.StartsWith("Advertising in", Text("adsCounter"));
	}

	[Fact]
	public void Living_MovesTheBarsEachSecondAndTheHeaderShowsThem()
	{
		Summon();
		int hunger = pet.hungerBar;
		pet.hungerTimeCouter = pet.hungerTimeSec - 1;
		Run("wait 1");

		Assert.Equal(hunger - 1, pet.hungerBar);
		Assert.Equal(pet.hungerBar + "%", Text("hungerPercent"));
		Assert.True(Shown("poopContainer"));
		pet.weight = 300;
		Run("UIManager FoodButtonToggle", "fish ShowFoodPanelButton", "PetManager Feed");
		Assert.True(Shown("weightIndicator"));
	}

	[Fact]
	public void Feed_PaysFeedsWithTheFavouritesBonusAndAddsEvolutionPoints()
	{
		Summon();
		pet.favoriteFood = "witness";
		Run("UIManager FoodButtonToggle", "UIManager FoodButtonToggle");
		pet.favoriteFood = "fish";
		Run("UIManager FoodButtonToggle");
		Assert.False(Shown("witnessFavImg"));
		Assert.True(Shown("fishFavImg"));
		Assert.False(Shown("menFavImg"));

		Run("fish ShowFoodPanelButton");
		Assert.Equal("+25", Text("foodHungerText"));
		Assert.Equal("-10", Text("foodCoinsText"));
		int hunger = pet.hungerBar;
		Run("PetManager Feed");

		Assert.Equal(hunger + 25, pet.hungerBar);
		Assert.Equal(90, GameData.instance.coins);
		Assert.Equal("food_fish", Playing("foodController"));
		Assert.Equal("eat", Playing("skin0"));
		Run("wait 4");
		Assert.Equal(Pet.enState.idle, pet.state);
		Assert.Equal("+0.8", Text("evolutionPointsText"));
	}

	[Fact]
	public void Feed_IsRefusedWithoutCoinsAndWhenFullOrSick()
	{
		Summon();
		GameData.instance.coins = 5;
		Run("UIManager FoodButtonToggle", "witness ShowFoodPanelButton", "PetManager Feed");
		Assert.True(Shown("noMoneyPanel"));
		Assert.Equal(5, GameData.instance.coins);

		pet.hungerBar = 100;
		Run("PetManager Feed");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);
		Assert.True(Find("hungerBarContainer").GetComponent<Image>().enabled);
		Assert.Contains("Sound: negativeSound", Output);

		Run("wait 4");
		GameData.instance.coins = 100;
		pet.hungerBar = 10;
		pet.sick = 1;
		Run("PetManager Feed");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);
		Assert.Equal(10, pet.hungerBar);
	}

	[Fact]
	public void Activities_CostEnergyAndCoins()
	{
		Summon();
		int energy = pet.energyBar;
		Run("UIManager ActivityButtonToggle", "Prays ShowActivityPanelButton");
		Assert.True(Shown("activitiesPanel"));
		Assert.Equal("-5", Text("activityEnergyText"));
		Run("PetManager DoActivities");

		Assert.True(Shown("playPray"));
		Assert.Equal(energy - 5, pet.energyBar);
		Assert.Equal(95, GameData.instance.coins);
		Run("wait 4", "UIManager ActivityButtonToggle", "DestroyCities ShowActivityPanelButton", "PetManager DoActivities");
		Assert.False(Shown("playPray"));
		Assert.True(Shown("playDestroyCity"));
		Assert.Equal(80, GameData.instance.coins);
	}

	[Fact]
	public void Activities_AreRefusedWhenTiredOrWithoutCoins()
	{
		Summon();
		pet.energyBar = 10;
		Run("UIManager ActivityButtonToggle", "SinkBoats ShowActivityPanelButton", "PetManager DoActivities");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);
		Assert.True(Find("energyBarContainer").GetComponent<Image>().enabled);

		Run("wait 4");
		pet.energyBar = 80;
		GameData.instance.coins = 3;
		Run("PetManager DoActivities");
		Assert.True(Shown("noMoneyPanel"));
		Assert.Equal(80, pet.energyBar);
	}

	[Fact]
	public void Sleep_RestsHimUntilWokenAndIsRefusedWhenHungry()
	{
		Summon();
		Run("PetManager Sleep");
		Assert.Equal(Pet.enState.sleeping, pet.state);
		Assert.True(Shown("Sleepzzz"));
		Assert.Equal("lightsOff", Find("lampLightSprite").GetComponent<SpriteRenderer>().sprite.name);
		Assert.True(Find("sleepBarIcon").GetComponent<Animator>().GetBool("isSleeping"));
		int energy = pet.energyBar;
		pet.energyTimeCounter = pet.energyTimeSec - 1;
		Run("wait 1");
		Assert.Equal(energy + 20, pet.energyBar);

		Run("PetManager Sleep");
		Assert.Equal(Pet.enState.idle, pet.state);
		Assert.False(Shown("Sleepzzz"));
		pet.hungerBar = 0;
		Run("PetManager Sleep");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);
	}

	[Fact]
	public void Heal_CuresASickPetOnly()
	{
		Summon();
		Run("PetManager Heal");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);

		Run("wait 4");
		pet.sick = 1;
		pet.healthBar = 0;
		pet.healthTimeCounter = 0;
		Run("PetManager Heal", "wait 4");
		Assert.Equal(0, pet.sick);
		Assert.Equal(80, pet.healthBar);
		Assert.Equal(110, GameData.instance.coins);
	}

	[Fact]
	public void Clean_TakesThePoopAwayAndIsRefusedWithoutIt()
	{
		Summon();
		Assert.Equal(1, pet.poopOnScreen);
		Run("PetManager Clean", "wait 4");
		Assert.Equal(0, pet.poopOnScreen);
		Assert.False(Shown("poopContainer"));
		Assert.Equal(110, GameData.instance.coins);

		Run("PetManager Clean");
		Assert.Equal(Pet.enState.negativeAnswer, pet.state);
	}

	[Fact]
	public void Bath_TakesTheStinkAway()
	{
		Summon();
		Assert.Equal(1, pet.stinkOnScreen);
		Run("PetManager Bath", "wait 4");
		Assert.Equal(0, pet.stinkOnScreen);
		Assert.Equal(110, GameData.instance.coins);
	}

	[Fact]
	public void Witnesses_AreListedRevivedAndRenamed()
	{
		Summon();
		pet.witnessStatus[3] = 0;
		pet.UpdateWitnessAliveCounter();
		Run("UIManager WitnessButtonToggle");
		Assert.True(Shown("witnessPanel"));
		Assert.Equal("Jhon", Text("witnessNameText3"));
		Assert.Equal("witnessDead", Find("witnessButtonImg3").GetComponent<Image>().sprite.name);
		Assert.EndsWith("90%", Text("witnessPanelText"));

		Run("UIManager SelectWitness 3");
		Assert.True(Shown("buyWitnessPanel"));
		Run("UIManager ReviveWitness");
		Assert.Equal(1, pet.witnessStatus[3]);
		Assert.Equal(0, GameData.instance.coins);

		Run("UIManager SelectWitness 5");
		Assert.True(Shown("renameWitnessPanel"));
		Run("set witnessNameOnInput Wilbur Whateley!", "UIManager UpdateNameWitness");
		Assert.Equal("WilburWhateley", Text("witnessNameText5"));

		pet.witnessStatus[6] = 0;
		Run("UIManager SelectWitness 6", "UIManager ReviveWitness");
		Assert.True(Shown("noMoneyPanel"));
		Assert.Equal(0, pet.witnessStatus[6]);
		Run("UIManager SelectWitness 5");
		Assert.False(Shown("buyWitnessPanel"));
	}

	[Fact]
	public void Rename_SetsThePetsNameAndIgnoresAnEmptyOne()
	{
		Summon();
		Run("UIManager ShowRenamePanel");
		Assert.True(Shown("renameNamePanel"));
		Run("set nameOnInput Dagon", "UIManager OnClickRenameButton");
		Assert.Equal("Dagon", Text("petName"));

		Run("UIManager ShowRenamePanel", "set nameOnInput ", "UIManager OnClickRenameButton");
		Assert.Equal("Dagon", pet.namePet);
	}

	[Fact]
	public void Statistics_ShowAgeLevelStageAndHealthWithABanner()
	{
		Summon();
		Run("UIManager InfoButtonToggle");

		Assert.True(Shown("staticsPanel"));
		Assert.Equal("AGE: 0 CENTURIES\nLEVEL: 0\nSTATE: INFANCY\nHEALTH: STINKY", Text("staticsInfo"));
		Assert.Equal("CTHULHU", Text("nameOnStatics"));
		Assert.Contains("Ad: banner", Output);

		pet.levelBar = 100;
		Run("wait 1", "UIManager InfoButtonToggle", "UIManager InfoButtonToggle");
		Assert.Contains("LEVEL: 1\nSTATE: ADOLESCENCE", Text("staticsInfo"));
	}

	[Fact]
	public void Language_IsChosenKeptAndFollowedByTextsWordsAndNotifications()
	{
		Summon();
		Run("UIManager ShowLanguagePanel");
		Assert.True(Shown("languagePanel"));
		Run("LanguageManager SelectLanguage Spanish", "UIManager ShowStaticsPanel");
		Assert.StartsWith("EDAD: 0 SIGLOS", Text("staticsInfo"));
		Assert.Equal("¡Tengo hambre!", LanguageManager.HUNGRY);

		Relaunch();
		Assert.Equal("INVOCAR", Text("startGamePanelButton"));
		Run("LanguageManager SelectLanguage Romanian", "UIManager ShowStaticsPanel");
		Assert.Contains("COPIL", Text("staticsInfo"));
		Run("LanguageManager SelectLanguage Klingon", "UIManager ShowStaticsPanel");
		Assert.StartsWith("AGE: 0 CENTURIES", Text("staticsInfo"));
		Assert.Equal("I'm hungry!", LanguageManager.HUNGRY);
		Assert.Equal("Settings", Text("settingsPanelTitleText"));
	}

	[Fact]
	public void Settings_TurnSoundsAndNotificationsOffAndOpenThePanels()
	{
		Summon();
		Run("UIManager ShowSettingsPanel");
		Assert.True(Shown("settingsPanel"));
		Run("set soundsToggle off", "set notificationToggle off");
		Assert.Equal(0, GameData.instance.areSoundsOn);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, GameData.instance.areNotificationsOn);

		Relaunch();
		Run("UIManager CloseButton");
		Assert.False(Find("soundsToggle").GetComponent<Toggle>().isOn);
		Assert.DoesNotContain("Sound: buttonPressSound", Output.Substring(Output.LastIndexOf("QUIT")));

		foreach (string panel in new[] { "Help", "AboutUs", "Skin", "Promo" })
			Run("UIManager Show" + panel + "Panel");
		Assert.True(Shown("promoCodePanel"));
		Run("UIManager ShowHelpPanel");
		Assert.True(Shown("helpPanel"));
		Assert.False(Shown("promoCodePanel"));
	}

	[Fact]
	public void PromoCode_WorksOnceAndAWrongOneDoesNothing()
	{
		Summon();
		Run("UIManager ShowPromoPanel", "set promoCodeOnInput 1234", "UIManager SetPromoCode");
		Assert.Equal(100, GameData.instance.coins);

		Run("set promoCodeOnInput 0010000", "UIManager SetPromoCode");
		Assert.Equal(10100, GameData.instance.coins);
		Run("set promoCodeOnInput 0010000", "UIManager SetPromoCode");
		Assert.Equal(10100, GameData.instance.coins);
	}

	[Fact]
	public void DeepSleep_QuitsAndNoTimePassesTillTheNextLaunch_AndResetBringsANewPet()
	{
		Summon();
		pet.hungerBar = 60;
		Run("UIManager ShowResetGamePanel", "UIManager GoToDeepSleepMode");
		Assert.True(Engine.HasQuit);
		Assert.DoesNotContain("Notification in", Output);
		SaveAway(TimeSpan.FromDays(3));

		Launch();
		Assert.Equal(60, pet.hungerBar);
		Assert.Equal(0, pet.age);
		Assert.Equal(0, PlayerPrefs.GetInt("inDeepSleep"));

		Run("set nameOnInput Dagon", "UIManager OnClickRenameButton", "UIManager OnClickResetGameButton");
		Assert.True(Shown("bornSprite"));
		Run("wait 5");
		Assert.Equal("Cthulhu", pet.namePet);
		Assert.Equal(10, pet.hungerBar);
		Assert.Equal(Pet.enState.idle, pet.state);
	}

	[Fact]
	public void SaveAndLoad_KeepThePetAndCatchUpOnTheTimeAway()
	{
		Summon();
		Run("set nameOnInput Dagon", "UIManager OnClickRenameButton");
		pet.hungerBar = 60;
		Run("pause");
		Assert.Equal(60, PlayerPrefs.GetInt("hungerBar"));
		Run("resume", "quit");
		SaveAway(TimeSpan.FromHours(2));

		Launch();
		Assert.False(Shown("startGamePanel"));
		Assert.Equal("Dagon", Text("petName"));
		Assert.InRange(pet.hungerBar, 30, 33);
	}

	[Fact]
	public void RewardPanel_GivesAnOldVersionsPlayerPiecesForHisPopulation()
	{
		PlayerPrefs.SetInt("population", 50000);
		PlayerPrefs.SetInt("coins", 5);
		PlayerPrefs.SetInt("age", 12);
		SaveAway(TimeSpan.Zero);
		Launch();
		Assert.True(Shown("rewardPanel"));
		Assert.Contains(" 50000 ", Text("rewardPanelText"));
		Assert.Contains(" 250 ", Text("rewardPanelText"));

		Run("UIManager CloseRewardPanel");
		Assert.False(Shown("rewardPanel"));
		Assert.Equal(5 + 100 + 250, GameData.instance.coins);
		Assert.Equal(2, pet.level);
		Assert.Equal(10, pet.witnessAliveCounter);
	}

	[Fact]
	public void Notifications_AreScheduledForTheNextDayAndClearedAtTheNextLaunch()
	{
		Summon();
		Run("quit");
		Assert.Matches("Notification in \\d+s: Where are you\\? - I´m angry and ate ", Output);
		int scheduled = Output.Split("Notification in").Length - 1;

		Launch();
		Assert.Contains("Notifications: " + scheduled + " cancelled", Output);
		Run("set notificationToggle off", "quit");
		Assert.DoesNotContain("Notification in", Output.Substring(Output.LastIndexOf("QUIT")));
	}

	[Fact]
	public void Ads_SkipTheFirstInterstitialThenShowOneAfterAnActionOrTheCountdown()
	{
		Summon();
		Run("UIManager FoodButtonToggle", "triton ShowFoodPanelButton", "PetManager Feed", "wait 4");
		Assert.DoesNotContain("Ad: interstitial", Output);
		Run("wait 80");
		Assert.Equal("Advertising in 1s", Text("adsCounter"));
		Run("wait 1");
		Assert.Contains("Ad: interstitial", Output);
		Run("wait 90");
		Assert.Equal(3, Output.Split("Ad: interstitial").Length);

		Relaunch();
		Run("wait 2");
		Assert.Equal("Advertising in 88s", Text("adsCounter"));
	}

	[Fact]
	public void Store_AnswersUnpaidWithThePurchaseFailedPanel()
	{
		Summon();
		Run("UIManager InventoryButtonToggle");
		Assert.True(Shown("IAPPanel"));
		Assert.True(Shown("removeAdsButton"));

		Run("UIManager OnClickRemoveAdsButton");
		Assert.True(Shown("purchaseFailedPanel"));
		Assert.False(GameData.instance.removeAdsWasPurchased);
		Run("UIManager OnClickAcceptButtonOnFailedPurchased");
		Assert.True(Shown("IAPPanel"));
		Run("UIManager OnClickCoinsPack1000");
		Assert.True(Shown("purchaseFailedPanel"));
		Assert.Equal(100, GameData.instance.coins);
	}

	[Fact]
	public void Cloud_SavesLoadsAfterAResetAndClears()
	{
		Summon();
		pet.level = 3;
		pet.age = 2;
		Run("set nameOnInput Dagon", "UIManager OnClickRenameButton", "CloudSaveMananger SaveData");
		Run("UIManager OnClickResetGameButton", "wait 5");
		Assert.Equal("Cthulhu", pet.namePet);

		Run("CloudSaveMananger LoadData", "wait 1");
		Assert.Equal("Dagon", Text("petName"));
		Assert.Equal(Pet.enStage.Elder, pet.stage);
		Run("CloudSaveMananger ClearData");
		Assert.Null(NPBinding.CloudServices.GetString("string-key4"));
		Run("UIManager OnClickResetGameButton", "wait 5", "CloudSaveMananger SaveData");
		Assert.Equal("Cthulhu", NPBinding.CloudServices.GetString("string-key4"));
	}

	[Fact]
	public void Leaderboard_SignsInReportsAndShowsTheBoard()
	{
		Launch();
		Run("LeaderboardManager InitializeLeaderBoardAndSubmitScore 7");
		Assert.Contains("New score= 7.", Output);

		Summon();
		Run("LeaderboardManager InitializeLeaderBoardAndSubmitScore 42");
		Assert.True(NPBinding.GameServices.LocalUser.IsAuthenticated);
		Assert.Contains("New score= 42.", Output);
		Assert.Matches("Leaderboard cthulhu_level:\n(  \\d+\\. \\d+\n)*  \\d+\\. 42\n", Output);
	}

	[Fact]
	public void Scenes_GoThroughTheLoadingSceneToAMiniGameAndBack()
	{
		Summon();
		Run("UIManager ShowMiniGamePanel Stick");
		Assert.Equal(LanguageManager.STICK_START_TEXT, Text("startMiniGamePanelText"));

		Run("confirmPlayMiniGameButton LoadScene \"\"", "wait 0.5");
		Assert.Equal("Loading...", Text("loadingText"));
		Assert.Null(Find("Canvas"));
		Assert.Contains("Scene 'Stick' couldn't be loaded", Output);
		Run("CthulhuSceneManager LoadScene Main", "wait 0.5");
		Assert.NotNull(Find("Canvas"));
		Assert.Null(Find("EmptyScene"));
		Assert.Equal(Pet.enState.idle, pet.state);
	}

	[Fact]
	public void Skins_ShowTheSelectedSkinElseTheEvolutionSkinOfHisLevel()
	{
		Summon();
		pet.level = 2;
		Relaunch();
		Assert.True(Shown("skin2"));
		Assert.False(Shown("skin0"));

		pet.isSelectedSomeSkin = 1;
		pet.SelectedSkin = 5;
		Relaunch();
		Assert.True(Shown("skin5"));
		Assert.False(Shown("skin2"));
		Assert.Same(Find("skin5").GetComponent<Animator>(), Find("SkinSelectorManager").GetComponent<SkinSelectorManager>().animator);

		Run("PetManager Sleep");
		Relaunch();
		Assert.Equal("sleep", Playing("skin5"));
	}

	[Fact]
	public void EditMode_ShowsAndHidesTheEditElements()
	{
		Summon();
		Run("UIManager OnClickEditButton");
		Assert.True(Shown("editElements"));
		Assert.True(Shown("closeEditModeButton"));
		Run("UIManager CloseEditMode");
		Assert.False(Shown("editElements"));
		Assert.True(Shown("editButton"));
	}

	[Fact]
	public void Sky_ShowsTheSunMidSunOrMoonByTheHour()
	{
		Launch();
		int hour = DateTime.Now.Hour;
		string sky = hour < 6 || hour >= 19 ? "moon" : hour < 8 || hour == 18 ? "midSun" : "sun";
		foreach (string each in new[] { "sun", "midSun", "moon" })
			Assert.Equal(each == sky, Shown(each));
	}

	[Fact]
	public void Back_QuitsOnTheHomeScreenAndGoesBackElsewhere()
	{
		Summon();
		Run("UIManager ShowHelpPanel", "key Escape");
		Assert.False(Shown("helpPanel"));
		Assert.False(Engine.HasQuit);
		Run("key Escape");
		Assert.True(Engine.HasQuit);

		Launch();
		Run("MainGameManager QuitGame");
		Assert.True(Engine.HasQuit);
	}

	[Fact]
	public void Layout_SizesTheCellsToFillTheRect()
	{
		Launch();
		Vector2 cell = Find("FoodGrid").GetComponent<AutoGridLayout>().cellSize;
		Assert.Equal(100, cell.x);
		Assert.Equal(100, cell.y);
	}

	[Fact]
	public void Particles_DestroyTheirObjectAndParentOnceStopped()
	{
		Launch();
		Find("Particles").GetComponent<AutoDestroyParticleSystem>().DestroyParent = true;
		Run("wait 0.5");
		Assert.NotNull(Find("Particles"));
		Run("wait 1");
		Assert.Null(Find("Particles"));
		Assert.Null(Find("ParticlesHolder"));
	}

	[Fact]
	public void SoundsAndWorld_PlayTheirSoundsAndTheWorldByMood()
	{
		Summon();
		Run("AnimationSound PlayScreemSound");
		Assert.Contains("Sound: screemSound", Output);
		pet.moodState = Pet.enMoodState.angry;
		Run("PetAndWorldAnimation StartAnimation");
		Assert.Equal("eatingWorld", Playing("petAndWorldAnimation"));
		pet.moodState = Pet.enMoodState.happy;
		Run("PetAndWorldAnimation StartAnimation");
		Assert.Equal("smilingWorld", Playing("petAndWorldAnimation"));
	}
}

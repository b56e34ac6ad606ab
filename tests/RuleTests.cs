// The rules that the jobs rest on, played on the Main scene of the start.
using System;
using Soomla.Store;
using UnityEngine;
using VoxelBusters.NativePlugins;
using Xunit;

/// <summary>
/// Plays the pet's rules on a summoned pet: bars kept in range, mood taken from the bar average,
/// health and weight checks, levelling through stages, witnesses eaten, prices, coins, saving,
/// catch-up, promo codes, rewards, ads, purchases and cloud saves. Most tests call Summon first.
/// They then either drive the pet's methods directly or press scene objects through Run, and read
/// the results back from fields, panel texts and Output. Relaunch, or SaveAway followed by Launch,
/// is used where a value must come back through a save.
/// </summary>
public class RuleTests : GameTest
{
	[Fact]
	public void Bars_StayBetween0And100_AndNoWeightMakesHimSick()
	{
		// Each bar is held between 0 and 100: adding 500 health gives 100, adding 101 hunger gives
		// 100, and the negative energy and happiness changes stop at 0.
		Summon();
		pet.AddHealth(500);
		pet.AddEnergy(-500);
		pet.AddHunger(101);
		pet.AddHappiness(-11);
		Assert.Equal(new[] { 100, 0, 100, 0 }, new[] { pet.healthBar, pet.energyBar, pet.hungerBar, pet.happinessBar });

		// Weight stops at 0, and a weight of 0 both makes the pet sick and raises the weight
		// alert.
		pet.AddWeight(-1000);
		Assert.Equal(0, pet.weight);
		Assert.Equal(1, pet.sick);
		Assert.Equal(1, pet.weightAlert);
	}

	[Theory]
	[InlineData(90, Pet.enMoodState.exited)]
	[InlineData(60, Pet.enMoodState.happy)]
	[InlineData(50, Pet.enMoodState.none)]
	[InlineData(34, Pet.enMoodState.sad)]
	[InlineData(33, Pet.enMoodState.angry)]
	public void Mood_FollowsTheAverageOfTheBars(int bars, Pet.enMoodState mood)
	{
		Summon();
		// With all four bars equal, their average is the bar value itself, so 90 reads exited, 60
		// happy, 50 none, 34 sad and 33 angry.
		pet.healthBar = pet.energyBar = pet.hungerBar = pet.happinessBar = bars;
		pet.MoodLogic();
		Assert.Equal(mood, pet.moodState);
		// Sickness overrides the average: whatever the bars, sick set to 1 gives sad.
		pet.sick = 1;
		pet.MoodLogic();
		Assert.Equal(Pet.enMoodState.sad, pet.moodState);
	}

	[Fact]
	public void Health_AtZeroMakesHimSick_AndWeightOutOfRangeRaisesTheAlert()
	{
		Summon();
		pet.healthBar = 1;
		// The counter is one second short of the interval, so HealthLogic(1) completes it and
		// drains the last point; health at 0 sets sick.
		pet.healthTimeCounter = pet.healthTimeSec - 1;
		pet.HealthLogic(1);
		Assert.Equal(0, pet.healthBar);
		Assert.Equal(1, pet.sick);

		pet.weight = pet.weightHigh + 1;
		pet.CheckWeight();
		Assert.Equal(1, pet.weightAlert);
		// weightLow itself counts as in range, so the alert is cleared there.
		pet.weight = pet.weightLow;
		pet.CheckWeight();
		Assert.Equal(0, pet.weightAlert);
	}

	[Fact]
	public void LevelBar_LevelsUpThroughTheStages_AndFewWitnessesRaiseTheAlert()
	{
		Summon();
		Pet.enStage[] stages = { Pet.enStage.Adolescence, Pet.enStage.Prime, Pet.enStage.Elder, Pet.enStage.God, Pet.enStage.God };
		foreach (Pet.enStage stage in stages)
		{
			// 99.99 plus 100 passes the top, so each round resets the bar to 0 and moves up one
			// stage; the fifth round stays at God, giving level 5.
			pet.levelBar = 99.99f;
			pet.LevelBarLogic(100);
			Assert.Equal(0, pet.levelBar);
			Assert.Equal(stage, pet.stage);
		}
		Assert.Equal(5, pet.level);
		Assert.Equal(0, pet.witnessAlert);

		// With all ten witnesses alive no alert is raised; three alive is few enough to raise it
		// on the next tick.
		pet.witnessAliveCounter = 3;
		pet.LevelBarLogic(1);
		Assert.Equal(1, pet.witnessAlert);
	}

	[Fact]
	public void AngryPet_EatsAWitnessAtOnceThenOneEachEightHours()
	{
		Summon();
		pet.moodState = Pet.enMoodState.angry;
		// An angry pet eats one of the ten witnesses on the first tick; after that, a one-second
		// tick eats none until a full eatWitnessTimeSec has passed.
		pet.EatWitnessLogic(1);
		Assert.Equal(9, pet.witnessAliveCounter);
		pet.EatWitnessLogic(1);
		Assert.Equal(9, pet.witnessAliveCounter);
		pet.EatWitnessLogic(pet.eatWitnessTimeSec);
		Assert.Equal(8, pet.witnessAliveCounter);
		// Two eaten witnesses leave two statuses at 0.
		Assert.Equal(2, Array.FindAll(pet.witnessStatus, s => s == 0).Length);

		// Only an angry pet eats, so a happy one still has eight after a full interval.
		pet.moodState = Pet.enMoodState.happy;
		pet.EatWitnessLogic(pet.eatWitnessTimeSec);
		Assert.Equal(8, pet.witnessAliveCounter);
	}

	[Fact]
	public void FoodsAndActivities_CostMoreAsHeLevelsUp()
	{
		Summon();
		pet.level = 2;
		Relaunch();
		// At level 2, the fish and the Nightmare activity each show 14 for coin cost, weight gain
		// and energy cost.
		Run("fish ShowFoodPanelButton");
		Assert.Equal("-14", Text("foodCoinsText"));
		Assert.Equal("+14", Text("foodWeightText"));
		Run("Nightmare ShowActivityPanelButton");
		Assert.Equal("-14", Text("activityCoinsText"));
		Assert.Equal("-14", Text("activityEnergyText"));
	}

	[Fact]
	public void AddCoins_NeverGoesBelowZero()
	{
		Summon();
		// Taking away 150 coins leaves the balance at 0 rather than a negative number.
		GameData.instance.AddCoins(-150);
		Assert.Equal(0, GameData.instance.coins);
	}

	[Fact]
	public void SaveAndLoad_KeepEveryPartOfThePet()
	{
		Summon();
		pet.level = 3;
		pet.levelBar = 12.5f;
		pet.weight = 77;
		pet.witness[4] = "Wilbur";
		// Witness 4 marked as eaten must come back as nine alive after the reload.
		pet.witnessStatus[4] = 0;
		pet.skinsPurchased = "5";
		pet.state = Pet.enState.sleeping;
		GameData.instance.coins = 321;
		Relaunch();

		Assert.Equal(3, pet.level);
		// The level bar is a float, so it is compared to two decimal places.
		Assert.Equal(12.5f, pet.levelBar, 2);
		Assert.Equal(77, pet.weight);
		Assert.Equal("Wilbur", pet.witness[4]);
		Assert.Equal(9, pet.witnessAliveCounter);
		Assert.Equal("5", pet.skinsPurchased);
		Assert.Equal(Pet.enState.sleeping, pet.state);
		Assert.Equal(321, GameData.instance.coins);
	}

	[Fact]
	public void CatchUp_IsCappedAtTwelveHours()
	{
		Summon();
		Run("quit");
		// Three days away still leave age at 1, so the time counted on return is capped.
		SaveAway(TimeSpan.FromDays(3));
		Launch();
		Assert.Equal(1, pet.age);
	}

	[Fact]
	public void HealthStatus_NamesEachTrouble()
	{
		Summon();
		UIManager ui = Find("Canvas").GetComponent<UIManager>();
		// A fresh pet reads stinky. With no poop or stink it reads healthy, and several troubles
		// are joined by a comma.
		Assert.Equal("stinky", ui.HealthStatus());
		pet.poopOnScreen = pet.stinkOnScreen = 0;
		Assert.Equal("healthy", ui.HealthStatus());
		pet.sick = 1;
		pet.weight = pet.weightHigh + 1;
		Assert.Equal("sick,obese", ui.HealthStatus());
		pet.sick = 0;
		pet.weight = pet.weightLow - 1;
		Assert.Equal("skinny", ui.HealthStatus());
	}

	[Theory]
	[InlineData("1010000", 10)]
	[InlineData("2011000", 20)]
	[InlineData("3010001", 30)]
	[InlineData("4010101", 40)]
	public void PromoCodes_RaiseTheLevelOnce(string code, int level)
	{
		Summon();
		// Each code sets its level, the God stage and 10100 coins; used again after the level is
		// reset, it changes nothing.
		Run("set promoCodeOnInput " + code, "UIManager SetPromoCode");
		Assert.Equal(level, pet.level);
		Assert.Equal(Pet.enStage.God, pet.stage);
		Assert.Equal(10100, GameData.instance.coins);
		Assert.NotNull(Find("Canvas"));

		pet.level = 0;
		Run("set promoCodeOnInput " + code, "UIManager SetPromoCode");
		Assert.Equal(0, pet.level);
	}

	[Fact]
	public void RewardPanel_GivesAtLeast100Pieces()
	{
		// There is no Summon here: a population of 1000 and a launch with no time away open the
		// reward panel, and closing it brings the coins to 200.
		PlayerPrefs.SetInt("population", 1000);
		SaveAway(TimeSpan.Zero);
		Launch();
		Assert.Contains(" 100 ", Text("rewardPanelText"));
		Run("UIManager CloseRewardPanel");
		Assert.Equal(200, GameData.instance.coins);
	}

	[Fact]
	public void Interstitial_IsShownAfterTheSecondActionOnly()
	{
		Summon();
		// The first feed shows no interstitial after four seconds; the activity that follows does
		// show one.
		Run("UIManager FoodButtonToggle", "fish ShowFoodPanelButton", "PetManager Feed", "wait 4");
		Assert.DoesNotContain("Ad: interstitial", Output);
		Run("UIManager ActivityButtonToggle", "Prays ShowActivityPanelButton", "PetManager DoActivities", "wait 4");
		Assert.Contains("Ad: interstitial", Output);
	}

	[Fact]
	public void PaidStore_GrantsCoinsAndRemovesTheAds()
	{
		// The store answers every purchase as paid until the finally block turns this off, so
		// other tests keep unpaid answers.
		SoomlaStore.AnswerPaidForTests(true);
		try
		{
			Summon();
			Run("UIManager InventoryButtonToggle", "UIManager OnClickCoinsPack1000");
			Assert.True(Shown("thanksForPurchasePanel"));
			// The 1000 pack lifts the starting balance to 1100.
			Assert.Equal(1100, GameData.instance.coins);

			Run("UIManager OnClickRemoveAdsButton", "wait 1");
			Assert.True(GameData.instance.removeAdsWasPurchased);
			Assert.False(Find("adsCounter").GetComponent<UnityEngine.UI.Text>().enabled);
			// With ads removed, the ads counter is hidden, and two feeds with long waits print no
			// ad line.
			Run("UIManager InfoButtonToggle", "fish ShowFoodPanelButton", "PetManager Feed", "wait 4", "PetManager Feed", "wait 90");
			Assert.DoesNotContain("Ad: ", Output);

			Relaunch();
			// Restoring purchases after a reload must bring the ad removal back.
			Run("UIManager OnClickRestorePurchaseButton");
			Assert.True(GameData.instance.removeAdsWasPurchased);
		}
		finally
		{
			SoomlaStore.AnswerPaidForTests(false);
		}
	}

	[Fact]
	public void Cloud_IsNotSavedOverAnOlderPet()
	{
		Summon();
		pet.age = 5;
		Run("CloudSaveMananger SaveData");
		pet.age = 2;
		pet.namePet = "Dagon";
		// The second save comes from a younger pet, so the cloud keeps the first name and the age
		// of 5.
		Run("CloudSaveMananger SaveData");
		Assert.Equal("Cthulhu", NPBinding.CloudServices.GetString("string-key4"));
		Assert.Equal("5", NPBinding.CloudServices.GetString("string-key5"));
	}
}

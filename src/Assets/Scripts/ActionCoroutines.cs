/*
 * Runs the pet's timed actions (eating, activities, healing, cleaning, bathing and a refusal
 * reaction) as coroutines that a caller starts. Each one sets the shared pet state, changes stats
 * and coins or shows indicator containers, waits actionTimeSec seconds, then hides the containers
 * and puts the state back to idle. All of them reach the pet and UI through the PetManager that
 * Start fetches, so none should be started before Start has run. Eating and activities also ask
 * AdsManager for an interstitial, while healing, cleaning and bathing pay 10 coins and flash the
 * coin container.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(PetManager))]
public class ActionCoroutines : MonoBehaviour
{
	[HideInInspector]
	public int actionTimeSec = 3;

	[HideInInspector]
	public IndicatorManager indicatorManager;

	[HideInInspector]
	private PetManager _petManager;

	public AnimationSound animationSound;

	private int levelIncrease;

	private void Start()
	{
		// Cached once here, so every coroutine below depends on Start having already run on this
		// object.
		_petManager = GetComponent<PetManager>();
		indicatorManager = GetComponent<IndicatorManager>();

		if (_petManager.pet.level == 0)
			levelIncrease = 1;
		else if (_petManager.pet.level < 5)
			levelIncrease = _petManager.pet.level + 1;
		else
			levelIncrease = 5;

	}


	#region Eating ********************************************

	/// <summary>
	/// Stats, coins and the eating animation apply at once. Only the cleanup waits for the delay,
	/// so the pet already carries the new values while the animation plays.
	/// </summary>
	public IEnumerator EatingCoroutine(int weight, int energy, int hunger, int health, int happiness, int coins, string foodName)
	{
		_petManager.pet.state = Pet.enState.eating;
		// The favourite-food bonus raises the arguments before they are applied, so hunger 10 and
		// happiness 0 become 15 and 10.
		if (foodName == _petManager.pet.favoriteFood)
		{
			hunger = hunger + 5;
			happiness = happiness + 10;
		}

		_petManager.pet.AddWeight(weight);
		_petManager.pet.AddHunger(hunger);
		_petManager.pet.AddHappiness(happiness);
		GameData.instance.AddCoins(coins);

		indicatorManager.PlayEatingAnimation(foodName);
		// Called after AddWeight so the check sees the weight from this meal.
		_petManager.pet.CheckWeight();

		yield return new WaitForSeconds(actionTimeSec);

		indicatorManager.foodContainer.SetActive(false);
		_petManager.pet.state = Pet.enState.idle;
		_petManager.uiManager.CloseButton();

		// Every meal adds 100 to this counter, after the wait.
		_petManager.pet.poopOnScreenTimeCounter = _petManager.pet.poopOnScreenTimeCounter + 100;

		// With no AdsManager in the scene the action still finishes, because only the ad call is
		// skipped.
		if (AdsManager.instance != null)
		{
			AdsManager.instance.ShowInterstitial();
		}
	}

	#endregion

	#region Activity ********************************************************

	public enum enPlayItem { cardio, game, meditation, muscle, virus }

	public IEnumerator ActivitiesCoroutine(int weight, int energy, int hunger, int health, int happiness, int coins, string activity)
	{
		// If two action coroutines overlap, the one that finishes last decides when the state
		// returns to idle.
		_petManager.pet.state = Pet.enState.playing;

		_petManager.pet.AddWeight(weight);
		_petManager.pet.AddEnergy(energy);
		_petManager.pet.AddHealth(health);
		GameData.instance.AddCoins(coins);

		indicatorManager.PlayShowActivity(activity);
		_petManager.pet.CheckWeight();

		yield return new WaitForSeconds(actionTimeSec);

		// The activity panel is closed only after the wait, so it stays up while the activity is
		// shown.
		_petManager.uiManager.activityContainer.SetActive(false);
		indicatorManager.PlayHideActivity();
		_petManager.uiManager.CloseButton();
		_petManager.pet.state = Pet.enState.idle;

		if (AdsManager.instance != null)
		{
			AdsManager.instance.ShowInterstitial();
		}
	}

	#endregion

	#region Heal******************************************

	public IEnumerator HealingCoroutine()
	{
		_petManager.pet.state = Pet.enState.healing;
		indicatorManager.actionContainer.SetActive(true);
		indicatorManager.healContainer.SetActive(true);

		// Health is set to 80, not added to, so a pet already above 80 loses health on healing.
		_petManager.pet.healthBar = 80;
		_petManager.pet.AddEnergy(5);
		_petManager.pet.AddHunger (5);
		_petManager.pet.AddWeight (10);

		yield return new WaitForSeconds(actionTimeSec);

		indicatorManager.healContainer.SetActive(false);
		indicatorManager.actionContainer.SetActive(false);
		indicatorManager.sicknessIndicator.SetActive(false);

		// Sickness is cleared only after the wait, so the pet counts as sick throughout the
		// healing animation.
		_petManager.pet.sick = 0;
		_petManager.pet.state = Pet.enState.idle;
		// Runs as a separate 0.4 second coroutine, so the coins below are added without waiting
		// for it.
		StartCoroutine(CoinAnimation());
		GameData.instance.AddCoins(10);
	}

	#endregion

	#region Clean *************************************************

	public IEnumerator CleaningCoroutine()
	{
		_petManager.pet.state = Pet.enState.cleaning;
		indicatorManager.actionContainer.SetActive(true);
		indicatorManager.cleanContainer.SetActive(true);

		_petManager.pet.AddHealth(5);
		_petManager.pet.AddEnergy(-5);

		yield return new WaitForSeconds(actionTimeSec);

		indicatorManager.poopContainer.SetActive(false);
		indicatorManager.cleanContainer.SetActive(false);
		indicatorManager.actionContainer.SetActive(false);

		// The poop count resets only once the cleaning animation has finished.
		_petManager.pet.poopOnScreen = 0;
		_petManager.pet.state = Pet.enState.idle;
		StartCoroutine(CoinAnimation());
		GameData.instance.AddCoins(10);
	}

	#endregion

	#region Bath **************************************************

	public IEnumerator BathingCoroutine()
	{
		_petManager.pet.state = Pet.enState.bathing;
		indicatorManager.actionContainer.SetActive(true);
		indicatorManager.bathContainer.SetActive(true);

		// Unlike poop in cleaning, the stink values reset at the start of the bath, before the
		// wait.
		_petManager.pet.stinkOnScreen = 0;
		_petManager.pet.stinkOnScreenTimeCounter = 0;
		_petManager.pet.AddHealth(5);
		_petManager.pet.AddEnergy(-5);

		yield return new WaitForSeconds(actionTimeSec);

		indicatorManager.bathContainer.SetActive(false);
		indicatorManager.actionContainer.SetActive(false);

		_petManager.pet.state = Pet.enState.idle;
		StartCoroutine(CoinAnimation());
		GameData.instance.AddCoins(10);
	}

	#endregion

	#region Coin

	/// <summary>
	/// Coin clean container recieves positive reinforcement
	/// </summary>
	IEnumerator CoinAnimation()
	{
		indicatorManager.coinContainer.SetActive(true);
		yield return new WaitForSeconds(0.4f);
		indicatorManager.coinContainer.SetActive(false);
	}

	#endregion

	#region Negative Answer*****************

	/// <summary>
	/// With the default empty bar no case below matches, so no bar container is highlighted.
	/// </summary>
	public IEnumerator NegativeAnswerCoroutine(string bar = "")
	{

		animationSound.PlayNegativeSound();

		// Clears any earlier highlight before choosing a new one, and again after the wait.
		_petManager.uiManager.CleanBarsContainersImages();
		_petManager.pet.state = Pet.enState.negativeAnswer;
		// analize bar that is empty so the container showing it is appeared

		if (_petManager.pet.sick != 1)
		{
			switch (bar)
			{
			case "hungerBar":
				_petManager.uiManager.hungerBarContainer.enabled = true;
				break;
			case "healthBar":
				_petManager.uiManager.healthBarContainer.enabled = true;
				break;
			case "energyBar":
				_petManager.uiManager.energyBarContainer.enabled = true;
				break;
			}

		}

		yield return new WaitForSeconds(actionTimeSec);
		// A refusal still costs 2 energy, applied only after the delay.
		_petManager.pet.AddEnergy(-2);
		_petManager.pet.state = Pet.enState.idle;
		_petManager.uiManager.CleanBarsContainersImages();
	}


	#endregion

}

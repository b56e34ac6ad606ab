/*
 * Connects UI buttons to the shared Pet from GameData. Handlers check the pet's state and bars,
 * compare coins against costs, start timed coroutines on ActionCoroutines and pick animations on
 * the skin animator. Awake applies default values on a first run. Start initializes only on later
 * runs, because a first run goes through Invoke, whose birth coroutine later calls InitializeGame
 * and StartLiving. Most actions first wake a sleeping pet and then run only while the pet is idle.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// These attributes guarantee the components fetched in Awake. EvolutionPointsManager is also
/// fetched with GetComponent but is not required here.
/// </summary>
[RequireComponent (typeof (IndicatorManager))]
[RequireComponent (typeof (ActionCoroutines))]
public class PetManager : MonoBehaviour
{

	public UIManager uiManager;
	public MainGameManager mainGameManager;

	[HideInInspector]
	public ActionCoroutines actionCoroutines;
	[HideInInspector]
	public Pet pet;
	[HideInInspector]
	public IndicatorManager indicatorManager;

	public GameObject bornSprite;

	public Animator petAnimations;
	public Animator petBorn;
	public Animator sleepBarIcon;

	public bool isInitialize;

	public GameObject petLevel0Active;

	public FoodData fishData;
	public FoodData tritonData;
	public FoodData menData;
	public FoodData womanData;
	public FoodData witnessData;

	public ActivityData destroyCitiesData;
	public ActivityData nightmareData;
	public ActivityData praysData;
	public ActivityData sinkBoatsData;

	public SkinSelectorManager skinSelectorManager;

	private void Awake ()
	{
		pet = GameData.instance.pet;
		indicatorManager = GetComponent<IndicatorManager> ();
		actionCoroutines = GetComponent<ActionCoroutines> ();
		// Defaults are applied in Awake, before any Start reads the pet.
		if (GameData.instance.isFirstTime)
		{
			SetDefaultValues ();
		}
	}

	private void Start ()
	{
		GameData.instance.inMiniMode = false;
		if (!GameData.instance.isFirstTime)
		{
			InitializeGame ();
		}
	}

	private void Update ()
	{
		UpdateLastState ();	
	}

	private void UpdateLastState ()
	{
		// An idle pet replays its mood animation every frame. In other states, the animation
		// chosen by the running action stays.
		if (pet.state == Pet.enState.idle)
		{
			PlayMood ();
		}
		else if (pet.state == Pet.enState.negativeAnswer)
		{
			skinSelectorManager.animator.Play ("negative");
		}

	}


	public void InitializeGame ()
	{
		// CheckWeight runs against weightLow/weightHigh as they stand before setNewWeightValues
		// below recomputes them.
		PlayerPrefs.SetInt ("isInitializeGame", 1);

		mainGameManager.isInitialize = true;

		pet.CheckWeight ();

		uiManager.UpdateName ();

		PlayMood ();

		if (pet.state == Pet.enState.sleeping)
		{
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOff;
			indicatorManager.Sleepzzz.SetActive (true);
			skinSelectorManager.animator.Play ("sleep");
			sleepBarIcon.SetBool ("isSleeping", true);
		}

		// A pet with no hunger is woken, since Sleep refuses to let a hungry pet sleep.
		if (pet.hungerBar == 0)
		{
			WakeUpIfSleeping ();
		}

		uiManager.UpdateName ();
		uiManager.SetActualNameOnInput ();
		// favoriteFood is rerolled on every initialization.
		pet.favoriteFood = pet.foodsArray [UnityEngine.Random.Range (0, pet.foodsArray.Length)];

		pet.setNewWeightValues ();

		indicatorManager.TopIndicators ();

		uiManager.CloseButton ();
	}

	IEnumerator WaitForAnimationToPlay (float animLenght)
	{
		
		// State none makes CanDoAction refuse input, and the living loop is stopped while the
		// birth sprite shows.
		pet.state = Pet.enState.none;
		pet.StopAllPetCoroutines ();
		uiManager.blackBackground.SetActive (false);

        uiManager.shareButton.SetActive(false);
        uiManager.editButton.SetActive(false);

		bornSprite.SetActive (true);
		indicatorManager.HideAllObjectsOnScreen ();

		yield return new WaitForSeconds (animLenght);
		bornSprite.SetActive (false);

		if (GameData.instance.isFirstTime)
		{
			GameData.instance.NotificationsInit ();
		}
		// isFirstTime is cleared before InitializeGame. The state becomes idle only after
		// StartLiving, so actions reopen last.
		GameData.instance.isFirstTime = false;
		skinSelectorManager.SkinInit ();
		InitializeGame ();
		pet.StartLiving ();
		pet.state = Pet.enState.idle;
	}

	private void WakeUpIfSleeping ()
	{
		if (pet.state == Pet.enState.sleeping)
		{
			pet.state = Pet.enState.idle;
			sleepBarIcon.SetBool ("isSleeping", false);
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOn;
			indicatorManager.Sleepzzz.SetActive (false);
		}
	}

	public void SetName (string value)
	{
		// Only the exact empty string is ignored.
		if (value == string.Empty)
		{
			return;
		}
		pet.namePet = value;
	}

	/// <summary>
	/// Actions are allowed only when the pet is idle.
	/// </summary>
	bool CanDoAction ()
	{
		if (pet.state == Pet.enState.idle)
		{
			return true;
		}

		return false;
	}

	public void Feed ()
	{

		// Waking first lets a sleeping pet go on to eat.
		WakeUpIfSleeping ();


		uiManager.CleanScreen ();

		if (CanDoAction ())
		{
			// Eating requires hunger below 100 and no sickness. Otherwise a negative answer keyed
			// "hungerBar" plays.
			if (pet.hungerBar < 100 && pet.sick != 1)
			{
				switch (uiManager.confirmButtonFoodWho.who)
				{
				case "triton":
					// The coin check uses the absolute cost, while the raw cost is passed to the
					// coroutine. An unknown key does nothing.
					if (GameData.instance.coins >= Mathf.Abs (tritonData.cost))
					{
						StartCoroutine (actionCoroutines.EatingCoroutine (tritonData.weight, tritonData.energy, tritonData.hunger, tritonData.health, tritonData.happiness, tritonData.cost, tritonData.foodName));
						skinSelectorManager.animator.Play ("eat");
						uiManager.source.PlayOneShot (uiManager.buyItem);

						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "fish":
					if (GameData.instance.coins >= Mathf.Abs (fishData.cost))
					{
						StartCoroutine (actionCoroutines.EatingCoroutine (fishData.weight, fishData.energy, fishData.hunger, fishData.health, fishData.happiness, fishData.cost, fishData.foodName));
						skinSelectorManager.animator.Play ("eat");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "men":
					if (GameData.instance.coins >= Mathf.Abs (menData.cost))
					{
						StartCoroutine (actionCoroutines.EatingCoroutine (menData.weight, menData.energy, menData.hunger, menData.health, menData.happiness, menData.cost, menData.foodName));
						skinSelectorManager.animator.Play ("eat");
						uiManager.source.PlayOneShot (uiManager.buyItem);

						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "woman":
					if (GameData.instance.coins >= Mathf.Abs (womanData.cost))
					{
						StartCoroutine (actionCoroutines.EatingCoroutine (womanData.weight, womanData.energy, womanData.hunger, womanData.health, womanData.happiness, womanData.cost, womanData.foodName));
						skinSelectorManager.animator.Play ("eat");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "witness":
					if (GameData.instance.coins >= Mathf.Abs (witnessData.cost))
					{
						StartCoroutine (actionCoroutines.EatingCoroutine (witnessData.weight, witnessData.energy, witnessData.hunger, witnessData.health, witnessData.happiness, witnessData.cost, witnessData.foodName));
						skinSelectorManager.animator.Play ("eat");
						uiManager.source.PlayOneShot (uiManager.buyItem);

						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				default:
					break;
				}
			}
			else
			{
				StartCoroutine (actionCoroutines.NegativeAnswerCoroutine ("hungerBar"));
			}

			indicatorManager.TopIndicators ();
		}
	}

	public void DoActivities ()
	{
		WakeUpIfSleeping ();

		uiManager.CleanScreen ();
		if (CanDoAction ())
		{
			// Energy must be above 10, so exactly 10 is refused.
			if (pet.energyBar > 10 && pet.sick != 1)
			{
				switch (uiManager.confirmButtonActivityWho.who)
				{
				case "DestroyCities":
					if (GameData.instance.coins >= Mathf.Abs (destroyCitiesData.cost))
					{
						StartCoroutine (actionCoroutines.ActivitiesCoroutine (
							destroyCitiesData.weight,
							destroyCitiesData.energy,
							destroyCitiesData.hunger,
							destroyCitiesData.health,
							destroyCitiesData.happiness,
							destroyCitiesData.cost,
							destroyCitiesData.ActivityName));
						skinSelectorManager.animator.Play ("happy");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}

					break;
				case "Nightmare":
					if (GameData.instance.coins >= Mathf.Abs (nightmareData.cost))
					{
						StartCoroutine (actionCoroutines.ActivitiesCoroutine (
							nightmareData.weight,
							nightmareData.energy,
							nightmareData.hunger,
							nightmareData.health,
							nightmareData.happiness,
							nightmareData.cost,
							nightmareData.ActivityName));
						skinSelectorManager.animator.Play ("happy");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "Prays":
					if (GameData.instance.coins >= Mathf.Abs (praysData.cost))
					{
						StartCoroutine (actionCoroutines.ActivitiesCoroutine (
							praysData.weight,
							praysData.energy,
							praysData.hunger,
							praysData.health,
							praysData.happiness,
							praysData.cost,
							praysData.ActivityName));
						skinSelectorManager.animator.Play ("happy");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				case "SinkBoats":
					if (GameData.instance.coins >= Mathf.Abs (sinkBoatsData.cost))
					{
						StartCoroutine (actionCoroutines.ActivitiesCoroutine (
							sinkBoatsData.weight,
							sinkBoatsData.energy,
							sinkBoatsData.hunger,
							sinkBoatsData.health,
							sinkBoatsData.happiness,
							sinkBoatsData.cost,
							sinkBoatsData.ActivityName));
						skinSelectorManager.animator.Play ("happy");
						uiManager.source.PlayOneShot (uiManager.buyItem);
						GetComponent <EvolutionPointsManager>().addEvolutionsPoints();
					}
					else
					{
						uiManager.ShowNoMoneyPanel ();
					}
					break;
				default:
					break;
				}
			}
			else
			{
				StartCoroutine (actionCoroutines.NegativeAnswerCoroutine ("energyBar"));
			}

			indicatorManager.TopIndicators ();
		}
	}

	public void Sleep ()
	{
		uiManager.CleanScreen ();




		// Acts as a toggle and is not gated by CanDoAction. Falling asleep requires nonzero hunger
		// and no sickness.
		if (pet.state == Pet.enState.sleeping)
		{
			WakeUpIfSleeping ();
			uiManager.HomeScreen ();

		}
		else if (pet.hungerBar != 0 && pet.sick != 1)
		{
			pet.state = Pet.enState.sleeping;
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOff;

			skinSelectorManager.animator.Play ("sleep");
			sleepBarIcon.SetBool ("isSleeping", true);
			indicatorManager.Sleepzzz.SetActive (true);

		}
		else
		{
			indicatorManager.lampLightSprite.sprite = indicatorManager.lightsOn;
			uiManager.HomeScreen ();
			StartCoroutine (actionCoroutines.NegativeAnswerCoroutine ("hungerBar"));
			indicatorManager.Sleepzzz.SetActive (false);
		}
	}

	public void Heal ()
	{

		WakeUpIfSleeping ();

		uiManager.CleanScreen ();

		if (CanDoAction ())
		{
			// Healing runs only when the pet is sick. Otherwise a negative answer plays.
			if (pet.sick == 1)
			{
				StartCoroutine (actionCoroutines.HealingCoroutine ());
				skinSelectorManager.animator.Play ("surprise");

			}
			else
			{
				StartCoroutine (actionCoroutines.NegativeAnswerCoroutine ("healthBar"));

			}
		}
	}

	public void Clean ()
	{

		WakeUpIfSleeping ();

		uiManager.CleanScreen ();

		if (CanDoAction ())
		{
			// Cleaning runs only when poop is present.
			if (pet.poopOnScreen == 1)
			{
				StartCoroutine (actionCoroutines.CleaningCoroutine ());
				skinSelectorManager.animator.Play ("happy");
			}
			else
			{
				StartCoroutine (actionCoroutines.NegativeAnswerCoroutine (string.Empty));
			}
		}
	}

	public void Bath ()
	{

		WakeUpIfSleeping ();

		uiManager.CleanScreen ();

		if (CanDoAction ())
		{
			StartCoroutine (actionCoroutines.BathingCoroutine ());
			skinSelectorManager.animator.Play ("bath");
		}
	}


	public void PlayMood ()
	{
		// The stink animation overrides every mood. exited and happy share the "happy" animation.
		if (pet.stinkOnScreen == 1)
		{
			skinSelectorManager.animator.Play ("stink");
		}

		else
		{

			switch (pet.moodState)
			{
			case Pet.enMoodState.angry:
				skinSelectorManager.animator.Play ("angry");
				break;
			case Pet.enMoodState.exited:
				skinSelectorManager.animator.Play ("happy");
				break;
			case Pet.enMoodState.happy:
				skinSelectorManager.animator.Play ("happy");
				break;
			case Pet.enMoodState.none:
				skinSelectorManager.animator.Play ("idle");
				break;
			case Pet.enMoodState.sad:
				skinSelectorManager.animator.Play ("sad");
				break;
			default:
				skinSelectorManager.animator.Play ("idle");
				break;
			}
		}
	}

	/// <summary>
	/// Runs the 4-second birth sequence and starts the interstitial coroutine. Values are not reset
	/// here.
	/// </summary>
	public void Invoke ()
	{
		indicatorManager.HideAllObjectsOnScreen ();
		StartCoroutine (WaitForAnimationToPlay (4));
		AdsManager.instance.StartInterstitialCoroutine ();
	}

	/// <summary>
	/// Same sequence as Invoke after resetting defaults, without the interstitial.
	/// </summary>
	public void RestartGame ()
	{
		SetDefaultValues ();
		uiManager.CleanScreen ();
		indicatorManager.HideAllObjectsOnScreen ();
		StartCoroutine (WaitForAnimationToPlay (4));
	}

	/// <summary>
	/// These bars average 37, so MoodLogic yields sad. Time counters other than age keep their
	/// values.
	/// </summary>
	public void SetDefaultValues ()
	{
		pet.favoriteFood = pet.foodsArray [UnityEngine.Random.Range (0, pet.foodsArray.Length)];

		pet.hungerBar = 10;
		pet.energyBar = 80;
		pet.healthBar = 50;
		pet.happinessBar = 10;

		pet.poopOnScreen = 0;
		pet.stinkOnScreen = 0;

		pet.stage = Pet.enStage.Infancy;
		// none keeps actions blocked until the birth coroutine sets idle.
		pet.state = Pet.enState.none;
		pet.age = 0;

		pet.weight = 45;
		pet.namePet = "Cthulhu";
		pet.sick = 0;
		pet.weightAlert = 0;
		pet.witnessAlert = 0;

		pet.level = 0;
		pet.levelBar = 0;
		pet.ageTimeCounter = 0;

		// Restoring the witnesses, then recounting, gives witnessAliveCounter 10.
		pet.RestartWitness ();
		pet.UpdateWitnessAliveCounter ();
	}
}

/*
 * Simulates a virtual pet's needs with per-second counters that drain or refill 0–100 bars when
 * their thresholds are reached, then derives mood, level and stage from those bars.
 * InitLivingCoroutines calls LivingLogics once a second, and LivingLogics runs each need in a
 * fixed order. An angry mood eats an alive witness right away and then again on a timer. The
 * number of alive witnesses sets how fast levelBar fills. Notifications are created only when a
 * caller passes a nonzero seconds value.
 */
using UnityEngine;
using System.Collections;

public class Pet : MonoBehaviour
{
	public enum enSpecie
	{
		Cthulhu

	}

	public enum enState
	{
		idle,
		sleeping,
		eating,
		healing,
		cleaning,
		bathing,
		playing,
		negativeAnswer,
		touching,
		none
	}

	public enum enStage
	{
		Infancy,
		Adolescence,
		Prime,
		Elder,
		God
	}

	public enum enMoodState
	{
		none,
		exited,
		happy,
		sad,
		angry
	}

	/// <summary>
	/// Time counters add up elapsed seconds. Each is compared with its matching *TimeSec threshold
	/// and reset to 0 once the threshold is reached.
	/// </summary>
	public int ageTimeCounter;
	public int hungerTimeCouter;
	public int healthTimeCounter;
	public int energyTimeCounter;
	public int happinessTimeCounter;
	public int eatWitnessCounter;
	/// <summary>
	/// The Add* methods clamp these bars to 0..100. MoodLogic sets moodBar to their integer
	/// average.
	/// </summary>
	public int hungerBar;
	public int energyBar;
	public int healthBar;
	public int happinessBar;
	public int moodBar;

	/// <summary>
	/// Amount applied each time a timer fires. Health and energy multiply it by further factors.
	/// </summary>
	public int healthModifier = 1;
	public int energyModifier = 1;
	public int hungerModifier = 1;
	public int happinessModifier = 1;

	/// <summary>
	/// These are used as 0/1 flags.
	/// </summary>
	public int sick;
	public int weightAlert;
	public int poopOnScreen;
	public int poopOnScreenTimeCounter = 86400;
	public int stinkOnScreen;
	public int stinkOnScreenTimeCounter = 86400;
	public int hungerAlert;

	public string favoriteFood;
	public string namePet;


	public int age;
	public float weight;


	public enMoodState moodState;
	public enStage stage;
	public enState state;

	public int SelectedSkin;
	public int isSelectedSomeSkin;
	public float levelBar;
	public int level;



	/// <summary>
	/// Thresholds in counted seconds. For example, hunger drops by hungerModifier every 250 counted
	/// seconds.
	/// </summary>
	public int hungerTimeSec = 250;
	public int energyTimeSec = 240;
	public int healthTimeSec = 310;
	public int happinessTimeSec = 220;
	public int ageTimeSec = 43200;
	public int eatWitnessTimeSec = 28800;
	public int poopOnScreenTimeSec = 53200;
	public int stinkOnScreenTimeSec = 33200;

	[HideInInspector]
	public int actionTimeSec = 3;

	public int weightLow = 20;
	public int weightHigh = 200;

	/// <summary>
	/// Skin indexPosition values separated by '#', which SkinData reads in Awake.
	/// </summary>
	public string skinsPurchased = string.Empty;

	public int witnessAliveCounter;
	public int witnessAlert;
	public float timeToIncreaseOnePercent = 3500;


	/// <summary>
	/// Food keys. favoriteFood is picked from these, and PetManager.Feed switches on the same
	/// strings.
	/// </summary>
	public string[] foodsArray = new string[5]{"triton", "fish", "men", "woman", "witness"};

	/// <summary>
	/// witness and witnessStatus match by index: status 1 means that name is alive and 0 means
	/// eaten. RestartWitness fills both arrays.
	/// </summary>
	public string[] witness = new string[10] {string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, };

	public int[] witnessStatus = new int[10];

	/// <summary>
	/// 1 makes the next angry tick sacrifice at once, without waiting for eatWitnessTimeSec.
	/// </summary>
	public int isFirstSacrifice = 1;

	/// <summary>
	/// Endless loop that advances the simulation one second per real second. It passes no seconds
	/// value, so it never creates notifications. It ends only when coroutines on this component are
	/// stopped.
	/// </summary>
	public IEnumerator InitLivingCoroutines ()
	{
		while (true)
		{
			LivingLogics (1);
			yield return new WaitForSeconds (1);
		}
	}

	private string[] InitWitness ()
	{
		return new string[10] {"George", "Francis", "Henry", "Jhon", "Castro", "William", "Gustaf", "Randolph", "Herbert", "Lavinia" };
	}

	private int[] InitWitnessStatus ()
	{
		return new int[10] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
	}

	/// <summary>
	/// Brings all ten witnesses back to alive. witnessAliveCounter is not updated here, so
	/// UpdateWitnessAliveCounter must follow, as SetDefaultValues does.
	/// </summary>
	public void RestartWitness ()
	{
		witness = InitWitness ();
		witnessStatus = InitWitnessStatus ();
	}

	/// <summary>
	/// blockTime is the number of seconds to advance. Order matters: MoodLogic reads the bars
	/// updated above it, EatWitnessLogic reads that new mood, and LevelBarLogic reads the witness
	/// count after any sacrifice.
	/// </summary>
	public void LivingLogics (int blockTime, int seconds = 0)
	{
		HungerLogic (blockTime, seconds);
		HealthLogic (blockTime, seconds);
		EnergyLogic (blockTime);
		HappinessLogic (blockTime);
		AgeLogic (blockTime);
		PoopLogic (blockTime, seconds);
		MoodLogic ();
		EatWitnessLogic (blockTime, seconds);
		StinkLogic (blockTime, seconds);
		LevelBarLogic (blockTime, seconds);

	}

	/// <summary>
	/// Stopping first keeps a second living loop from running alongside the first on this
	/// component.
	/// </summary>
	public void StartLiving ()
	{
		StopAllCoroutines ();
		StartCoroutine (InitLivingCoroutines ());
	}

	/// <summary>
	/// Clamps at 100 but does not level up. The next LevelBarLogic tick sees levelBar &gt;= 100 and
	/// levels up, but only if at least one witness is alive.
	/// </summary>
	public void IncreaseLevelBar (float value)
	{
		levelBar += value;
		if (levelBar > 100)
		{
			levelBar = 100;
		}
	}

	public void LevelBarLogic (int blockTime, int seconds = 0)
	{
		// The alert is set before the zero-witness early return, so it is also raised when no
		// witnesses remain.
		if (witnessAliveCounter <= 3)
		{
			witnessAlert = 1;
		}
		else
		{
			witnessAlert = 0;
		}

		if (witnessAliveCounter <= 0)
		{
			return;
		}

		// Fill per second is (alive / 10) / timeToIncreaseOnePercent. With all 10 alive and 3500,
		// that is 1/3500 per second, so 0 reaches 100 after 350000 seconds. With 5 alive it takes
		// twice as long.
		float actualWitnessPercentage = witnessAliveCounter / 10f;

		float timeToIncreasePercent = actualWitnessPercentage / timeToIncreaseOnePercent;

		levelBar += timeToIncreasePercent * blockTime;

		if (levelBar >= 100)
		{
			// levelBar restarts at 0 and any overflow is discarded. Levels 1 to 3 map to
			// Adolescence, Prime and Elder, and 4 or more maps to God.
			levelBar = 0;
			level++;
			if (level == 1)
			{
				stage = enStage.Adolescence;
			}
			if (level == 2)
			{
				stage = enStage.Prime;
			}
			if (level == 3)
			{
				stage = enStage.Elder;
			}
			if (level >= 4)
			{
				stage = enStage.God;
			}

			if (seconds != 0)
			{
				GameData.instance.CreateNotification (LanguageManager.GOOD_NEWS, LanguageManager.LEVEL_UP, seconds);
			}
		}

	}

	public void HungerLogic (int blockTime, int seconds = 0)
	{
		// The counter resets to 0 after firing, so one call removes at most one hungerModifier.
		// For example, blockTime 1000 against 250 still gives a single decrement.
		hungerTimeCouter += blockTime;

		if (hungerTimeCouter >= hungerTimeSec)
		{
			AddHunger (-hungerModifier);

			// The alert and its notification fire only on the transition to 0. The alert clears
			// once hunger is above 0 again.
			if (hungerBar == 0 && hungerAlert != 1)
			{
				hungerAlert = 1;


				if (seconds != 0)
				{
					GameData.instance.CreateNotification (LanguageManager.HUNGRY, LanguageManager.FEED_HIM, seconds);
				}
			}
			else if (hungerBar > 0)
			{
				hungerAlert = 0;
			}
			hungerTimeCouter = 0;
		}

	}

	public void HealthLogic (int blockTime, int seconds = 0)
	{
		healthTimeCounter += blockTime;

		if (healthTimeCounter >= healthTimeSec)
		{
			// Health drains only while idle, by healthModifier for each active problem. Poop and
			// stink without sickness cost 2, and no problems cost 0.
			if (state == enState.idle)
			{
				AddHealth (-healthModifier * (stinkOnScreen + poopOnScreen + sick));
			}

			// Sickness is set when health reaches 0. Nothing in this method clears it.
			if (healthBar == 0 && sick != 1)
			{
				sick = 1;
				if (seconds != 0)
				{
					GameData.instance.CreateNotification (LanguageManager.SICK, LanguageManager.FEELS_BAD, seconds);
				}
			}

			healthTimeCounter = 0;
		}
	}

	public void EnergyLogic (int blockTime)
	{
		energyTimeCounter += blockTime;
		if (energyTimeCounter >= energyTimeSec)
		{
			// Sleeping while hungry or sick drains energy, twice as much when sick (modifier 1
			// gives -2). Otherwise sleeping restores 20 × modifier, and a full sleeping pet is
			// left unchanged. An awake pet loses modifier.
			if (state == enState.sleeping && (hungerBar == 0 || sick == 1))
			{
				AddEnergy (-energyModifier * (sick + 1));
			}
			else if (state == enState.sleeping && energyBar < 100)
			{
				AddEnergy (energyModifier * 20);
			}
			else if (state != enState.sleeping)
			{
				AddEnergy (-energyModifier);
			}

			energyTimeCounter = 0;
		}

	}

	public void HappinessLogic (int blockTime)
	{
		happinessTimeCounter += blockTime;

		if (happinessTimeCounter >= happinessTimeSec)
		{
			AddHappiness (-happinessModifier);
			happinessTimeCounter = 0;
		}
	}

	public void AgeLogic (int blockTime)
	{
		ageTimeCounter += blockTime;
		// One age step per 43200 counted seconds by default.
		if (ageTimeCounter >= ageTimeSec)
		{
			age++;
			ageTimeCounter = 0;
		}
	}

	public void PoopLogic (int blockTime, int seconds = 0)
	{
		// The timer runs only while no poop is shown and is held at 0 while poop is present, so
		// the full interval restarts after cleaning. The initial 86400 is already above
		// poopOnScreenTimeSec, so unless it is lowered first, the first counted tick produces
		// poop.
		if (poopOnScreen == 0)
		{
			poopOnScreenTimeCounter += blockTime;
			if (poopOnScreenTimeCounter >= poopOnScreenTimeSec)
			{
				poopOnScreen = 1;
				if (seconds != 0)
				{
					GameData.instance.CreateNotification (LanguageManager.JUST_POOP, LanguageManager.ALL_MESS, seconds);
				}
				poopOnScreenTimeCounter = 0;
				// Each new poop also costs 5 energy.
				AddEnergy (-5);
			}
		}
		else
		{
			poopOnScreenTimeCounter = 0;
		}
	}

	public void StinkLogic (int blockTime, int seconds = 0)
	{
		// Same timing pattern as PoopLogic, without the energy cost.
		if (stinkOnScreen == 0)
		{
			stinkOnScreenTimeCounter += blockTime;
			if (stinkOnScreenTimeCounter >= stinkOnScreenTimeSec)
			{
				stinkOnScreen = 1;
				if (seconds != 0)
				{
					GameData.instance.CreateNotification (LanguageManager.I_STINK, LanguageManager.NOT_LIKE, seconds);
				}
				stinkOnScreenTimeCounter = 0;
			}
		}
		else
		{
			stinkOnScreenTimeCounter = 0;
		}
	}

	public void MoodLogic ()
	{
		// Sickness forces the sad mood whatever the bars are.
		if (sick == 1)
		{
			moodState = enMoodState.sad;
			return;
		}

		// The default bars 50, 80, 10 and 10 give 150 / 4 = 37, which is sad. In effect, 85+ is
		// exited, 60–84 happy, 50–59 none, 34–49 sad and below 34 angry.
		moodBar = (healthBar + energyBar + hungerBar + happinessBar) / 4;
		
		if (moodBar >= 85)
		{
			moodState = enMoodState.exited;
		}
		else if (moodBar >= 60 && moodBar < 85)
		{
			moodState = enMoodState.happy;
		}
		else if (moodBar >= 50 && moodBar < 65)
		{
			moodState = enMoodState.none;

		}
		else if (moodBar >= 34 && moodBar < 50)
		{
			moodState = enMoodState.sad;
		}
		else if (moodBar >= 0 && moodBar < 34)
		{
			moodState = enMoodState.angry;
		}
	}

	public void EatWitnessLogic (int blockTime, int seconds = 0)
	{
		// With no witness alive, this returns without resetting isFirstSacrifice or the counter.
		if (witnessAliveCounter == 0)
		{
			return;
		}

		if (moodState == enMoodState.angry)
		{

			if (isFirstSacrifice == 1)
			{
				SacrificeWitness (seconds);
				isFirstSacrifice = 0;
			}

			eatWitnessCounter += blockTime;
			if (eatWitnessCounter >= eatWitnessTimeSec)
			{
				SacrificeWitness (seconds);
				eatWitnessCounter = 0;
			}
		}
		else
		{
			// Leaving the angry mood re-arms the immediate sacrifice and restarts the wait.
			isFirstSacrifice = 1;
			eatWitnessCounter = 0;
		}
	}

	public void SacrificeWitness (int seconds)
	{
		int[] randomOrder = new int[10];

		// hungerBar sets the start index. Hunger 37 gives the scan order 7, 8, 9, 0, …, 6, and the
		// first alive witness in that order is eaten. If none are alive, nothing changes.
		int randomstartPosition = hungerBar;

		int witnessPosition;

		for (int i = 0; i < witnessStatus.Length; i++)
		{
			randomOrder [i] = (i + randomstartPosition) % 10;
		}

		for (int i = 0; i < witnessStatus.Length; i++)
		{
			witnessPosition = randomOrder [i];
			if (witnessStatus [witnessPosition] == 1)
			{
				witnessStatus [witnessPosition] = 0;
				if (seconds != 0)
				{
					GameData.instance.CreateNotification (LanguageManager.BAD_MOOD, LanguageManager.EAT_PEOPLE + witness [witnessPosition], seconds);
				}
				// The counter is decremented directly here instead of being recounted.
				witnessAliveCounter--;	
				break;
			}
		}		
	}

	public void UpdateWitnessAliveCounter ()
	{
		int aliveWitnessCount = 0;

		for (int i = 0; i < witnessStatus.Length; i++)
		{
			if (witnessStatus [i] == 1)
			{
				aliveWitnessCount++;
			}
		}

		witnessAliveCounter = aliveWitnessCount;
	}

	public void AddHealth (int value)
	{
		if (value > 0)
		{
			// Clamps to 100 here and to 0 in the other branch: 95 + 10 gives 100, and 3 − 5 gives
			// 0. A value of 0 takes the lower branch and leaves a positive bar unchanged.
			healthBar = healthBar + value > 100 ? 100 : healthBar += value;
		}
		else
		{
			healthBar = healthBar + value <= 0 ? 0 : healthBar += value;
		}
	}

	public void AddEnergy (int value)
	{
		if (value > 0)
		{
			energyBar = energyBar + value > 100 ? 100 : energyBar += value;
		}
		else
		{
			energyBar = energyBar + value <= 0 ? 0 : energyBar += value;
		}
	}

	public void AddHunger (int value)
	{
		if (value > 0)
		{
			hungerBar = hungerBar + value > 100 ? 100 : hungerBar += value;
		}
		else
		{
			hungerBar = hungerBar + value <= 0 ? 0 : hungerBar += value;
		}
	}

	public void AddHappiness (int value)
	{
		if (value > 0)
		{
			happinessBar = happinessBar + value > 100 ? 100 : happinessBar += value;
		}
		else
		{
			happinessBar = happinessBar + value <= 0 ? 0 : happinessBar += value;
		}
	}

	public void AddWeight (int value)
	{
		// Weight is floored at 0 only. CheckWeight handles the range check.
		weight = weight + value <= 0 ? 0 : weight += value;
		CheckWeight ();
	}

	public void setNewWeightValues ()
	{
		int multiplyFactor;
		// Level 0 gives factor 1, levels 1–4 give level + 1, and anything else gives 5. Level 2
		// yields a range of 60..600.
		if (level == 0)
		{
			multiplyFactor = 1;
		}
		else if (level >= 0 && level <= 4)
		{
			multiplyFactor = level + 1;
		}
		else
		{
			multiplyFactor = 5;
		}

		weightLow = 20 * multiplyFactor;
		weightHigh = 200 * multiplyFactor;

	}

	public void CheckWeight ()
	{
		// Zero weight makes the pet sick as well as raising the alert.
		if (weight == 0)
		{
			sick = 1;
		}
		if (weight < weightLow || weight > weightHigh)
		{
			weightAlert = 1;
		}
		else if (weight >= weightLow && weight <= weightHigh)
		{
			weightAlert = 0;
		}
	}

	public void ResetAllTimeCounter ()
	{
		// The happiness and eat-witness counters keep their values.
		hungerTimeCouter = 0;
		healthTimeCounter = 0;
		energyTimeCounter = 0;
		poopOnScreenTimeCounter = 0;
		ageTimeCounter = 0;
		stinkOnScreenTimeCounter = 0;
	}

	public void StopAllPetCoroutines ()
	{
		StopAllCoroutines ();
	}
}

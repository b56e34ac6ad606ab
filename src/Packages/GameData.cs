/*
 * Holds the single persistent copy of settings, coins and the pet, and moves them to and from
 * PlayerPrefs across launches and pauses. Awake keeps the first instance and loads saved values,
 * which replays the time spent away through the pet's LivingLogics. Unless this is a first run, it
 * then starts the pet; it also opens an analytics session. Once the game is initialized, pausing
 * or quitting saves everything with a timestamp. While saving, pending Android notifications are
 * cleared and a cloned pet is stepped ahead; resuming loads again. A deep-sleep flag in
 * PlayerPrefs makes the next launch skip the away-time replay.
 */
using Area730.Notifications;
using System;
using UnityEngine;

public class GameData : MonoBehaviour
{
    /// <summary>
    /// Written to PlayerPrefs on every save.
    /// </summary>
    public string version = "2.0.3";
    public Pet pet;
    public bool isFirstTime;
    /// <summary>
    /// When true, Load wipes all PlayerPrefs and Save writes nothing.
    /// </summary>
    public bool clearPref;
    public bool removeAdsWasPurchased;
    [HideInInspector]
    public GoogleAnalyticsV4 googleAnalytics;
    int _logOffSeconds;
    public DateTime currentDate;
    DateTime _oldDate;
    /// <summary>
    /// Seconds since the last save, set by Load and consumed by RecoveryCuroutineStates; 0 after a
    /// deep sleep.
    /// </summary>
    double _totalSecond;
    /// <summary>
    /// Seconds of pet time per simulated step; the replay and the look-ahead both use steps of this
    /// size.
    /// </summary>
    private int _loopOptimizer = 10;


    /// <summary>
    /// ////////////////Variaveis Publicas para Controle
    /// </summary>
    public string loadScene;
    public int areSoundsOn;
    public int areNotificationsOn;
    public int coins;
    public bool inEditMode;
    public bool inMiniMode;


    /// <summary>
    /// Guard for Load: Load runs only at 0 and sets it to 1. OnApplicationPause resets it to 0 on
    /// pause, so the next resume loads again.
    /// </summary>
    public int executionTime;
    /// <summary>
    /// Incremented before each notification is built, so ids start at 1 in each run; also saved
    /// under notiId.
    /// </summary>
    int notiId;

    /// <summary>
    /// Set by the first GameData to wake; later copies destroy their own game object.
    /// </summary>
    public static GameData instance = null;
    void Awake()
    {
        Application.runInBackground = false;

        googleAnalytics = GoogleAnalyticsV4.instance;
        // The Pet must sit on the first child of this object.
        pet = transform.GetChild(0).gameObject.GetComponent<Pet>();

        if (GameData.instance == null)
        {
            GameData.instance = this;
        }
        else if (GameData.instance != this)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);

        Load();
        // A duplicate instance stops here, leaving the pet and analytics startup to the first one.
        if (GameData.instance != this)
            return;
        // Must follow Load: Load reads the inDeepSleep flag left by EnterDeepSleepMode to skip the
        // time away, and the flag is cleared only here.
        WakeUpDeepSleepMode();


        // A first run has no saved pet to start.
        if (!isFirstTime)
            pet.StartLiving();

        StartGoogleAnalytics();
        SetGoogleAnalyticsScreen("Main Menu");

    }

    void Start()
    {
        Application.runInBackground = false;
        // Pending notifications are cleared at start whenever a saved game exists.
        if (!isFirstTime)
            NotificationsInit();
    }
    public void NotificationsInit()
    {
        ClearAllNotifications();
        CancelAllNotifications();
    }
    void OnApplicationQuit()
    {
        Debug.Log("-------------------- QUIT -------------------- ");



        // Nothing is saved before the game has been initialized, so a run that quits early keeps
        // the previous save.
        if (PlayerPrefs.GetInt("isInitializeGame") == 1)
        {
            StopGoogleAnalytics();
            Save();
            pet.StopAllPetCoroutines();
        }

    }

    public void OnApplicationPause(bool paused)
    {

        if (paused)
        {
            // Reset first so that the resume branch's Load is not skipped by its executionTime
            // guard.
            executionTime = 0;
            if (PlayerPrefs.GetInt("isInitializeGame") == 1)
            {
                Save();
                pet.StopAllPetCoroutines();
            }

        }
        else
        {
            // Load rereads the saved values and replays the length of the pause, then the pet's
            // routines restart.
            if (!isFirstTime)
            {
                Load();
                pet.StartLiving();
            }

        }
    }

    /// <summary>
    /// The state is kept only when the pet is sleeping; any other state is saved as 0, so the pet
    /// reloads in state 0 unless it was asleep.
    /// </summary>
    public void Save()
    {
        if (!clearPref)
        {
            //delete old preferences
            PlayerPrefs.DeleteKey("population");

            PlayerPrefs.SetInt("coins", coins);
            PlayerPrefs.SetInt("isFirstSacrifice", pet.isFirstSacrifice);
            PlayerPrefs.SetInt("areSoundsOn", areSoundsOn);
            PlayerPrefs.SetInt("areNotificationsOn", areNotificationsOn);
            PlayerPrefs.SetString("version", version);
            PlayerPrefs.SetString("namePet", pet.namePet);
            PlayerPrefs.SetFloat("levelBar", pet.levelBar);
            PlayerPrefs.SetInt("level", pet.level);
            PlayerPrefs.SetInt("hungerBar", pet.hungerBar);
            PlayerPrefs.SetInt("energyBar", pet.energyBar);
            PlayerPrefs.SetInt("healthBar", pet.healthBar);
            PlayerPrefs.SetInt("happinessBar", pet.happinessBar);
            PlayerPrefs.SetInt("poopOnScreen", pet.poopOnScreen);
            PlayerPrefs.SetInt("stinkOnScreen", pet.stinkOnScreen);
            PlayerPrefs.SetInt("stage", (int)pet.stage);
            PlayerPrefs.SetInt("age", pet.age);
            PlayerPrefs.SetFloat("weight", pet.weight);
            PlayerPrefs.SetString("favoriteFood", pet.favoriteFood);
            PlayerPrefs.SetInt("sick", pet.sick);
            PlayerPrefs.SetInt("weightAlert", pet.weightAlert);

            PlayerPrefs.SetInt("logOffSeconds", _logOffSeconds);



            PlayerPrefs.SetInt("hungerTimeCounter", pet.hungerTimeCouter);
            PlayerPrefs.SetInt("healthTimeCounter", pet.healthTimeCounter);
            PlayerPrefs.SetInt("energyTimeCounter", pet.energyTimeCounter);
            PlayerPrefs.SetInt("happinessTimeCounter", pet.happinessTimeCounter);
            PlayerPrefs.SetInt("poopOnScreenTimeCounter", pet.poopOnScreenTimeCounter);
            PlayerPrefs.SetInt("stinkOnScreenTimeCounter", pet.stinkOnScreenTimeCounter);
            PlayerPrefs.SetInt("ageTimeCounter", pet.ageTimeCounter);
            PlayerPrefs.SetInt("eatWitnessCounter", pet.eatWitnessCounter);

            PlayerPrefs.SetInt("SelectedSkin", pet.SelectedSkin);
            PlayerPrefs.SetInt("isSelectedSomeSkin", pet.isSelectedSomeSkin);
            PlayerPrefs.SetString("skinsPurchased", pet.skinsPurchased);

            // Witness names and statuses are stored as '#'-joined strings, which
            // SetStringWitnessNameAndStringStatusToArray splits again.
            PlayerPrefs.SetString("witnessName", convertArrayWitnessNameToString(pet.witness));
            PlayerPrefs.SetString("witnessStatusString", convertArrayWitnessStatusToString(pet.witnessStatus));

            if (pet.state == Pet.enState.sleeping)
            {
                PlayerPrefs.SetInt("state", (int)pet.state);

            }
            else
            {
                PlayerPrefs.SetInt("state", 0);
            }

            // DateTime.ToBinary packs the kind and ticks into one long; Load turns it back with
            // DateTime.FromBinary to measure the time away.
            PlayerPrefs.SetString("timeLapseOff", System.DateTime.Now.ToBinary().ToString());
            // Any exception from the look-ahead is discarded so it cannot stop the save; every key
            // above is already written by then.
            try
            {
                PredictiveCoroutineStates();
            }
            catch (System.Exception)
            {
            }
        }

    }

    /// <summary>
    /// Joins the first 10 entries with '#' and drops the trailing separator, so [3,0,1,…] becomes
    /// "3#0#1#…". The array needs at least 10 entries, and any extra entries are ignored.
    /// </summary>
    public string convertArrayWitnessStatusToString(int[] witnessStatusParam)
    {
        string returnVal = string.Empty;

        for (int i = 0; i < 10; i++)
        {
            returnVal = returnVal + witnessStatusParam[i] + "#";
        }

        returnVal = returnVal.Substring(0, returnVal.Length - 1);

        return returnVal;
    }


    /// <summary>
    /// Same '#' joining for the first 10 names; a null entry adds nothing before its separator,
    /// leaving an empty segment.
    /// </summary>
    public string convertArrayWitnessNameToString(string[] witnessNameParam)
    {
        string returnVal = string.Empty;

        for (int i = 0; i < 10; i++)
        {
            returnVal = returnVal + witnessNameParam[i] + "#";
        }

        returnVal = returnVal.Substring(0, returnVal.Length - 1);
        return returnVal;
    }

    /// <summary>
    /// Runs only when executionTime is 0 and then bumps it, so repeated calls between pauses do
    /// nothing. With clearPref set it wipes PlayerPrefs and treats the run as a first run.
    /// </summary>
    public void Load()
    {
        if (executionTime != 0)
            return;

        executionTime++;

        if (clearPref)
        {
            isFirstTime = true;
            PlayerPrefs.DeleteAll();
        }

        else
        {

            // A saved timestamp marks an existing game. Without one, the else branch sets up a
            // first run with sounds and notifications on.
            if (PlayerPrefs.GetString("timeLapseOff", string.Empty) != string.Empty)
            {
                // After a deep sleep the time away is ignored, so no catch-up steps run.
                if (PlayerPrefs.GetInt("inDeepSleep") != 1)
                {                    

                    _logOffSeconds = PlayerPrefs.GetInt("logOffSeconds");
                    currentDate = System.DateTime.Now;
                    // Example: saved at 10:00:00 and loaded at 10:05:30 gives _totalSecond 330.
                    DateTime oldDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("timeLapseOff")));
                    TimeSpan difference = currentDate.Subtract(oldDate);
                    _totalSecond = difference.TotalSeconds;
                }
                else
                {
                    _totalSecond = 0;
                }

                isFirstTime = false;
                // Sounds and notifications default to on (1) when their keys are missing.
                areSoundsOn = PlayerPrefs.GetInt("areSoundsOn",1);
                areNotificationsOn = PlayerPrefs.GetInt("areNotificationsOn", 1);
                coins = PlayerPrefs.GetInt("coins");
                pet.isFirstSacrifice = PlayerPrefs.GetInt("isFirstSacrifice");
                pet.namePet = PlayerPrefs.GetString("namePet");
                pet.levelBar = PlayerPrefs.GetFloat("levelBar");
                pet.level = PlayerPrefs.GetInt("level");
                pet.hungerBar = PlayerPrefs.GetInt("hungerBar");
                pet.energyBar = PlayerPrefs.GetInt("energyBar");
                pet.healthBar = PlayerPrefs.GetInt("healthBar");
                pet.weight = PlayerPrefs.GetFloat("weight");
                pet.age = PlayerPrefs.GetInt("age");
                pet.favoriteFood = PlayerPrefs.GetString("favoriteFood");
                pet.sick = PlayerPrefs.GetInt("sick");
                pet.weightAlert = PlayerPrefs.GetInt("weightAlert");
                pet.poopOnScreen = PlayerPrefs.GetInt("poopOnScreen");
                pet.stinkOnScreen = PlayerPrefs.GetInt("stinkOnScreen");
                // Both enums are stored as ints, and Enum.ToObject maps the saved number straight
                // back to the enum.
                pet.stage = (Pet.enStage)Enum.ToObject(typeof(Pet.enStage), PlayerPrefs.GetInt("stage"));
                pet.state = (Pet.enState)Enum.ToObject(typeof(Pet.enState), PlayerPrefs.GetInt("state"));

                pet.hungerTimeCouter = PlayerPrefs.GetInt("hungerTimeCounter");
                pet.healthTimeCounter = PlayerPrefs.GetInt("healthTimeCounter");
                pet.energyTimeCounter = PlayerPrefs.GetInt("energyTimeCounter");
                pet.poopOnScreenTimeCounter = PlayerPrefs.GetInt("poopOnScreenTimeCounter");
                pet.stinkOnScreenTimeCounter = PlayerPrefs.GetInt("stinkOnScreenTimeCounter");
                pet.ageTimeCounter = PlayerPrefs.GetInt("ageTimeCounter");
                pet.eatWitnessCounter = PlayerPrefs.GetInt("eatWitnessCounter");

                pet.SelectedSkin = PlayerPrefs.GetInt("SelectedSkin");
                pet.isSelectedSomeSkin = PlayerPrefs.GetInt("isSelectedSomeSkin");
                pet.skinsPurchased = PlayerPrefs.GetString("skinsPurchased");

                // Happiness starts at 60 only when both its bar key and its counter key are
                // missing; otherwise both are read.
                if (!PlayerPrefs.HasKey("happinessBar") && !PlayerPrefs.HasKey("happinessTimeCounter"))
                {
                    pet.happinessBar = 60;
                    pet.happinessTimeCounter = 0;
                }
                else
                {
                    pet.happinessBar = PlayerPrefs.GetInt("happinessBar");
                    pet.happinessTimeCounter = PlayerPrefs.GetInt("happinessTimeCounter");
                }


                // A save without witness data receives 100 coins. The next Save writes
                // witnessName, so the grant does not repeat.
                if (!PlayerPrefs.HasKey("witnessName"))
                    AddCoins(100);

                if (PlayerPrefs.HasKey("witnessName"))
                {

                    SetStringWitnessNameAndStringStatusToArray(PlayerPrefs.GetString("witnessName"), PlayerPrefs.GetString("witnessStatusString"));
                }

                // Called after the witness arrays are filled from PlayerPrefs.
                pet.UpdateWitnessAliveCounter();

                // Replays the time away on the loaded pet, so it must follow every field
                // assignment above.
                RecoveryCuroutineStates();

            }

            else
            {
                isFirstTime = true;
                areSoundsOn = 1;
                areNotificationsOn = 1;

            }
            // Runs for new and existing games alike, but not after clearPref wiped the data. It
            // needs a VPContainer object with at least one child in the scene.
            GameObject.Find("VPContainer").transform.GetChild(0).gameObject.SetActive(true);
        }


    }




    /// <summary>
    /// Names take every '#'-separated piece, so their count follows the string. Statuses parse
    /// exactly 10 pieces into the existing witnessStatus array, which must hold 10 entries; a
    /// non-numeric piece makes int.Parse throw.
    /// </summary>
    public void SetStringWitnessNameAndStringStatusToArray(string witnessNameParam, string witnessStatusParam)
    {
        pet.witness = witnessNameParam.Split('#');
        string[] delimitado = witnessStatusParam.Split('#');

        for (int i = 0; i < 10; i++)
        {
            pet.witnessStatus[i] = int.Parse(delimitado[i]);
        }
    }

    public void SetStringWitnessStatusToArray(string witnessStatusParam)
    {

    }

    /// <summary>
    /// Positive values add. Zero or negative values subtract but clamp at 0: with 30 coins, -50
    /// gives 0 and -10 gives 20.
    /// </summary>
    public void AddCoins(int value)
    {
        if (value > 0)
            coins = coins + value;
        else
            coins = (coins + value <= 0) ? coins = 0 : coins = coins + value;
    }

    /// <summary>
    /// Seconds become milliseconds for the delay, so 90 becomes 90000. Any exception is swallowed,
    /// and the id has already advanced and been stored by then.
    /// </summary>
    public void CreateNotification(string alertAction, string message, int seconds)
    {
        try
        {
            notiId = notiId + 1;
            PlayerPrefs.SetInt("notiId", notiId);
            NotificationBuilder builder = new NotificationBuilder(notiId, alertAction, message);

            builder.setTicker(alertAction)
            .setAlertOnlyOnce(true)
            .setDelay(seconds * 1000)
            .setRepeating(false)
            .setAutoCancel(false)
            .setSound("noti")
            .setInterval(0)
            .setColor("#85bc71");

            AndroidNotifications.scheduleNotification(builder.build());
        }
        catch (Exception)
        {
        }


    }
    /// <summary>
    /// This and CancelAllNotifications wrap the Android plugin call so that exceptions are
    /// discarded.
    /// </summary>
    public void ClearAllNotifications()
    {
        try
        {
            AndroidNotifications.clearAll();
        }
        catch (Exception)
        {
        }
    }
    public void CancelAllNotifications()
    {
        try
        {
           AndroidNotifications.cancelAll();
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Errors are logged rather than thrown, so startup continues without analytics.
    /// </summary>
    public void StartGoogleAnalytics()
    {
        try
        {
            googleAnalytics.StartSession();
        }
        catch (Exception e)
        {
            Debug.Log("Fatal analytics error" + e);
        }


    }
    public void StopGoogleAnalytics()
    {
        try
        {
            googleAnalytics.StopSession();
        }
        catch (Exception)
        {
        }
    }

    public void SetGoogleAnalyticsScreen(string screen)
    {

        try
        {
            googleAnalytics.LogScreen(new AppViewHitBuilder().SetScreenName(screen));
        }
        catch (Exception e)
        {
            Debug.Log("Fatal analytics error" + e);
        }
    }

    /// <summary>
    /// Sets the flag before quitting. The next launch's Load and RecoveryCuroutineStates then skip
    /// the time away, and PredictiveCoroutineStates returns before stepping the clone.
    /// </summary>
    public void EnterDeepSleepMode()
    {
        PlayerPrefs.SetInt("inDeepSleep", 1);
        CancelAllNotifications();
        ClearAllNotifications();

        Application.Quit();

    }

    public void WakeUpDeepSleepMode()
    {
        PlayerPrefs.SetInt("inDeepSleep", 0);


    }

    /// <summary>
    /// Steps the pet in 10-second chunks with no delay, with i running from 0 to _totalSecond / 10
    /// inclusive. The loop stops once i reaches 4320, so at most 4321 steps run. Example: 35
    /// seconds away gives 3.5, so i runs 0..3 and four steps run.
    /// </summary>
    public void RecoveryCuroutineStates()
    {
        if (PlayerPrefs.GetInt("inDeepSleep") == 1)
            return;
        
        for (int i = 0; i <= _totalSecond / _loopOptimizer; i++)
        {
            pet.LivingLogics(_loopOptimizer, 0);

            if (i >= 4320)
                break;
        }
    }

    /// <summary>
    /// Pending notifications are cleared even when deep sleep or the notifications setting then
    /// ends the method early.
    /// </summary>
    public void PredictiveCoroutineStates()
    {
        CancelAllNotifications();
        ClearAllNotifications();

        if (PlayerPrefs.GetInt("inDeepSleep") == 1)
            return;

        if (areNotificationsOn == 0)
            return;

        // Steps a clone of the pet child so the live pet's values stay as saved. Each call passes
        // a delay that grows by _loopOptimizer, going 0, 10, 20 … 86400 over 8641 steps.
        GameObject instancePet = Instantiate(transform.GetChild(0).gameObject);
        Pet myInstancePet = instancePet.GetComponent<Pet>();
        int delayCounter= 0;
        for (int i = 0; i <= 8640; i++)
        {
            myInstancePet.LivingLogics(_loopOptimizer, delayCounter * _loopOptimizer);
            delayCounter++;
        }
        Destroy(instancePet);
    }

    /// <summary>
    /// Resets progress fields and rebuilds the witnesses, then derives stage and level from age.
    /// Age 7 gives Adolescence and level 1, 12 gives Prime and level 2, and 20 gives Elder and
    /// level 3. Age 5 or less keeps the current stage with level 0.
    /// </summary>
    public void OldVersionsUpdates()
    {
        pet.happinessBar = 60;
        pet.witnessAlert = 0;
        pet.level = 0;
        pet.levelBar = 0.0f;
        pet.ageTimeCounter = 0;
        pet.RestartWitness();
        pet.UpdateWitnessAliveCounter();
      
        if (pet.age > 5 && pet.age <= 10)
        {
            pet.stage = Pet.enStage.Adolescence;
            pet.level = 1;
        }


        else if (pet.age > 10 && pet.age <= 15)
        {
            pet.stage = Pet.enStage.Prime;
            pet.level = 2;
        }
    
        else if (pet.age > 15)
        {
            pet.stage = Pet.enStage.Elder;
            pet.level = 3;
        }
        
    }
}

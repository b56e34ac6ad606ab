/*
 * Keeps the pet's save data in a cloud key-value store through the native plugin. It signs the
 * player in to game services, writes coins and pet stats as strings under fixed keys, and copies
 * them back into GameData when the store reports a sync or an external change. The pet's age
 * decides which side wins: a save is skipped when the cloud pet is older, and a load is skipped
 * when the local pet is older. The overrideLocalData flag links the calls. Only a sync started
 * through Synchronise, or after setOverrideLocalDataTrue, lets the sync-completed handler
 * overwrite local data and reload the Main scene.
 */
using System;
using UnityEngine;
using VoxelBusters.NativePlugins;
using System.Linq;
using UnityEngine.SceneManagement;

public class CloudSaveMananger : MonoBehaviour
{
    /// <summary>
    /// Key names under which each value is stored. The save method and both load handlers read and
    /// write by these names, so renaming one makes values already stored under the old name
    /// unreachable.
    /// </summary>
    const string cloudCoinsValue = "string-key1";
    const string cloudLevelValue = "string-key2";
    const string cloudLevelBarValue = "string-key3";
    const string cloudPetName = "string-key4";
    const string cloudPetAge = "string-key5";
    const string cloudWitnessName = "string-key6";
    const string cloudWitnessStatus = "string-key7";
    const string cloudSelectedSkin = "string-key8";
    const string cloudIsSelectedSomeSkin = "string-key9";
    const string cloudSkinsPurchased = "string-key15";
    const string cloudHungerBar = "string-key10";
    const string cloudEnergyBar = "string-key11";
    const string cloudHealthBar = "string-key12";
    const string cloudHappinessBar = "string-key13";
    const string cloudWeight = "string-key14";
    const string cloudControl = "bool-key0";

    /// <summary>
    /// Set by Synchronise and setOverrideLocalDataTrue, and cleared by the first successful sync
    /// event. A sync that only pushes local data, as in SaveDataProcess or in LoadDataProcess with
    /// no cloud pet, does not set it itself.
    /// </summary>
    bool overrideLocalData = false;

    public UIManager uiManager;



    private void Start()
    {

        // A stored failure makes Start skip sign-in on every later launch. PlayerPrefs.GetInt
        // returns 0 when the key is absent, so the first run tries, and only Initialise sets it
        // back to 0 after a later success.
        if (PlayerPrefs.GetInt("LoginFail") == 1) { return; }
        // Any exception thrown during the availability check or the sign-in request is caught and
        // only logged, so Start does not throw.
        try {
            if (NPBinding.GameServices.IsAvailable())
            {
                // User login
                if (!NPBinding.GameServices.LocalUser.IsAuthenticated)
                {
                    // The callback runs when the platform answers, after Start has returned, and
                    // records the result for the next launch.
                    NPBinding.GameServices.LocalUser.Authenticate((_success, _error) =>
                    {
                        if (_success)
                        {
                            PlayerPrefs.SetInt("LoginFail", 0);
                        }
                        else
                        {
                            PlayerPrefs.SetInt("LoginFail", 1);
                        }
                    });
                }
            }
        }catch 
        {
            Debug.Log("Horrible things happened with Google Services Login!");
        }
        
    }

    public void setOverrideLocalDataTrue() { overrideLocalData = true; }

    /// <summary>
    /// Handlers are attached only while the component is enabled, so sync results that arrive while
    /// it is disabled are not applied.
    /// </summary>
    protected virtual void OnEnable()
    {
        CloudServices.KeyValueStoreDidSynchroniseEvent += OnKeyValueStoreDidSynchronise;
        CloudServices.KeyValueStoreDidChangeExternallyEvent += OnKeyValueStoreChanged;
    }

    protected void OnDisable()
    {
        // Detaching mirrors OnEnable; without it the static events would keep calling into a
        // disabled or destroyed component.
        CloudServices.KeyValueStoreDidSynchroniseEvent -= OnKeyValueStoreDidSynchronise;
        CloudServices.KeyValueStoreDidChangeExternallyEvent -= OnKeyValueStoreChanged;
    }

    /// <summary>
    /// The cloud store is initialised whether or not the user is already signed in. When sign-in is
    /// needed, a successful callback also clears LoginFail and initialises again.
    /// </summary>
    public void Initialise()
    {
        if (NPBinding.GameServices.IsAvailable())
        {
            if (!NPBinding.GameServices.LocalUser.IsAuthenticated)
            {
                NPBinding.GameServices.LocalUser.Authenticate((_success, _error) =>
                {
                    if (_success)
                    {
                        PlayerPrefs.SetInt("LoginFail", 0);
                        NPBinding.CloudServices.Initialise();
                    }
                });
            }
            NPBinding.CloudServices.Initialise();
        }
    }

    public void SaveData()
    {
        SaveDataProcess();
    }

    /// <summary>
    /// Pushes local data to the store and then syncs without setting overrideLocalData, so the
    /// resulting sync event loads nothing back unless the flag was already set.
    /// </summary>
    private void SaveDataProcess()
    {


        // Si la mascota local es mas joven que la del cloud, sale de la función
        int cloudAge;
        // If the stored age is missing or not a number, TryParse leaves cloudAge at 0, so the save
        // goes ahead. For example, local age 5 against cloud age 7 returns without saving, while 7
        // against 7 saves.
        int.TryParse(NPBinding.CloudServices.GetString(cloudPetAge), out cloudAge);
        if (GameData.instance.pet.age < cloudAge)
        {

            return;

        }


        Debug.Log("CLD: Graba los datos al Cloud");
        // Every value is stored as a string and parsed back by the load handlers with int.Parse or
        // float.Parse, so what is written here must stay parseable by those calls.
        NPBinding.CloudServices.SetString(cloudCoinsValue, GameData.instance.coins.ToString());
        NPBinding.CloudServices.SetString(cloudLevelValue, GameData.instance.pet.level.ToString());
        NPBinding.CloudServices.SetString(cloudLevelBarValue, GameData.instance.pet.levelBar.ToString());
        NPBinding.CloudServices.SetString(cloudPetName, GameData.instance.pet.namePet);
        NPBinding.CloudServices.SetString(cloudPetAge, GameData.instance.pet.age.ToString());
        NPBinding.CloudServices.SetString(cloudWitnessName, GameData.instance.convertArrayWitnessNameToString(GameData.instance.pet.witness));
        NPBinding.CloudServices.SetString(cloudWitnessStatus, GameData.instance.convertArrayWitnessStatusToString(GameData.instance.pet.witnessStatus));
        NPBinding.CloudServices.SetString(cloudSkinsPurchased, GameData.instance.pet.skinsPurchased);
        NPBinding.CloudServices.SetString(cloudSelectedSkin, GameData.instance.pet.SelectedSkin.ToString());
        NPBinding.CloudServices.SetString(cloudIsSelectedSomeSkin, GameData.instance.pet.isSelectedSomeSkin.ToString());
        NPBinding.CloudServices.SetString(cloudHungerBar, GameData.instance.pet.hungerBar.ToString());
        NPBinding.CloudServices.SetString(cloudEnergyBar, GameData.instance.pet.energyBar.ToString());
        NPBinding.CloudServices.SetString(cloudHealthBar, GameData.instance.pet.healthBar.ToString());
        NPBinding.CloudServices.SetString(cloudHappinessBar, GameData.instance.pet.happinessBar.ToString());
        NPBinding.CloudServices.SetString(cloudWeight, GameData.instance.pet.weight.ToString());





        Debug.Log("CLD: Sincronizando");
        NPBinding.CloudServices.Synchronise();
    }

    public void LoadData()
    {
        LoadDataProcess();

    }

    /// <summary>
    /// An empty or absent pet name counts as no cloud save: the store is synced without setting the
    /// flag, so nothing is loaded. Otherwise Synchronise sets the flag, and the sync result
    /// overwrites local data.
    /// </summary>
    public void LoadDataProcess()
    {

        // Si no hay datos, se sale con return
        if (NPBinding.CloudServices.GetString(cloudPetName) == string.Empty || NPBinding.CloudServices.GetString(cloudPetName) == null)
        {
            NPBinding.CloudServices.Synchronise();
            return;
            
        }

        Synchronise();
    }



    /// <summary>
    /// Sets overrideLocalData before syncing, so OnKeyValueStoreDidSynchronise copies cloud values
    /// into GameData when the sync succeeds.
    /// </summary>
    public void Synchronise()
    {
        overrideLocalData = true;
        Debug.Log("CLD: Sincronizando");
        NPBinding.CloudServices.Synchronise();
    }


    /// <summary>
    /// Removes only coins, level, level bar, pet name and pet age; the other keys stay in the
    /// store. With the name gone, LoadDataProcess treats the cloud as empty. With the age gone,
    /// both load handlers return early while SaveDataProcess saves again.
    /// </summary>
    public void ClearData()
    {

        Debug.Log("CLD: Se borran los datos de la nube");
        NPBinding.CloudServices.RemoveKey(cloudCoinsValue);
        NPBinding.CloudServices.RemoveKey(cloudLevelValue);
        NPBinding.CloudServices.RemoveKey(cloudLevelBarValue);
        NPBinding.CloudServices.RemoveKey(cloudPetName);
        NPBinding.CloudServices.RemoveKey(cloudPetAge);
    }


    #region Delegate Methods

    /// <summary>
    /// Runs when a sync finishes, and loads cloud data only for a successful sync that started with
    /// overrideLocalData set.
    /// </summary>
    public void OnKeyValueStoreDidSynchronise(bool _success)
    {
        Debug.Log("CLD: Evento cuando la tienda se sincronizo");

        if (_success && overrideLocalData)
        {
            // The flag is cleared before the age check, so a sync rejected by that check still
            // uses up the request.
            overrideLocalData = false;


            // Loads when the cloud age parses and is at least the local age. Local 4 against cloud
            // 6 loads, 6 against 6 loads, and 7 against 6 returns; a missing or non-numeric age
            // also returns.
            if (!int.TryParse(NPBinding.CloudServices.GetString(cloudPetAge), out int cloudAge) || GameData.instance.pet.age > cloudAge)
            {
                return;

            }

            Debug.Log("CLD: Successfully synchronised in-memory keys and values.");
            Debug.Log(string.Format("CLD: New value for key: {0} is {1}.", cloudCoinsValue, NPBinding.CloudServices.GetString(cloudCoinsValue)));
            Debug.Log(string.Format("CLD: Instance - {0} -- Cloud {1}.", GameData.instance.coins.ToString(), NPBinding.CloudServices.GetString(cloudCoinsValue)));
            Debug.Log(string.Format("CLD: New value for key: {0} is {1}.", cloudPetName, NPBinding.CloudServices.GetString(cloudPetName)));
            Debug.Log(string.Format("CLD: Instance - {0} -- Cloud {1}.", GameData.instance.pet.namePet, NPBinding.CloudServices.GetString(cloudPetName)));

            // int.Parse and float.Parse throw on an empty or non-numeric string, so each key read
            // here needs a value written by SaveDataProcess.
            GameData.instance.coins = int.Parse(NPBinding.CloudServices.GetString(cloudCoinsValue));

            GameData.instance.pet.level = int.Parse(NPBinding.CloudServices.GetString(cloudLevelValue));
            int level = GameData.instance.pet.level;
            // Stage follows from level: 0 or below gives Infancy, 1 Adolescence, 2 Prime, 3 Elder,
            // and 4 or more God. For example, level 3 gives Elder.
            GameData.instance.pet.stage = level >= 4 ? Pet.enStage.God : level == 3 ? Pet.enStage.Elder : level == 2 ? Pet.enStage.Prime : level == 1 ? Pet.enStage.Adolescence : Pet.enStage.Infancy;
            GameData.instance.pet.levelBar = float.Parse(NPBinding.CloudServices.GetString(cloudLevelBarValue));
            GameData.instance.pet.namePet = NPBinding.CloudServices.GetString(cloudPetName);
            GameData.instance.pet.age = int.Parse(NPBinding.CloudServices.GetString(cloudPetAge));

            // Witness names and statuses are restored together, then the alive counter is
            // recomputed from them, so these two calls must stay in this order.
            GameData.instance.SetStringWitnessNameAndStringStatusToArray(NPBinding.CloudServices.GetString(cloudWitnessName), NPBinding.CloudServices.GetString(cloudWitnessStatus));
            GameData.instance.pet.UpdateWitnessAliveCounter();

            GameData.instance.pet.skinsPurchased = NPBinding.CloudServices.GetString(cloudSkinsPurchased);
            GameData.instance.pet.SelectedSkin = int.Parse(NPBinding.CloudServices.GetString(cloudSelectedSkin));
            GameData.instance.pet.isSelectedSomeSkin = int.Parse(NPBinding.CloudServices.GetString(cloudIsSelectedSomeSkin));
            GameData.instance.pet.hungerBar = int.Parse(NPBinding.CloudServices.GetString(cloudHungerBar));
            GameData.instance.pet.energyBar = int.Parse(NPBinding.CloudServices.GetString(cloudEnergyBar));
            GameData.instance.pet.healthBar = int.Parse(NPBinding.CloudServices.GetString(cloudHealthBar));
            GameData.instance.pet.happinessBar = int.Parse(NPBinding.CloudServices.GetString(cloudHappinessBar));
            GameData.instance.pet.weight = int.Parse(NPBinding.CloudServices.GetString(cloudWeight));


            // Once every field is set, the UI is refreshed and the Main scene is reloaded so it
            // starts from the loaded data.
            uiManager.RefreshUI();

            SceneManager.LoadScene("Main");

        }
        else
        {
            Debug.Log("CLD: Failed to synchronise in-memory keys and values.");

        }
    }

    /// <summary>
    /// Handles changes made to the store from elsewhere. When a change list is given, it applies
    /// every cloud key, not just the changed ones, with the same age rule. It does not touch
    /// overrideLocalData, refresh the UI or reload the scene.
    /// </summary>
    public void OnKeyValueStoreChanged(eCloudDataStoreValueChangeReason _reason, string[] _changedKeys)
    {
        Debug.Log("CLD: Cloud key-value store has been changed.");
        Debug.Log(string.Format("CLD: Reason: {0}.", _reason));

        if (_changedKeys != null)
        {
            Debug.Log(string.Format("CLD: Total keys changed: {0}.", _changedKeys.Length));
            Debug.Log(string.Format("CLD: Pick a value from old and new and set the value to cloud for resolving conflict."));

            foreach (string _key in _changedKeys)
            {
                Debug.Log(string.Format("CLD: New value for key: {0} is {1}.", _key, NPBinding.CloudServices.GetString(_key)));
            }
        }

        Debug.Log("CLD: Evento cuando los valores cambian");

        if (_changedKeys != null)
        {

            // Si la mascota del cloud es mas joven, sale de la función
            if (!int.TryParse(NPBinding.CloudServices.GetString(cloudPetAge), out int cloudAge) || GameData.instance.pet.age > cloudAge)
            {

                return;

            }

            Debug.Log("CLD: Carga los datos del cloud");

            GameData.instance.coins = int.Parse(NPBinding.CloudServices.GetString(cloudCoinsValue));

            GameData.instance.pet.level = int.Parse(NPBinding.CloudServices.GetString(cloudLevelValue));
            int level = GameData.instance.pet.level;
            GameData.instance.pet.stage = level >= 4 ? Pet.enStage.God : level == 3 ? Pet.enStage.Elder : level == 2 ? Pet.enStage.Prime : level == 1 ? Pet.enStage.Adolescence : Pet.enStage.Infancy;
            GameData.instance.pet.levelBar = float.Parse(NPBinding.CloudServices.GetString(cloudLevelBarValue));
            GameData.instance.pet.namePet = NPBinding.CloudServices.GetString(cloudPetName);
            GameData.instance.pet.age = int.Parse(NPBinding.CloudServices.GetString(cloudPetAge));

            GameData.instance.SetStringWitnessNameAndStringStatusToArray(NPBinding.CloudServices.GetString(cloudWitnessName), NPBinding.CloudServices.GetString(cloudWitnessStatus));
            GameData.instance.pet.UpdateWitnessAliveCounter();

            GameData.instance.pet.skinsPurchased = NPBinding.CloudServices.GetString(cloudSkinsPurchased);
            GameData.instance.pet.SelectedSkin = int.Parse(NPBinding.CloudServices.GetString(cloudSelectedSkin));
            GameData.instance.pet.isSelectedSomeSkin = int.Parse(NPBinding.CloudServices.GetString(cloudIsSelectedSomeSkin));
            GameData.instance.pet.hungerBar = int.Parse(NPBinding.CloudServices.GetString(cloudHungerBar));
            GameData.instance.pet.energyBar = int.Parse(NPBinding.CloudServices.GetString(cloudEnergyBar));
            GameData.instance.pet.healthBar = int.Parse(NPBinding.CloudServices.GetString(cloudHealthBar));
            GameData.instance.pet.happinessBar = int.Parse(NPBinding.CloudServices.GetString(cloudHappinessBar));
            GameData.instance.pet.weight = int.Parse(NPBinding.CloudServices.GetString(cloudWeight));

            Debug.Log("CLD: Successfully synchronised in-memory keys and values.");

        }
    }
    #endregion
}

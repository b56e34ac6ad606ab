/*
 * Drives the pet scene's on-screen indicator objects from the shared Pet state. Start finds the
 * PetManager on the same object and reaches the Pet through its MainGameManager. It also sets the
 * sky object from the device clock. Update then keeps the poop object in step with the pet every
 * frame. Other scripts call the public methods to show or hide status icons, activities and eating
 * animations; every method only toggles objects or plays animator states and changes no pet data.
 */
using UnityEngine;

public class IndicatorManager : MonoBehaviour
{
    [HideInInspector]
    public PetManager petManager;
    [HideInInspector]
    Pet _pet;
    [HideInInspector]
    public MainGameManager mainGameManger;

    //Food
    public GameObject foodContainer;
    /// <summary>
    /// Its states are chosen by food name in PlayEatingAnimation.
    /// </summary>
    public Animator foodController;

    //Action
    public GameObject actionContainer;

    //Play
    public GameObject playContainer;
    public GameObject playPray;
    public GameObject playDestroyCity;
    public GameObject playSinkBoat;
    public GameObject playNightmare;
    public GameObject playVirus;

    //Heal
    public GameObject healContainer;

    //Clean
    public GameObject poopContainer;
    public GameObject cleanContainer;
    public GameObject bathContainer;
    public GameObject weightIndicator;

    //Need
    public GameObject sicknessIndicator;
    public GameObject witnessIndicator;

    public GameObject Sleepzzz;


    //Time Object
    public GameObject sun;
    public GameObject midSun;
    public GameObject moon;

    public SpriteRenderer lampLightSprite;
    public Sprite lightsOn;
    public Sprite lightsOff;
    
    /// <summary>
    /// Hour of day, 0 to 23, read from the local clock each time ChangeIndicatorDayOrNight runs; it
    /// is not refreshed between calls.
    /// </summary>
    public int theTime;

    public GameObject coinContainer;


    
    private SpriteRenderer indicatorSprite;



    /// <summary>
    /// Stage seen on the previous frame; Update overwrites it when the pet's stage changes.
    /// </summary>
    Pet.enStage _lastStageChecked;


    //Editing Elements
    public GameObject editElements;


    /// <summary>
    /// Order matters here: the pet is reached through the MainGameManager held by PetManager, and
    /// MainGameManager fills its pet in Awake, which runs before this Start.
    /// </summary>
    void Start()
    {
        petManager = GetComponent<PetManager>();
        mainGameManger = petManager.mainGameManager;
        _pet = mainGameManger.pet;

        ChangeIndicatorDayOrNight();


        _lastStageChecked = _pet.stage;

    }
    void Update()
    {
        LogicScreenElements();
        // Only records the new stage; nothing else in this class reacts to the change.
        if (_lastStageChecked != _pet.stage)
        {
            _lastStageChecked = _pet.stage;

        }
    }

    public void LogicScreenElements()
    {
        // Only the values 1 and 0 toggle the object; any other count leaves it as it is. The
        // activeSelf checks avoid calling SetActive every frame when nothing changed.
        if (_pet.poopOnScreen == 1 && !poopContainer.activeSelf)
            poopContainer.SetActive(true);
        else if (_pet.poopOnScreen == 0 && poopContainer.activeSelf)
            poopContainer.SetActive(false);

    }


    /// <summary>
    /// Sickness is only switched on here, never off; HideAllObjectsOnScreen is what clears it. The
    /// weight icon shows when weight lies strictly outside weightLow..weightHigh: with low 10 and
    /// high 20, weight 20 hides it and 20.5 shows it. The witness icon follows witnessAlert 1 or 0,
    /// and other values leave it unchanged.
    /// </summary>
    public void TopIndicators()
    {
       


        // Nothing is touched until the game manager reports it is initialized.
        if (!mainGameManger.isInitialize)
            return;

        //skull

        if (_pet.sick == 1 && !sicknessIndicator.activeSelf)
            sicknessIndicator.SetActive(true);

        //heart
        if (_pet.weight > _pet.weightHigh || _pet.weight < _pet.weightLow)
            weightIndicator.SetActive(true);
        else
            weightIndicator.SetActive(false);

        //witness
        if (_pet.witnessAlert == 1)
        {
            if (!witnessIndicator.activeSelf)
                witnessIndicator.SetActive(true);
        }
        else if (_pet.witnessAlert == 0)
        {
            if (witnessIndicator.activeSelf)
                witnessIndicator.SetActive(false);
        }



    }

    /// <summary>
    /// Turns off the status icons and the poop object in one go; on the next frame Update turns the
    /// poop object back on if poopOnScreen is still 1.
    /// </summary>
    public void HideAllObjectsOnScreen()
    {
        poopContainer.SetActive(false);

        sicknessIndicator.SetActive(false);

        witnessIndicator.SetActive(false);

        weightIndicator.SetActive(false);
    }

    /// <summary>
    /// Names must match exactly, including case. An unmatched name shows the container with no
    /// activity inside, and no name here turns on playVirus. Objects enabled by earlier calls stay
    /// on until PlayHideActivity runs.
    /// </summary>
    public void PlayShowActivity(string activityName)
    {
        playContainer.SetActive(true);
        switch (activityName)
        {
            case "DestroyCities":
                playDestroyCity.SetActive(true);
                break;

            case "Nightmare":
                playNightmare.SetActive(true);
                break;
            case "Prays":
                playPray.SetActive(true);
                break;
            case "SinkBoats":
                playSinkBoat.SetActive(true);
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Turns off every activity object, playVirus included, so a following PlayShowActivity leaves
    /// just one activity visible.
    /// </summary>
    public void PlayHideActivity()
    {
        playDestroyCity.SetActive(false);
        playPray.SetActive(false);
        playSinkBoat.SetActive(false);
        playVirus.SetActive(false);
        playNightmare.SetActive(false);
        playContainer.SetActive(false);
    }
    /// <summary>
    /// The container is shown for any name, but only the five listed names start an animator state;
    /// "triton" plays the food_chicken state. An unmatched name leaves the animator in its current
    /// state, and nothing here hides the container again.
    /// </summary>
    public void PlayEatingAnimation(string foodName)
    {
        foodContainer.SetActive(true);

        switch (foodName)
        {
            case "triton":
                foodController.Play("food_chicken");
                break;

            case "fish":
                foodController.Play("food_fish");
                break;
            case "men":
                foodController.Play("food_men");
                break;
            case "woman":
                foodController.Play("food_woman");
                break;
            case "witness":
                foodController.Play("food_witness");
                break;
            default:
                break;
        }

    }

    /// <summary>
    /// Hour brackets: 0–5 moon, 6–7 mid sun, 8–17 sun, 18 mid sun, 19–23 moon. At 18:45 the hour is
    /// 18, so the mid sun shows.
    /// </summary>
    public void ChangeIndicatorDayOrNight()
    {
        // The "HH" format yields a two-digit 24-hour string such as "07", which parses to 7.
        theTime = System.Int32.Parse(System.DateTime.Now.ToString("HH"));

        if (theTime >= 0 && theTime < 6)
        {
            DisableDayOrNightObj();
            moon.SetActive(true);
        }
		else if (theTime >= 6 && theTime < 8)
        {
            DisableDayOrNightObj();
            midSun.SetActive(true);
        }
		else if (theTime >= 8 && theTime < 18)
        {
            DisableDayOrNightObj();
            sun.SetActive(true);
        }
		else if (theTime >= 18 && theTime < 19)
        {
            DisableDayOrNightObj();
            midSun.SetActive(true);
        }
		else if (theTime >= 19 )
        {
            DisableDayOrNightObj();
            moon.SetActive(true);
        }

      

    }

    /// <summary>
    /// Each branch above calls this before enabling its own object, so exactly one of the three
    /// stays visible.
    /// </summary>
    public void DisableDayOrNightObj()
    {
        midSun.SetActive(false);
        sun.SetActive(false);
        moon.SetActive(false);
    }

}

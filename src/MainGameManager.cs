/*
 * Grabs the persistent GameData and its Pet in Awake, before any Start uses them, and clears the
 * ads mini-game flag on Start.
 */
using UnityEngine;

public class MainGameManager : MonoBehaviour
{
    [HideInInspector]
    public GameData gameData;

    [HideInInspector]
    public Pet pet;

    public bool isInitialize;

    void Awake()
    {
        gameData = GameData.instance;
        pet = gameData.pet;
    }
    void Start()
    {
        AdsManager.instance.inMiniGame = false;
    }
    public void QuitGame()
    {
        Application.Quit();
    }
}

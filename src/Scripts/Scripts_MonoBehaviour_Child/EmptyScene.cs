/*
 * Acts as the loading scene in between: it shows a loading label in the device language, frees
 * memory, then loads the scene named in GameData.instance.loadScene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EmptyScene : MonoBehaviour
{

    public Text loadingText;

    private void Start()
    {

        string deviceLanguage = Application.systemLanguage.ToString();

        // Matches the name of the Application.systemLanguage value. Languages without a case,
        // English included, show the English text.
        switch (deviceLanguage)
        {
            case "Spanish":
                loadingText.text = "Cargando...";
                break;
            case "French":
                loadingText.text = "Chargement...";
                break;
            case "Portuguese":
                loadingText.text = "Carregando...";
                break;
            case "Italian":
                loadingText.text = "Caricamento...";
                break;
            case "Russian":
                loadingText.text = "Загрузка...";
                break;
            case "English":
                loadingText.text = "Loading...";
                break;
            default:
                loadingText.text = "Loading...";
                break;
        }

        // Prepara un nuevo scene load y libera recursos
        GC.Collect();
        Resources.UnloadUnusedAssets();

        // Relies on loadScene having been set beforehand, as CthulhuSceneManager.LoadScene does.
        SceneManager.LoadScene(GameData.instance.loadScene);
    }

}

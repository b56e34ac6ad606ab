/*
 * Routes scene changes through the Empty scene, storing the target name first, or WhoCallMe.who
 * when the name is empty.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CthulhuSceneManager : MonoBehaviour
{

  
    public void LoadScene(string sceneName)
    {
        Resources.UnloadUnusedAssets();

        if (sceneName == "")
        {
            sceneName = GetComponent<WhoCallMe>().who;
        }

        GameData.instance.loadScene = sceneName;

       

            SceneManager.LoadScene("Empty");
        

    }





}

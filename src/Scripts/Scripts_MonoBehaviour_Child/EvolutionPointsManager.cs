/*
 * Turns the pet's current care state into evolution points, then runs a coroutine that briefly
 * shows the amount while adding it to the pet's level bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class EvolutionPointsManager : MonoBehaviour
{
    public float TotalEvolutionPoints;
    public Text evolutionPointsText;

    public void addEvolutionsPoints()
    {
        StartCoroutine(ShowAndHideEvolutionPointsText());
    }

    private float generateEvolutionPoints()
    {
        float evolutionPoints = 0;
        int weightAlert = GameData.instance.pet.weightAlert;
        int witnessCount = GameData.instance.pet.witnessAliveCounter;
        int poopCount = GameData.instance.pet.poopOnScreen;
        int stinkCount = GameData.instance.pet.stinkOnScreen;

        // Puntos q restas: si el peso no esta optimo, poops y stinks en pantalla
        // Puntos q sumas: si los testigos estan vivos, y cuanto lo estan
        evolutionPoints = witnessCount - (poopCount + stinkCount + weightAlert);

        if(evolutionPoints <= 0)
        {
            return 0;
        }

        else
        {
            evolutionPoints = evolutionPoints/ 10;
        }



        return evolutionPoints;
    }

    public IEnumerator ShowAndHideEvolutionPointsText()
    {
        float evolutionPoints = generateEvolutionPoints();
        evolutionPointsText.text = "+" + evolutionPoints.ToString();

        // The body ends in break, so it runs once: wait 1 s, show the text and add the points,
        // wait 2 s, then hide it. TotalEvolutionPoints is replaced, not summed.
        while (true)
        {
            yield return new WaitForSeconds(1f);


            evolutionPointsText.gameObject.SetActive(true);

            GameData.instance.pet.IncreaseLevelBar(evolutionPoints);

            yield return new WaitForSeconds(2f);

            evolutionPointsText.gameObject.SetActive(false);

            TotalEvolutionPoints = evolutionPoints;




            break;
        }



    }


}

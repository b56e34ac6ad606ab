/*
 * Holds one food item's stats, adjusts them once by pet level at start, and passes them to the UI
 * food panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class FoodData : MonoBehaviour
{
    public string foodName;
    public int weight;
    public int energy;
    public int hunger;
    public int health;
    public int happiness;
    public int cost;
    public int locked;
    public UIManager uiManager;


    private void Start()
    {
        int levelModifier;
        // The modifier is level times 2 below level 5 and 8 otherwise. Level 3 gives 6, so weight
        // rises by 6 and hunger, happiness and cost drop by 6; levels 4 and up give 8.
        if(GameData.instance.pet.level < 5)
        {
            levelModifier = GameData.instance.pet.level * 2;
        }
        else
        {
            levelModifier = 8;
        }

        weight = weight + levelModifier;
        hunger = hunger - levelModifier;
        happiness = happiness - levelModifier;
        cost = cost - levelModifier;

    }


    public void ShowFoodPanelButton()
    {
        

        uiManager.ShowFoodPanel(foodName, weight, energy, hunger, health, happiness, cost);

    }

}

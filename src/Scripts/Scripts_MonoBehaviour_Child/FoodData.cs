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
        int formula;
        if(GameData.instance.pet.level < 5)
        {
            formula = GameData.instance.pet.level * 2;
        }
        else
        {
            formula = 8;
        }

        weight = weight + formula;
        hunger = hunger - formula;
        happiness = happiness - formula;
        cost = cost - formula;

    }


    public void ShowFoodPanelButton()
    {
        

        uiManager.ShowFoodPanel(foodName, weight, energy, hunger, health, happiness, cost);

    }

}

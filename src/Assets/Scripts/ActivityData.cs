using UnityEngine;

public class ActivityData : MonoBehaviour
{

	// Data for each Activity Button
	public string ActivityName;
	public int weight;
	public int energy;
	public int hunger;
	public int health;
	public int happiness;
	public int cost;
	public int locked;

	#region Logic

	public UIManager uiManager;

	void Start()
	{
		int divisor;
		if (GameData.instance.pet.level < 5)
			divisor = GameData.instance.pet.level * 2;
		else
			divisor = 8;
		weight = weight - divisor;
		energy = energy - divisor;
		health = health - divisor;
		cost = cost - divisor;
	}

	public void ShowActivityPanelButton()
	{
		uiManager.ShowActivitiesPanel(ActivityName, weight, energy, hunger, health, happiness, cost);
	}

	#endregion

}

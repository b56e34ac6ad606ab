/*
 * Holds one activity button's stat and cost values, scales them down by pet level when the scene
 * starts, and passes them to the activities panel when the button is pressed.
 */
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
		int levelModifier;
		// Levels below 5 subtract twice the level and all higher levels subtract 8. At level 3 a
		// cost of 20 becomes 14, and level 4 already reaches the cap of 8.
		if (GameData.instance.pet.level < 5)
			levelModifier = GameData.instance.pet.level * 2;
		else
			levelModifier = 8;
		weight = weight - levelModifier;
		energy = energy - levelModifier;
		health = health - levelModifier;
		cost = cost - levelModifier;
	}

	public void ShowActivityPanelButton()
	{
		uiManager.ShowActivitiesPanel(ActivityName, weight, energy, hunger, health, happiness, cost);
	}

	#endregion

}

using UnityEngine;

public class WhoCallMe : MonoBehaviour
{
	// What the button stands for: a food, an activity or a mini game
	public string who;
}

using UnityEngine;

public class SkinSelectorManager : MonoBehaviour
{
	// Animator of the skin on screen
	public Animator animator;

	void Awake()
	{
		SkinInit();
	}

	// Shows the skin selected by the player, else the evolution skin of his level, and hides the others
	public void SkinInit()
	{
		Pet pet = GameData.instance.pet;
		SkinData skinToShow = null;

		for (int i = 0; i < transform.childCount; i++)
		{
			SkinData skin = transform.GetChild(i).GetComponent<SkinData>();

			if (pet.isSelectedSomeSkin == 1)
			{
				if (skin.indexPosition == pet.SelectedSkin)
				{
					skinToShow = skin;
				}
			}
			else if (skin.isEvolution && skin.LevelToUnlock <= pet.level && (skinToShow == null || skin.LevelToUnlock > skinToShow.LevelToUnlock))
			{
				skinToShow = skin;
			}
		}

		if (skinToShow == null)
		{
			return;
		}

		for (int i = 0; i < transform.childCount; i++)
		{
			GameObject skinObject = transform.GetChild(i).gameObject;
			skinObject.SetActive(skinObject == skinToShow.gameObject);
		}

		animator = skinToShow.GetComponent<Animator>();
	}
}

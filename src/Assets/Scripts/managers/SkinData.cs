/*
 * Holds shop data for a skin and marks it purchased in Awake when its indexPosition matches an
 * entry in the pet's '#'-separated skinsPurchased.
 */
using UnityEngine;

public class SkinData : MonoBehaviour
{

	public string description;
	public int CostSkin;
	public int LevelToUnlock;
	public int indexPosition;
	public bool isEvolution;

	public bool isPurchased;

	public void Awake ()
	{
		string[] skinPurchasedList = GameData.instance.pet.skinsPurchased.Split ('#');

		for (int i = 0; i < skinPurchasedList.Length; i++)
		{
			// Whole entries are compared as strings, so "1" does not match "12".
			if (skinPurchasedList [i] == indexPosition.ToString ())
			{
				isPurchased = true;
				return;
			}
		}
	}
}

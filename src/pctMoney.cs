/*
 * Deactivates ThisObject once the PlayerPrefs key Bought plus CarNumber equals 1, checked every
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class pctMoney : MonoBehaviour 
{
	public int CarNumber;
	public string boughtString;
	public GameObject ThisObject;

	public virtual  void Update () 
	{
		boughtString = "Bought" + CarNumber;
		if(PlayerPrefs.GetInt(boughtString)==1)
		{
			ThisObject.active = false;
		}
	}

	public virtual  void Main () 
	{
	}

}

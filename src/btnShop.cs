/*
 * Shop button for one car: selects it if bought or if it is car 1; otherwise, when saved Money
 * covers the price, records ToBuy and tbPrice and shows panel2.
 */
using UnityEngine;

[System.Serializable]
public class btnShop : MonoBehaviour 
{
	public int carNo;
	public int carPrice;
	public int Banked;
	public GameObject panel2;

	public virtual  void OnClick () 
	{
		Banked = PlayerPrefs.GetInt("Money");
		if(PlayerPrefs.GetInt(("Bought" + carNo))==1 || carNo==1)
		{
			PlayerPrefs.SetInt("Selected",carNo);
		}
		else if(carPrice<=Banked)
		{
			PlayerPrefs.SetInt("ToBuy",carNo);
			PlayerPrefs.SetInt("tbPrice",carPrice);
			NGUITools.SetActive(panel2,true);
		}
	}

	public virtual  void Main () 
	{
	}

}

using UnityEngine;

[System.Serializable]
public class btnYes : MonoBehaviour 
{
	public GameObject panel1;
	public GameObject panel2;

	public virtual  void OnClick () 
	{
		// Pays for the car chosen in the shop, marks it bought and selects it, then closes the dialog.
		int carNo = PlayerPrefs.GetInt("ToBuy");
		PlayerPrefs.SetInt("Money",PlayerPrefs.GetInt("Money") - PlayerPrefs.GetInt("tbPrice"));
		PlayerPrefs.SetInt(("Bought" + carNo),1);
		PlayerPrefs.SetInt("Selected",carNo);
		NGUITools.SetActive(panel1,true);
		NGUITools.SetActive(panel2,false);
	}

	public virtual  void Main () 
	{
	}

}

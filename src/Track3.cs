/*
 * Button handler that shows the loading panel, hides the current panel and loads scene index 4.
 */
using UnityEngine;

[System.Serializable]
public class Track3 : MonoBehaviour 
{
	public GameObject loadPanel;
	public GameObject thisPanel;

	public virtual  void OnClick () 
	{
		NGUITools.SetActive(loadPanel,true);
		NGUITools.SetActive(thisPanel,false);
		Application.LoadLevel(4);
	}

	public virtual  void Main () 
	{
	}

}

/*
 * Button handler that shows the loading panel, hides the current panel and loads scene index 2.
 */
using UnityEngine;

[System.Serializable]
public class Track1 : MonoBehaviour 
{
	public GameObject loadPanel;
	public GameObject thisPanel;

	public virtual  void OnClick () 
	{
		NGUITools.SetActive(loadPanel,true);
		NGUITools.SetActive(thisPanel,false);
		Application.LoadLevel(2);
	}

	public virtual  void Main () 
	{
	}

}

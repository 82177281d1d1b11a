/*
 * Button handler that shows panel1 and hides panel2, switching between two UI panels.
 */
using UnityEngine;

[System.Serializable]
public class btnNo : MonoBehaviour 
{
	public GameObject panel1;
	public GameObject panel2;

	public virtual  void OnClick () 
	{
		NGUITools.SetActive(panel1,true);
		NGUITools.SetActive(panel2,false);
	}

	public virtual  void Main () 
	{
	}

}

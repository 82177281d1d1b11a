/*
 * Loads scene index 1 when clicked.
 */
using UnityEngine;

[System.Serializable]
public class btnSplash : MonoBehaviour 
{
	public virtual  void OnClick () 
	{
		Application.LoadLevel(1);
	}

	public virtual  void Main () 
	{
	}

}

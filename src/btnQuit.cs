/*
 * Restores time scale 1 before loading scene 0, because the time scale persists across scene
 * loads.
 */
using UnityEngine;

[System.Serializable]
public class btnQuit : MonoBehaviour 
{
	public virtual  void OnClick () 
	{
		Time.timeScale = 1;
		Application.LoadLevel(0);
	}

	public virtual  void Main () 
	{
	}

}

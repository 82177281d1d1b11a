/*
 * Reloads the current scene after restoring time scale 1, so a pause doesn't carry into the
 * restart.
 */
using UnityEngine;

[System.Serializable]
public class btnRestart : MonoBehaviour 
{
	public virtual  void OnClick () 
	{
		Time.timeScale = 1;
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual  void Main () 
	{
	}

}

/*
 * Pauses on click by freezing scaled time; btnQuit and btnRestart set it back to 1.
 */
using UnityEngine;

[System.Serializable]
public class btnPause : MonoBehaviour 
{
	public virtual  void OnClick () 
	{
		Time.timeScale = 0;
	}

	public virtual  void Main () 
	{
	}

}

/*
 * Keeps UIVar alive across scene loads, then broadcasts Refresh to the UI.
 */
using UnityEngine;

[System.Serializable]
public class SceneStart : MonoBehaviour 
{
	public GameObject UIVar;

	public virtual  void Awake () 
	{
		DontDestroyOnLoad(UIVar);
			UIRoot.Broadcast("Refresh"); 
	}

	public virtual  void Main () 
	{
	}

}

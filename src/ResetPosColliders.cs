/*
 * Re-enables every object tagged PositionDetector when the car whose parent is named Player
 * crosses this trigger, so those checkpoints count it again next lap.
 */
using UnityEngine;

[System.Serializable]
public class ResetPosColliders : MonoBehaviour 
{
	public GameObject[] arDetectors;

	public virtual  void Start () 
	{
		arDetectors = GameObject.FindGameObjectsWithTag("PositionDetector");
	}

	public virtual  void OnTriggerEnter ( Collider collision  ) 
	{
		if(collision.transform.parent.gameObject.name == "Player")
		{
			for(int j=0;j<arDetectors.Length;j++)
			{
				arDetectors[j].active = true;
			}
		}
	}

	public virtual  void Main () 
	{
	}

}

/*
 * Counts cars through a checkpoint trigger: when the entering collider's tag matches this
 * detector's kind (AI or player), the PosCounter on it goes up by one, and lblPosition compares
 * those counts.
 */
using UnityEngine;

[System.Serializable]
public class PositionDetector : MonoBehaviour 
{
	public BoxCollider bCol;
	public GameObject labelGO;
	public bool typeAI;
	public int numberThrough=0;

	public virtual  void Start () 
	{
		bCol = gameObject.GetComponent(typeof(BoxCollider)) as BoxCollider;		
	}

	public virtual  void OnTriggerEnter ( Collider collision  ) 
	{
		// AI detectors stay on and also tally each AI pass in numberThrough.
		if(collision.tag == "AIPos" && typeAI)
		{
			PosCounter c = (PosCounter)collision.GetComponent(typeof(PosCounter));
			c.carPos = c.carPos + 1;
			numberThrough = numberThrough + 1;
		}
		if(collision.tag == "PlayerPos" && !typeAI)
		{
			PosCounter c = (PosCounter)collision.GetComponent(typeof(PosCounter));
			c.carPos = c.carPos + 1;
			// Switches this detector off until ResetPosColliders turns it back on at the reset line.
			bCol.active = false;
		}
	}

	public virtual  void Update () 
	{
	}

	public virtual  void Main () 
	{
	}

}

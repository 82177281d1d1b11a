/*
 * Moves this object each frame to the slot of the car saved under Selected in PlayerPrefs: cars 1
 * to 4 sit in a row at y -160, cars 5 and 6 in a lower row at y -390, and z is never changed.
 */
using UnityEngine;

[System.Serializable]
public class pctSelect : MonoBehaviour 
{
	public int SelectedCar;

	public virtual  void Update () 
	{
		SelectedCar = PlayerPrefs.GetInt("Selected");
		// Any other value, including 0 when the key was never set, leaves the object where it was.
		if(SelectedCar == 1)
		{
			// Each case sets x, then y in a second assignment that reads back the x just written,
			// so together they change only x and y.
			transform.localPosition= new Vector3(-370,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-160,transform.localPosition.z);
		}
		if(SelectedCar == 2)
		{
			transform.localPosition= new Vector3(-130,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-160,transform.localPosition.z);
		}
		if(SelectedCar == 3)
		{
			transform.localPosition= new Vector3(110,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-160,transform.localPosition.z);
		}
		if(SelectedCar == 4)
		{
			transform.localPosition= new Vector3(350,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-160,transform.localPosition.z);
		}
		if(SelectedCar == 5)
		{
			transform.localPosition= new Vector3(-250,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-390,transform.localPosition.z);
		}
		if(SelectedCar == 6)
		{
			transform.localPosition= new Vector3(245,transform.localPosition.y,transform.localPosition.z);
			transform.localPosition = new Vector3(transform.localPosition.x,-390,transform.localPosition.z);
		}
	}

	public virtual  void Main () 
	{
	}

}

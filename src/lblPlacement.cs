/*
 * Shows the player's final race position with an ordinal suffix, read once at Start from the
 * CarGameScript on the object tagged Player.
 */
using UnityEngine;

[System.Serializable]
public class lblPlacement : MonoBehaviour 
{
	public UILabel lbl;
	public int FinalPos;
	public int Money;
	public string ending;

	public virtual  void Awake () 
	{
		// Runs in Awake, before Unity calls Start.
		lbl = (UILabel)gameObject.GetComponent(typeof(UILabel));
	}

	public virtual  void Start () 
	{
		FinalPos = ((CarGameScript)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(CarGameScript))).FinalPosition;
		workoutPos();
	}

	public virtual  void workoutPos () 
	{
		if(FinalPos ==1) {ending = "st";}
		if(FinalPos ==2) {ending = "nd";}
		if(FinalPos ==3) {ending = "rd";}
		// Only places 1 to 6 get a suffix; any other value leaves ending unchanged.
		if(FinalPos ==4 || FinalPos == 5 || FinalPos == 6) {ending = "th";}
		lbl.text = ("" + FinalPos + ending);
	}

	public virtual  void Main () 
	{
	}

}

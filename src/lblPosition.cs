/*
 * Live race-position label: each frame it reads the PosCounter checkpoint counts of the player and
 * five AI cars, ranks the player as one plus the number of AI cars with a strictly higher count,
 * and writes that rank with an ordinal suffix to the UILabel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lblPosition : MonoBehaviour 
{
	public GameObject AI1;
	public GameObject AI2;
	public GameObject AI3;
	public GameObject AI4;
	public GameObject AI5;
	public GameObject Player;
	public int carPos;
	public int aiPos1;
	public int aiPos2;
	public int aiPos3;
	public int aiPos4;
	public int aiPos5;
	public int PlayerPos;
	public int pCounter = 1;
	public string pString;

	public virtual  void Start () 
	{
	}

	public virtual  void Update () 
	{
		carPos = ((PosCounter)Player.GetComponent(typeof(PosCounter))).carPos;
		aiPos1 = ((PosCounter)AI1.GetComponent(typeof(PosCounter))).carPos;
		aiPos2 = ((PosCounter)AI2.GetComponent(typeof(PosCounter))).carPos;
		aiPos3 = ((PosCounter)AI3.GetComponent(typeof(PosCounter))).carPos;
		aiPos4 = ((PosCounter)AI4.GetComponent(typeof(PosCounter))).carPos;
		aiPos5 = ((PosCounter)AI5.GetComponent(typeof(PosCounter))).carPos;
		UnityScript.Lang.Array arrayPositions = new UnityScript.Lang.Array(aiPos1,aiPos2,aiPos3,aiPos4,aiPos5);
		// Reset every frame so the rank is rebuilt from scratch; for example, player at 7 with AI
		// counts 8, 7, 9, 5, 7 gives pCounter 3, since ties don't push the player down.
		pCounter = 1;
		int i;
		System.Collections.IEnumerator enumerator = UnityScript.Lang.UnityRuntimeServices.GetEnumerator(arrayPositions);
		while (enumerator.MoveNext())
		{
			i = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(enumerator.Current);
			if(i > carPos){pCounter=pCounter+1;}
		}
		UpdatePos();
	}

	public virtual  void UpdatePos () 
	{
		UILabel lbl = (UILabel)gameObject.GetComponent(typeof(UILabel));
		if(pCounter ==1) {pString = ("" + pCounter + "" + "st");}
		if(pCounter ==2) {pString = ("" + pCounter + "" + "nd");}
		if(pCounter ==3) {pString = ("" + pCounter + "" + "rd");}
		// With five AI cars pCounter never exceeds 6.
		if(pCounter ==4 || pCounter == 5 || pCounter == 6) {pString = ("" + pCounter + "" + "th");}
		lbl.text = pString;
	}

	public virtual  void Main () 
	{
	}

}

/*
 * Each frame, reads LapCount from the CarGameScript on the Player-tagged object and shows it in
 * this object's UILabel as "n/3".
 */
using UnityEngine;
using System;

[System.Serializable]
public class LapValue : MonoBehaviour
{

    public int mStore;

    // Update is called once per frame
    public virtual void Update()
    {
        // Precondition: an active Player-tagged object with a CarGameScript must exist.
        mStore = ((CarGameScript)GameObject.FindGameObjectWithTag("Player").GetComponent(typeof(CarGameScript))).LapCount;
        LabelSet();
    }

    public virtual void LabelSet()
    {
        UILabel uiLabel = (UILabel)gameObject.GetComponent(typeof(UILabel));
        uiLabel.text = mStore.ToString() + "/3";
    }
}

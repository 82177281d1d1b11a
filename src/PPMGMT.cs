/*
 * On start, writes default saved preferences, setting each key only when it is absent, so values
 * already stored are kept.
 */
using UnityEngine;

[System.Serializable]
public class PPMGMT : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        // The default selection is car 1. It is also the only car with no Bought key below.
        if (!PlayerPrefs.HasKey("Selected"))
            PlayerPrefs.SetInt("Selected", 1);

        // Cars 2 to 6 start unbought, stored as 0.
        if (!PlayerPrefs.HasKey("Bought2"))
            PlayerPrefs.SetInt("Bought2", 0);
        if (!PlayerPrefs.HasKey("Bought3"))
            PlayerPrefs.SetInt("Bought3", 0);
        if (!PlayerPrefs.HasKey("Bought4"))
            PlayerPrefs.SetInt("Bought4", 0);
        if (!PlayerPrefs.HasKey("Bought5"))
            PlayerPrefs.SetInt("Bought5", 0);
        if (!PlayerPrefs.HasKey("Bought6"))
            PlayerPrefs.SetInt("Bought6", 0);

        if (!PlayerPrefs.HasKey("ToBuy"))
            PlayerPrefs.SetInt("ToBuy", 0);
        if (!PlayerPrefs.HasKey("tbPrice"))
            PlayerPrefs.SetInt("tbPrice", 0);
        if (!PlayerPrefs.HasKey("Money"))
            PlayerPrefs.SetInt("Money", 0);
        // Tracks unlocked starts at 1 rather than 0.
        if (!PlayerPrefs.HasKey("TracksUnlocked"))
            PlayerPrefs.SetInt("TracksUnlocked", 1);
    }
}

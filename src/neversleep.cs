using UnityEngine;

[System.Serializable]
public class neversleep : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        // -1 equals SleepTimeout.NeverSleep, so the screen stays awake.
        Screen.sleepTimeout = (-1);
    }

}

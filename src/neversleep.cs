using UnityEngine;

[System.Serializable]
public class neversleep : MonoBehaviour
{

    // Use this for initialization
    public virtual void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

}

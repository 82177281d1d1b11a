/*
 * Restores normal game speed on click by resetting the time scale to one.
 */
using UnityEngine;

[System.Serializable]
public class BackScript : MonoBehaviour
{

    public virtual void OnClick()
    {
        Time.timeScale = 1;
    }
}

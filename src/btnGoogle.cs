/*
 * Opens a fixed Play Store listing URL when the object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class btnGoogle : MonoBehaviour
{
    public virtual void OnClick()
    {
        Application.OpenURL("http://play.google.com/store/apps/details?id=com.ZalneTor.RacingCity2");
    }
}

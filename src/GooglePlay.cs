/*
 * Opens a fixed Play Store listing URL when the object is clicked.
 */
using UnityEngine;

[System.Serializable]
public class GooglePlay : MonoBehaviour
{
    public virtual void OnClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ZalneTor.RacingCity3D");
    }
}

/*
 * Opens a Play Store publisher search through the market URL scheme.
 */
using UnityEngine;

[System.Serializable]
public class MoreGames : MonoBehaviour
{
    public virtual void OnClick()
    {
        Application.OpenURL("market://search?q=pub:Sample+Studio");
    }
}

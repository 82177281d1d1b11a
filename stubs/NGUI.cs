// Stand-in for the NGUI menu library (UILabel, NGUITools, UIRoot): only the members the scripts call.
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state) => go.active = state;
}

public class UIRoot : MonoBehaviour
{
    // Sends the message to each object under a UI root of the level.
    public static void Broadcast(string funcName)
    {
        foreach (GameObject g in GameObject.loaded.ToArray())
            for (Transform t = g.transform; t != null; t = t.parent)
                if (t.GetComponent(typeof(UIRoot)) != null)
                {
                    g.SendMessage(funcName);
                    break;
                }
    }
}

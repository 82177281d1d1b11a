using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Unity's state is global, so each test starts from a fresh save and an empty level.
public abstract class Level
{
    protected Level()
    {
        PlayerPrefs.DeleteAll();
        GameObject.loaded.Clear();
        Time.timeScale = 1;
        Input.keys.Clear();
        Input.touch = null;
    }

    protected static T Make<T>(string name, string tag = "Untagged", GameObject parent = null) where T : Component, new()
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent?.transform;
        return g.AddComponent<T>();
    }

    // A car's collider, with its position counter, under the car.
    protected static Collider Body(GameObject car, string tag)
    {
        Collider body = Make<Collider>(car.name + " body", tag, car);
        body.gameObject.AddComponent<PosCounter>();
        return body;
    }

    // A car's collider entering a trigger: the trigger and the car both hear of it, as in Unity.
    protected static void Pass(Collider car, Collider trigger)
    {
        trigger.gameObject.SendMessage("OnTriggerEnter", car);
        car.transform.root.gameObject.SendMessage("OnTriggerEnter", trigger);
    }

    protected static string Label(Component c) => ((UILabel)c.GetComponent(typeof(UILabel))).text;
}

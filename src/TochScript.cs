/*
 * Gives the car a brake button and a Y-key brake. Start finds the control scripts on the root
 * object, and each frame Update and OnGUI can set braked. The attribute also runs this code in the
 * editor.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Serializable]
public class TochScript : MonoBehaviour
{

    public CarControleScript carScript;
    private CarControleNitro nitro;

    public Rect buttonBrake;
    public Rect buttonNitro;

    // Use this for initialization
    public virtual void Start()
    {
        // Lookups are by type name on the root. If the component is missing, the later writes to
        // braked would fail.
        carScript = (CarControleScript)transform.root.gameObject.GetComponent("CarControleScript");
        nitro = (CarControleNitro)transform.root.gameObject.GetComponent("CarControleNitro");
    }

    // Update is called once per frame
    public virtual void Update()
    {

        // braked is only ever set to true here.
        if (Input.GetKey(KeyCode.Y))
        {
            carScript.braked = true;
        }
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(buttonBrake, "Brake"))
        {
            carScript.braked = true;
        }
    }
}

/*
 * Counts how many of the cars named AI-1 to AI-5 have passed this trigger enough times. The first
 * three entries by a car only raise its counter; the fourth adds one to CarsAhead and parks the
 * counter at -100.
 */
using UnityEngine;

[System.Serializable]
public class DetectAI : MonoBehaviour
{

    public int AI_I;
    public int AI_II;
    public int AI_III;
    public int AI_IV;
    public int AI_V;
    public int CarsAhead;

    /// <summary>
    /// Precondition: every collider that enters must have a parent transform, since its name is
    /// read before any check.
    /// </summary>
    public virtual void OnTriggerEnter(Collider collision)
    {
        // Trace for AI-1 starting at 0: entries one to three raise the counter to 1, 2 and 3. The
        // fourth finds 3 and takes the else branch. From -100 it then needs 103 more entries
        // before it can count again.
        if (collision.transform.parent.gameObject.name == "AI-1")
            if (AI_I <= 2)
                AI_I += 1;
            else
            {
                CarsAhead += 1;
                AI_I = (-100);
            }
        if (collision.transform.parent.gameObject.name == "AI-2")
            if (AI_II <= 2)
                AI_II += 1;
            else
            {
                CarsAhead += 1;
                AI_II = (-100);
            }
        if (collision.transform.parent.gameObject.name == "AI-3")
            if (AI_III <= 2)
                AI_III += 1;
            else
            {
                CarsAhead += 1;
                AI_III = (-100);
            }
        if (collision.transform.parent.gameObject.name == "AI-4")
            if (AI_IV <= 2)
                AI_IV += 1;
            else
            {
                CarsAhead += 1;
                AI_IV = (-100);
            }
        if (collision.transform.parent.gameObject.name == "AI-5")
            if (AI_V <= 2)
                AI_V += 1;
            else
            {
                CarsAhead += 1;
                AI_V = (-100);
            }
    }
}

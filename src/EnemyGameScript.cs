/*
 * Counts laps for a car crossing the start flag, accepting a crossing only after a checkpoint has
 * been hit. Start arms the flag, so the first crossing counts.
 */
using UnityEngine;

[System.Serializable]
public class EnemyGameScript : MonoBehaviour
{

    public int LapCount;
    public bool hitCheckpoint;

    public virtual void Start()
    {
        LapCount = 0;
        hitCheckpoint = true;
    }

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("StartFlag") && hitCheckpoint)
        {
            // Crossings at 0, 1 and 2 give laps 1 to 3. The next armed crossing sets 4 and leaves
            // the flag armed, so the count stays at 4.
            if (LapCount <= 2)
            {
                LapCount += 1;
                hitCheckpoint = false;
            }
            else
            {
                LapCount = 4;
            }
        }
        if (other.CompareTag("CheckPoint"))
        {
            hitCheckpoint = true;
        }
    }

}

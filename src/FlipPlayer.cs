using UnityEngine;

[System.Serializable]
public class FlipPlayer : MonoBehaviour
{

    // Update is called once per frame
    public virtual void Update()
    {
        // Returns while the roll z lies strictly between -110 and 110 degrees (read 0 to 360, so -110 is
        // 250). At or beyond either bound, z is set to zero.
        if (gameObject.transform.localEulerAngles.z < 110 || gameObject.transform.localEulerAngles.z > 250)
        {

            return;
        }

        Vector3 angles = gameObject.transform.localEulerAngles;
        angles.z = 0;
        gameObject.transform.localEulerAngles = angles;
    }
}

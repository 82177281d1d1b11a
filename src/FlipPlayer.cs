using UnityEngine;

[System.Serializable]
public class FlipPlayer : MonoBehaviour
{

    // Update is called once per frame
    public virtual void Update()
    {
        // Returns while z lies strictly between -110 and 110. At or beyond either bound, z is set
        // to zero.
        if (!(gameObject.transform.localRotation.z >= 110) && gameObject.transform.localRotation.z > -110)
        {

            return;
        }

        int m0 = 0;
        {
            Quaternion tempVector = gameObject.transform.localRotation;
            tempVector.z = m0;
            gameObject.transform.localRotation = tempVector;
        }
    }
}

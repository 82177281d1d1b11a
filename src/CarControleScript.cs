using UnityEngine;

[System.Serializable]
public class CarControleScript : MonoBehaviour
{

    public bool braked;

    public virtual void FixedUpdate()
    {
        // TochScript sets braked each frame the key or button is held, so the car slows only then.
        if (braked)
        {
            Rigidbody body = (Rigidbody)GetComponent(typeof(Rigidbody));
            body.velocity = body.velocity * 0.9f;
            braked = false;
        }
    }

}

using UnityEngine;

[System.Serializable]
public class GarageSelected : MonoBehaviour
{

    public int SelectedCar;
    public int ThisCar;

    /// <summary>
    /// Every garage car runs this. Only the car whose ThisCar matches the saved Selected value is
    /// placed in view; the rest go to 1000, 1000, 1000.
    /// </summary>
    public virtual void Update()
    {
        // Spins at 10 degrees per second regardless of frame rate, whether shown or not.
        transform.Rotate(Vector3.up * Time.deltaTime * 10);
        // Read every frame, so a new selection appears on the next Update.
        SelectedCar = PlayerPrefs.GetInt("Selected");

        if (SelectedCar == ThisCar)
        {

            float m0 = -9.5f;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.x = m0;
                transform.localPosition = tempVector;
            }

            float m1 = 0.22f;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.y = m1;
                transform.localPosition = tempVector;
            }

            float m2 = 15.1f;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.z = m2;
                transform.localPosition = tempVector;
            }
        }
        else
        {

            int m0 = 1000;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.x = m0;
                transform.localPosition = tempVector;
            }

            int m1 = 1000;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.y = m1;
                transform.localPosition = tempVector;
            }

            int m2 = 1000;
            {
                Vector3 tempVector = transform.localPosition;
                tempVector.z = m2;
                transform.localPosition = tempVector;
            }
        }
    }
}

/*
 * Each frame, spins this car model and shows it at a fixed garage spot only when the saved
 * "Selected" value equals ThisCar.
 */
using UnityEngine;

[System.Serializable]
public class GarageSelected : MonoBehaviour
{

    public int SelectedCar;
    public int ThisCar;

    public virtual void Update()
    {
        transform.Rotate(Vector3.up * Time.deltaTime * 10);
        SelectedCar = PlayerPrefs.GetInt("Selected");

        if (SelectedCar == ThisCar)
        {
            transform.localPosition = new Vector3(-9.5f, 0.22f, 15.1f);
        }
        else
        {
            // The car is hidden by moving it far out of view.
            transform.localPosition = new Vector3(1000, 1000, 1000);
        }
    }
}

/*
 * Holds one public integer, carPos, and has no behaviour of its own.
 */
using UnityEngine;

[System.Serializable]
public class PosCounter : MonoBehaviour
{
    public int carPos;
}

using UnityEngine;

[System.Serializable]
public class CarGameScript : EnemyGameScript
{

    public int FinalPosition;
    public DetectAI detectAI;
    public GameObject resultPanel;

    public override void OnTriggerEnter(Collider other)
    {
        base.OnTriggerEnter(other);
        // The crossing that ends lap 3 fixes the place once: 1 plus the rivals that finished first.
        if (LapCount == 4 && FinalPosition == 0)
        {
            FinalPosition = detectAI.CarsAhead + 1;
            NGUITools.SetActive(resultPanel, true);
        }
    }

}

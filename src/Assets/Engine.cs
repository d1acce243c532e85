/*
 * On the first Update, sets fixed power values and sums them into EngineHp, then sets Loading so
 * later frames skip this.
 */
using UnityEngine;

public class Engine : MonoBehaviour
{
    public bool Loading;
    public int EnginePow; 
    public int TurboPow; 
    public int AirPow;
    public int EcuPow;
    public int AerdynPow;
    public int EngineHp;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (Loading == false)
        {
            Loading = true;
            EnginePow = 85;
            TurboPow = 30;
            AirPow = 3;
            EcuPow = 15;
            // 85 + 30 + 3 + 15 = 133, and AerdynPow is not included.
            EngineHp = EnginePow + TurboPow + AirPow + EcuPow;
        }
    }
}

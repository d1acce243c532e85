/*
 * Drives a car from a mode held in Gaz, which Gazver, Fren and Gazkes set. Update changes four
 * per-wheel spin values according to that mode, turns each wheel by its value, and averages the
 * left pair into Trot. Trot moves the car forward and picks Vites and OnEgim from a table. OnEgim
 * tilts the body toward a marker object kept at the nose, and Vites shrinks the next frame's
 * throttle step. Trot and Vites are shown in two on-screen texts found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarcontrolSc : MonoBehaviour {

	// Use this for initialization
    
    public float OnEgim;
    /// <summary>
    /// Degrees each wheel turns per frame; Trot averages only LFrot and LRrot.
    /// </summary>
    public float LFrot;
    public float RFrot;
    public float LRrot;
    public float RRrot;
    /// <summary>
    /// Mode read by Update; the three public methods below only ever set 1, 0, -1 or -5.
    /// </summary>
    public float Gaz;
    public float Vites;
    public float oldVol;
    public float Trot;
    public float Direksiyon;
    public float BreakPower=5.0f;
    public float EnginePower=7.0f;
    public int StearPower=2;
    public GameObject Govede;
    public GameObject Burun;
    public GameObject LF;
    public GameObject RF;
    public GameObject LR;
    public GameObject RR;
    public GameObject Mycar;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Runs every frame in every mode, e.g. Trot 100 moves the car 0.5 units along its own
        // forward axis.
        Mycar.transform.Translate(Vector3.forward * Trot / 200);
      GameObject Byon= GameObject.Find("Byon");
      Byon.transform.position = Burun.transform.position;
      // Tilt is OnEgim/100 upward under throttle and downward under any negative mode, e.g. OnEgim
      // 40 gives ±0.4; coasting leaves it at 0.
      float egim= 0;
        if (Gaz==1)
        {
          egim=OnEgim/100;
            
        }
        if (Gaz < -1)
        {
            egim = -(OnEgim / 100);

        }
        if (Gaz == -1)
        {
            egim = -(OnEgim / 100);

        }
        Govede.transform.LookAt(Byon.transform.position+Vector3.up*egim);

      
        // Coasting adds a Trot/100 move, forward when oldVol is in (-0.02, 100) and backward when
        // it is in (-100, 0.02), with both running inside (-0.02, 0.02); each spin also decays by
        // 0.02 per frame.
        if (Gaz==0)
        {
            if (oldVol>-0.02 && oldVol<100)
            {
                
                Mycar.transform.Translate(Vector3.forward* Trot/100);
                
            }
            if (oldVol < 0.02 && oldVol > -100)
            {

                Mycar.transform.Translate(-Vector3.forward * Trot/ 100);
                
            }
            if (LFrot >0)
            {
                LFrot -= 0.02f;
            }
            if (LFrot < 0)
            {
                LFrot += 0.02f;
            }
            // Snapping values within ±0.02 to 0 stops a spin that decays in 0.02 steps from
            // flipping sign around zero.
            if (LFrot > -0.02 && LFrot < 0.02)
            {
                LFrot = 0;
            }
            if (RFrot > 0)
            {
                RFrot -= 0.02f;
            }
            if (RFrot < 0)
            {
                RFrot += 0.02f;
            }
            if (RFrot > -0.02 && RFrot < 0.02)
            {
                RFrot = 0;
            }

            if (LRrot > 0)
            {
                LRrot -= 0.02f;
            }
            if (LRrot < 0)
            {
                LRrot += 0.02f;
            }
            if (LRrot > -0.02 && LRrot < 0.02)
            {
                LRrot = 0;
            }
            if (RRrot > 0)
            {
                RRrot -= 0.02f;
            }
            if (RRrot < 0)
            {
                RRrot += 0.02f;
            }
            if (RRrot > -0.02 && RRrot < 0.02)
            {
                RRrot = 0;
            }
        
        }
            
            // The throttle step is EnginePower·0.1·6/(Vites+StearPower), a float division because
            // Vites is a float; with the defaults, Vites 1 gives 1.4 per frame and Vites 0 gives
            // 2.1.
            if (Gaz==1)
            {
                    LFrot += EnginePower*0.1f * Gaz * (6 / (Vites + StearPower));
                    RFrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    LRrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    RRrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
            }

            // Reverse subtracts that step and clamps each spin at 0 from above, so any leftover
            // forward spin is dropped at once.
            if (Gaz==-1)
            {
                LFrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    if(LFrot>0)
                    {
                        LFrot=0;
                    }
                    RFrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    if (RFrot > 0)
                        {
                            RFrot = 0;
                        }
                    LRrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    if (LRrot > 0)
                        {
                            LRrot = 0;
                        }
                    RRrot += EnginePower * 0.1f * Gaz * (6 / (Vites + StearPower));
                    if (RRrot > 0)
                        {
                            RRrot = 0;
                        }
            }

            // Braking scales with Trot: the defaults with Gaz -5, Trot 100 and Vites 4 give
            // 5·0.02·(-5)·(20/5) = -2 per frame. Any spin left within ±10 becomes 0, which stops
            // the car outright.
            if (Gaz < -3)
            {
                    LFrot += BreakPower * 0.02f * Gaz * (Trot * 0.2f / (Vites + 1));
                    if (LFrot > -10 && LFrot < 10)
                    {
                        LFrot = 0;
                    }
                    RFrot += BreakPower * 0.02f * Gaz * (Trot * 0.2f / (Vites + 1));
                    if (RFrot > -10 && RFrot < 10)
                    {
                        RFrot = 0;
                    }
                    LRrot += BreakPower * 0.02f * Gaz * (Trot * 0.2f / (Vites + 1));
                    if (LRrot > -10 && LRrot < 10)
                    {
                        LRrot = 0;
                    }
                    RRrot += BreakPower * 0.02f * Gaz * (Trot * 0.2f / (Vites + 1));
                    if (RRrot > -10 && RRrot < 10)
                    {
                        RRrot = 0;
                    }
            }

            LF.transform.Rotate(-Vector3.left, LFrot);
            
            LR.transform.Rotate(-Vector3.left, LRrot);
            RF.transform.Rotate(-Vector3.left, RFrot);
            RR.transform.Rotate(-Vector3.left, RRrot);

            Trot = ((LFrot + LRrot) / 2);
            
            
            // E.g. Trot 30 falls in [20, 50), giving Vites 2 and OnEgim 70-30 = 40. A negative
            // Trot sets only OnEgim (Trot -10 gives 60) and keeps the previous Vites.
            if (Trot<0)
            {
                OnEgim = 50-Trot;
            }
            if (Trot == 0)
            {
                Vites = 0;
                OnEgim = 0;
            }
            if (Trot>0&&Trot<20)
            {
                Vites = 1;
                OnEgim = 50-Trot;
            }
            if(Trot>=20&&Trot<50)
            {
                Vites = 2;
                OnEgim = 70 - Trot;
            }
            if(Trot>=50&&Trot<80)
            {
                Vites = 3;
                OnEgim = 90 - Trot;
            }
            if(Trot>=80&&Trot<140)
            {
                Vites = 4;
                OnEgim = 110 - Trot;
            }
            if(Trot>=140&&Trot<180)
            {
                Vites = 5;
                OnEgim = 150 - Trot;
            }
            if(Trot>=180&&Trot<210)
            {
                Vites = 6;
                OnEgim = 180 - Trot;
            }
            
            // From 210, OnEgim is 0 and Vites jumps to 8, 10, 20, then 1000, where the throttle
            // step is about 0.004 and acceleration nearly ends. At 300 or more no branch matches,
            // so both keep their last values.
            if (Trot >= 210 && Trot < 220)
            {
                Vites = 8;
                OnEgim = 0;
            }
            if (Trot >= 220 && Trot < 240)
            {
                Vites = 10;
                OnEgim = 0;
            }
            if (Trot >= 240 && Trot < 260)
            {
                Vites = 20;
                OnEgim = 0;
            }
            if (Trot >= 260 && Trot < 300)
            {
                Vites = 1000;
                OnEgim = 0;
            }
            // Objects named KMTx and VitesTx with a Text component must exist, because they are
            // found and written every frame.
            GameObject KMTX = GameObject.Find("KMTx");
            Text KMText =KMTX.GetComponent<Text>();
            KMText.text = Trot.ToString();

            GameObject VT = GameObject.Find("VitesTx");
            Text VitesText = VT.GetComponent<Text>();
            VitesText.text = Vites.ToString();
	}

public void Gazver()
{
    Gaz = 1;
}

/// <summary>
/// Brake mode is set only when Trot exceeds 1 and reverse only when Trot is exactly 0; between 0
/// and 1, or when Trot is negative, Gaz stays as it was.
/// </summary>
public void Fren()
{
    if (Trot>1)
    {
        Gaz = -5;
    }
    if (Trot==0)
        {
            Gaz = -1;
        }
}

public void Gazkes()
{
    Gaz = 0;
}

}

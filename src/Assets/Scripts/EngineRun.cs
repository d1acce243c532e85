/*
 * Simulates an arcade car from a pedal value Gaz and a gear Vites: speed Hiz is derived from them
 * each frame, and the STI-Prefab car, its wheels, its body and the HUD texts and dials are driven
 * from it. Start reads the chosen track from PlayerPrefs, puts the car on that track's marker,
 * sets the checkpoint count and time limit, and pauses time until StartButsc resumes it. Update
 * first checks race state through GovdeColSc.chkp and the timer. Once the Engine component reports
 * Loading, it runs ground detection, key input, gear logic, pedal changes per ifg mode, the speed
 * formula and the motion. UI buttons call the public methods, which only change shared fields that
 * the next Update reads.
 */
using UnityEngine;

/// <summary> 
/// Exec class
/// Main GAME Class and processing
/// </summary>

public class EngineRun : MonoBehaviour {

	public GameObject Govede,Burun; 
	public int CrashSay;
	public GameObject MerkezCam;
	public int Camin;
	/// <summary>
	/// EngineDataLoad stays false until the Engine component has supplied the horsepower; no
	/// driving logic runs before then.
	/// </summary>
	public bool EnginePower,EngineDataLoad;
	public int HoursePow,Handbreak;
	public float CcEngine,Havada,UcusZaman;
	public float Hiz;
	/// <summary>
	/// ifg is the pedal mode: 1 while accelerating (Gazver), 0 while coasting (Gazkes), -5 while
	/// braking (Fren); 2 is also handled in Update.
	/// </summary>
	public int Havadachg,ifg;
	public Texture AsphaltRace1lap,AsphaltRace3lap,Slalom1,ForestTex,NoneText;
	public float LFrot,RFrot,LRrot,RRrot;
	public GameObject LF,RF,LR,RR,MyCar;
	public Vector3 MycarStartPos;
	public int GameNo;//Oyunlar 0 Asphalt 1 Asphalt 3 lap 2 Slalom
	public Rigidbody MycarRb;
	public int MenuOn;
	public float OnEgim;
	public int Manuelvites;
	public int DireksiyonSagda=1;//1 Sağdan 0 Soldan
	public float EskiVites;
	/// <summary>
	/// Vites runs from -1 (reverse, shown as "R") through 0 (neutral) to 6.
	/// </summary>
	public int Vites;
	public float Buzlanma=2f,Kavrama=80f,VitesRatio;
	public float ForceNoting=1.0f;//Acceleration max 1 olmalı 1 Nkg  demek
	public float Enginecc=1.9f; //Cc hacim
	// ==  Gaz == //
		public float Gaz = 10.0f;//Pedal
		public int Gazmin=10,Gazmax=80;
		public float Gazfark = 70f;//44m/s
		public float Gazfark56 = 64f;//44m/s
	// ==  Gaz == //
	private float guiRatioX, guiRatioY;		// Factors for displaying GUI stuff in a device independent way.
	private float sWidth, sHeight;			// Screen capture width and height
	private GUISkin skinGui;
	public Vector3 GUIsF;
	public int TotalChkp=3;
	/// <summary>
	/// Gear ratios for gears 1 to 6; reverse reuses v1r negated, so Hiz comes out negative in
	/// reverse.
	/// </summary>
	public float v1r=3.63f,v2r=2.375f,v3r=1.761f,v4r=1.346f,v5r=0.871f,v6r=0.655f; 
	/// <summary>
	/// ZamanSayaci counts up from a negative countdown; the race ends when it reaches ZamanSonu
	/// seconds.
	/// </summary>
	public float ZamanSayaci = -5.00f,ZamanSonu=240.0f;
	/// <summary>
	///Oyun başlangıcı grafik dönüşümlerinin yapılması
	/// </summary>
	void  Awake () 
	{
		//Get the size in pixels of the screen.
		sWidth = Screen.width;
		sHeight = Screen.height;
	
		//The original GUI is scaled for a 906x510 pixel resolution screen. Calculate the ratio
		//between the screen resolution scale and 906x510 to make the GUI look good on all devices.
		guiRatioX = (sWidth / 906.0f);
		// Example: on a 1812x1020 screen both ratios are 2, so every IMGUI rect below is drawn
		// twice as large.
		guiRatioY = (sHeight / 510.0f);
		GUIsF = new Vector3(guiRatioX, guiRatioY, 1);
	}//Awake
	void Start () 
	{
		Gaz = 0;
		// Reset here so that rerunning Start through ResParameters begins the race at checkpoint
		// 0.
		GameObject collobje = GameObject.Find ("GovdeCol");
		GovdeColSc govdecol = collobje.GetComponent<GovdeColSc> ();
		govdecol.chkp = 0;
		CrashSay = PlayerPrefs.GetInt ("Crash");
		GameNo = PlayerPrefs.GetInt ("GameNo");//Oyun no
		GameObject MyCarGho = GameObject.Find ("MyCarGho");
		GameObject MyCarSti = GameObject.Find ("STI-Prefab");
		// GameNo 0 gives 4 checkpoints and 4*60 = 240 s; 1 gives 12 and 720 s; 2 gives 3 and 120
		// s; 3 keeps TotalChkp and gives 240 s; any other value keeps the default marker and the
		// current limit.
		if (GameNo == 0) {
			MyCarGho = GameObject.Find ("MyCarGho");
			TotalChkp = 4;
			ZamanSonu = TotalChkp*60;
		}
		if (GameNo == 1) {
			MyCarGho = GameObject.Find ("MyCarGho");
			TotalChkp = 12;
			ZamanSonu = TotalChkp*60;
		}
		if (GameNo == 2) {
			MyCarGho = GameObject.Find ("MyCarGho2");
			TotalChkp = 3;
			ZamanSonu = 120.0f;
		}
		if (GameNo == 3) {
			MyCarGho = GameObject.Find ("MyCarGho3");
			ZamanSonu = 240.0f;
		}
		MycarStartPos = MyCarGho.transform.position; 
		// The car takes the marker's position and rotation; the two copies back leave both objects
		// identical.
		MyCarSti.transform.position = MyCarGho.transform.position;
		MyCarSti.transform.rotation = MyCarGho.transform.rotation;
		MyCarGho.transform.position = MyCarSti.transform.position;
		MyCarGho.transform.rotation = MyCarSti.transform.rotation;
		MycarStartPos = MyCarGho.transform.position; 
		MycarRb = MyCarSti.GetComponent<Rigidbody> ();
		GameObject startbut = GameObject.Find ("StartBut");//Starter İlk emir
		startbut.transform.localScale = new Vector3 (3.5f, 3.5f, 3.5f);
		// Pausing stops physics, and also the timer, since Time.deltaTime is then 0, until
		// StartButsc or Restart sets the scale back to 1.
		Time.timeScale = 0f;
	}//Start
	void OnGUI () 	// Runs a number of times per frame
	{ // OnGUI
		
		// Set the GUI matrix so the GUI will be scaled to look the same on all devices.
		GUI.skin = skinGui;
		// Offsets and scales every GUI rect by GUIsF, so the coordinates below are in the 906x510
		// design space.
		GUI.matrix = Matrix4x4.TRS (new Vector3(GUIsF.x,GUIsF.y, 1), Quaternion.identity, GUIsF);
		if (MenuOn==0) {
			GameObject cnv = GameObject.Find ("Canvasici");
			cnv.transform.localScale = new Vector3 (1f, 1f, 1f);
		}
		if (MenuOn==0&&GUI.Button(new Rect(1.0f, 1.0f, 60f, 30f), "MENU")) {
			MenuOn=1;
		}
		if (MenuOn==1) {
			GameObject cnv = GameObject.Find ("Canvasici");
			cnv.transform.localScale = new Vector3 (1f, 1f, 0f);
			GUI.Box (new Rect (20, 20, Screen.width-40, Screen.height-40), "Menü");
			if (GUI.Button(new Rect(Screen.width - 40, Screen.height - 40, 30f, 30f), "X")) {
				MenuOn=0;
			}
			int MenuX = 10;
			int MenuY = 10;
			GUI.DrawTexture (new Rect (MenuY+40, MenuX+40, 165, 90), AsphaltRace1lap, ScaleMode.StretchToFill, true, 10.0F);
			// Each Start button writes the track index before Restart, because Restart leads
			// through ResParameters to Start, which reads GameNo back from PlayerPrefs.
			if (GUI.Button (new Rect (MenuY + 40, MenuX + 130, 165, 30), "Start")) {
				PlayerPrefs.SetInt("GameNo",0);
				Restart ();
				MenuOn=0;
			}
			GUI.DrawTexture (new Rect (MenuY + 225, MenuX + 40, 165, 90), AsphaltRace3lap, ScaleMode.StretchToFill, true, 10.0F);
			if (GUI.Button (new Rect (MenuY + 225, MenuX + 130, 165, 30), "Start")) {
				PlayerPrefs.SetInt("GameNo",1);
				Restart ();
				MenuOn=0;
			}
			GUI.DrawTexture (new Rect (MenuY + 410, MenuX + 40, 165, 90), Slalom1, ScaleMode.StretchToFill, true, 10.0F);
			if (GUI.Button (new Rect (MenuY + 410, MenuX + 130, 165, 30), "Start")) {
				PlayerPrefs.SetInt("GameNo",2);
				Restart ();
				MenuOn=0;
			}
			if (GUI.Button (new Rect (MenuY + 410, MenuX + 270, 265, 130), "Exit")) {
				Application.Quit ();
				MenuOn=0;
			}

		}
	} // OnGUI
	void Update () {
		DurumlariKontrolEt ();
		// CrashSay counts restarts, persisted by Restart; on the fifth one a banner is shown and
		// the count is cleared in memory and in PlayerPrefs.
		if (CrashSay > 4) {
			GameObject ad = GameObject.Find ("MyInterstitial");
			AdMobBannerInterstitial admobb=ad.GetComponent<AdMobBannerInterstitial>();
			admobb.ShowBanner ();
			CrashSay = 0;
			PlayerPrefs.SetInt ("Crash", 0);
		}
		 
		// While paused, the pedal and speed are forced to zero so the dials read zero.
		if (Time.timeScale == 0) {
			Gaz = 0;
			Hiz = 0;
		}
		// Repositions the controls every frame, so a flip of DireksiyonSagda by
		// SoldanDireksiyon.Sagdan shows at once: 1 puts FGEUD and FD toward the right and the
		// Joystick at the left, 0 mirrors that.
		if (DireksiyonSagda==1) {
			GameObject FGEUD = GameObject.Find ("FGEUD");
			FGEUD.transform.position = new Vector3 (Screen.width - 625, FGEUD.transform.position.y, FGEUD.transform.position.z);
			GameObject FD = GameObject.Find ("FD");
			FD.transform.position = new Vector3 (Screen.width - 250, FD.transform.position.y, FD.transform.position.z);
		
			GameObject Joystick = GameObject.Find ("Joystick");
			Joystick.transform.position = new Vector3 (1, Joystick.transform.position.y, Joystick.transform.position.z);


		}
		if (DireksiyonSagda==0) {
			GameObject FGEUD = GameObject.Find ("FGEUD");
			FGEUD.transform.position = new Vector3 (0, FGEUD.transform.position.y, FGEUD.transform.position.z);
			GameObject FD = GameObject.Find ("FD");
			FD.transform.position = new Vector3 (-40, FD.transform.position.y, FD.transform.position.z);

			GameObject Joystick = GameObject.Find ("Joystick");
			Joystick.transform.position = new Vector3 (Screen.width-625, Joystick.transform.position.y, Joystick.transform.position.z);


		}
		if (!EngineDataLoad) {
			MyCar = GameObject.Find ("STI-Prefab");
			Engine enge = GetComponent<Engine> ();
				if (enge.Loading) {
					
					EngineDataLoad = true;
					HoursePow = enge.EngineHp;
					Debug.Log (HoursePow);
					Gazfark = Gazmax-Gazmin;
					// Gazfark is a float, so this is float division; example: EngineHp 140 with
					// Gazmax 80 and Gazmin 10 gives 140/70 = 2.0.
					CcEngine = HoursePow / Gazfark;
					Debug.Log (CcEngine + " " +HoursePow+ "/" + Gazfark);
				}
		}
		if (EngineDataLoad) {
			float Havada_Old = Havada;
			MyCar = GameObject.Find ("STI-Prefab");
			RaycastHit hit;
			Ray MyCarShadow = new Ray (MyCar.transform.position, -MyCar.transform.up);
			// A hit within 2 units below the car counts as grounded: mass 10 and normal gravity. A
			// miss means airborne: gravity -50, and UcusZaman grows by fixedDeltaTime on each
			// Update.
			if (Physics.Raycast (MyCarShadow, out hit, 2)) {
				
				Havada = 0;
				MycarRb.mass = 10;
				UcusZaman = 0f;
				Physics.gravity = new Vector3(0,-9.81f,0);
			} else {
				Havada = 1;
				Physics.gravity = new Vector3(0,-50,0);
				UcusZaman += Time.fixedDeltaTime;
				Debug.Log ("Havadayım");
			}
			if (Havada_Old !=Havada) {
				Havadachg = 1;
			}
			// Rotation is frozen only during the first 0.04 s in the air.
			if (UcusZaman < 0.04f && UcusZaman > 0) { 
				MycarRb.freezeRotation = true;
			} else {
				MycarRb.freezeRotation = false;
			}
			if (Havada == 1 && UcusZaman > 0f && UcusZaman < 1){
				MycarRb.mass = 100;
				// The pitch shrinks as airtime nears 1 s and as speed rises; example: Hiz 20 and
				// UcusZaman 0.5 give 0.02*0.05*0.5 = 0.0005.
				MyCar.transform.RotateAround (-Vector3.left, 0.02f * (1f/Hiz) * ((1f-UcusZaman)/1f));
			}
			if (Havadachg == 1) {
				if (Havada == 1) { 
					GameObject Joystick = GameObject.Find ("Joystick");
					Joystick.transform.position = new Vector3 (Joystick.transform.position.x, 1000, Joystick.transform.position.z);
				} else {
					GameObject Joystick = GameObject.Find ("Joystick");
					Joystick.transform.position = new Vector3 (Joystick.transform.position.x, 0, Joystick.transform.position.z);
				}
				Havadachg = 0;
			}
			//Keys
			Mkeyuy ();
			//Keys Bitis

			if (Vites > -2 && Vites < 7) {//Gear boxes
				// Automatic: above Gaz 60 it shifts up from gears 1-5; in 6th, Gaz above 70 is
				// pulled back; below 35 it shifts down, but not under 1. Example: Gaz 65 in 3rd
				// moves to 4th.
				if (Manuelvites == 0) {//Automatic
					EskiVites = Vites;
					if (Gaz > 60 && Vites>0 && Vites < 6) {
						Vites++;
					}
					if (Gaz > 70 && Vites == 6) {
						// Example: 6th gear (0.655), Gaz 75 and CcEngine 2 take 0.655*1.03125*2 ≈
						// 1.35 off per frame.
						Gaz -= VitesRatio * (Gaz * 1.1f / 80f) * 1f * CcEngine;
					}
					if (Gaz < 35 && Vites > 1) {
						Vites--;
					}
				}
				if (Manuelvites == 1 && Gaz>70) {
						Gaz -= VitesRatio * (Gaz * 1.1f / 80f) * 1f * CcEngine;
				}
				if (Vites == -1) {
					VitesRatio = -1*v1r;
				}
				if (Vites == 0) {
					VitesRatio = 0;
				}
				if (Vites == 1) {
					VitesRatio = 1*v1r;
				}
				if (Vites == 2) {
					VitesRatio =v2r;
				}
				if (Vites == 3) {
					VitesRatio = v3r;
				}
				if (Vites == 4) {
					VitesRatio = v4r;
				}
				if (Vites == 5) {
					VitesRatio = v5r;
				}
				if (Vites == 6) {
					VitesRatio = v6r;
				}
				if (EskiVites != Vites) {
					float GazOld = Gaz;
					if (Manuelvites == 1&&Hiz!=0) {
						Gaz = (Hiz + 1)*(VitesRatio / 1f)/CcEngine;
					}
					if (Manuelvites == 0&&Hiz!=0) {
						Gaz = (Hiz + 1)*(VitesRatio / 1f)/CcEngine;
					}
					if (Gaz > 80) {
						Gaz = GazOld;
						Vites = (int)EskiVites;
					} 
					EskiVites = Vites;
				}
			}//Gear boxes end
			// Any gear below 0 is clamped to reverse with the negative first-gear ratio.
			if (Vites < 0) {//Back gear
				VitesRatio = -1f * v1r;
				Vites = -1;
				EskiVites = -1f;
			}//Back gear end
			//Air no power(havada iken güçsüzlük)
			if (Havada == 0) {
				if (ifg == 1) {
					float gazbasma = 1;
					// Example: 1st gear (3.63) with CcEngine 2 adds about 0.58 per frame until Gaz
					// reaches 80; the handbrake instead divides Gaz by 1.1 each frame.
					if (Handbreak==0&&Gaz >= 0 && Gaz < 80) { Gaz += VitesRatio * 0.08f * CcEngine * gazbasma;}
					if (Handbreak==1) {Gaz = Gaz/ 1.1f;}
					// In neutral the revs climb by 0.6375*CcEngine, back off above 70 and never
					// drop below 10.
					if (Vites == 0) {
						Gaz += 0.6375f * CcEngine;
						if (Gaz > 70) {
							Gaz -= 0.6375f * CcEngine;
						}
						if (Gaz < 10) {
							Gaz = 10;
						}
					}
					if (Manuelvites == 1 && Vites == -1 && Gaz < 30) {
						// VitesRatio is negative in reverse, so subtracting it raises Gaz: reverse
						// acceleration.
						Gaz -= VitesRatio * 0.1f * CcEngine;
					}
				}

				//gazdan birakinca fren yap
				if (ifg == 0) {
					//Auto no power
					if (Manuelvites == 0 && Vites == 0) {
						Hiz = Hiz / 1.5f;
						Gaz = Gaz / 1.1f;
					}
					//Auto no power
					if (Manuelvites == 0 && Vites == -1) {
						Hiz = Hiz / 1.5f;
						Gaz = Gaz / 1.1f;
					}
					//Manual
					if (Manuelvites == 1 && Vites == 0&&Hiz == 0 ) {
						Hiz = Hiz / 1.02f;
						Gaz = Gaz / 1.02f;
					}

					// Coasting in neutral while moving drops the revs; manual mode then ties Gaz
					// to twice the slowly decaying speed.
					if (Vites == 0&&Hiz>0) {
						Gaz -= 0.6375f * CcEngine;
						if (Gaz > 70) {
							Gaz -= 0.6375f * CcEngine;
						}
						if (Gaz < 1) {
							Gaz = 0;
						}
						//Fren no power
						if (Manuelvites == 1) {
							Hiz = Hiz / 1.02f;
							Gaz  = Hiz * 2f;
						}
						
					}
					if (Hiz < 0 && Manuelvites == 1&&Gaz < 70&&Gaz >0) {
						Gaz -= (-VitesRatio) * 0.02f * CcEngine; 
					}
					// Coasting forward lowers Gaz by 1% or 2% of ratio*CcEngine per frame, floored
					// at 0.
					if (Hiz > 0) {
						if (Gaz < 40 && Gaz > 0) {
							Gaz -= VitesRatio * 0.01f * CcEngine; 
						}
						if (Gaz >=40 && Gaz>0) {
							Gaz -= VitesRatio * 0.02f * CcEngine; 
						}
						if (Gaz <0 ) {
							Gaz = 0;
						}
					}
						
				}
				//Fren
				if (ifg == -5) {
					// Braking (ifg -5): in automatic reverse the negative ratio makes Gaz grow up
					// to 80, so holding brake drives backward.
					if (Manuelvites == 1 && Vites == 0) {
						Hiz = Hiz / 1.5f;
						Gaz = Gaz / 1.1f;
					}
					if (Manuelvites == 0 && Vites == -1 && Gaz < 80) {
						Gaz -= VitesRatio * 0.1f * CcEngine;
					}
					//Manuel
					if (Manuelvites == 1 && Vites == -1) {
						Gaz = Gaz / 1.1f;
					}
					if (Vites >=0) {
						if (Gaz < 40 && Gaz > 0) {
							// Example: 1st gear with CcEngine 2 and ForceNoting 1 removes 0.726
							// per frame; once Gaz*CcEngine/VitesRatio turns negative, both Gaz and
							// Hiz are zeroed.
							Gaz -= VitesRatio * 0.1f * ForceNoting * CcEngine; 
						}
						if (Gaz >=40 && Gaz>0) {
							Gaz -= VitesRatio * 0.1f * ForceNoting * CcEngine; 
						}
						if (Gaz*CcEngine/(VitesRatio/1f) < 0) {Gaz=0;Hiz=0;}
					}

				}
			}//Hava
			// This decay sits outside the grounded block, so it also applies in the air.
			if (ifg == 2) {
				Hiz = Hiz/1.001f;
				Gaz=Gaz/1.002f;
			}
		
			//Fren end
			//Air Power end
			Direksiyon Direk = GetComponent<Direksiyon>();
			// Steering costs pedal: a third of the magnitude of Direksiyon.bolen is taken from Gaz
			// each frame.
			Gaz -= Mathf.Abs(Direk.bolen/3f);
			//Hz Calculate
			if (ZamanSayaci < 0.0f) {
				Hiz = 0;
				Vites = 0;
			}
			if (ZamanSayaci > -0.02 && ZamanSayaci < 0.02 && ifg == 1) {
				Gaz = Gaz / 2;
				Vites = 1;
			} //Auto start
			//Hz Calculate ( Vites/Accelration/Motor Ratio
			if (Vites != 0 && Havada != 1) {
				// Example: Gaz 40, CcEngine 2 in 2nd (2.375) gives Hiz ≈ 33.7; airborne or in
				// neutral, Hiz keeps its last value.
				Hiz = (Gaz * (CcEngine)) / (VitesRatio / (1f));
			}
			if (Manuelvites == 0&&VitesRatio == 0) {
				Hiz = 0.02f;
			}
			//Hz Calculate end
			//Speedometer graph
			GameObject tgo = GameObject.Find ("KMTx");
			UnityEngine.UI.Text ThisText = tgo.GetComponent<UnityEngine.UI.Text>();
			// Example: Hiz 33.7 displays as 54.
			int myint = Mathf.RoundToInt(Hiz*1.609f);
			ThisText.text = myint+"";
			//Gear e usage
			GameObject Vitesgo = GameObject.Find ("VitesTx");
			UnityEngine.UI.Text VitesText = Vitesgo.GetComponent<UnityEngine.UI.Text>();
			if (Vites < 0) {
				VitesText.text = ("R");
			} else {VitesText.text = (Vites+"");}
			//devir gösterge
			GameObject Devir = GameObject.Find ("Devirgoster");
			// Each needle first faces its zero marker, then turns: the tachometer by 1+Gaz/20 and
			// the speedometer by 1+|Hiz|/42.5.
			GameObject DevZero = GameObject.Find ("DevirZero"); Devir.transform.LookAt (DevZero.transform.position);
			Devir.transform.RotateAroundLocal (-Vector3.forward,1+(Gaz/20f));
			GameObject KM = GameObject.Find ("Hizgoster");
			GameObject SPZero = GameObject.Find ("HizZero"); KM.transform.LookAt (SPZero.transform.position);
			KM.transform.RotateAroundLocal (-Vector3.forward,1+(Mathf.Abs(Hiz)/42.5f));

			//Manuel Auto Text
			GameObject VitesModego = GameObject.Find ("VitesMode");
			UnityEngine.UI.Text VitesModeText = VitesModego.GetComponent<UnityEngine.UI.Text>();
			GameObject gear = GameObject.Find ("GearUpButton");
			GameObject geard = GameObject.Find ("GearDownButton");
			// The gear buttons are visible only in manual; a scale of 0 hides them in automatic.
			if (Manuelvites == 1) {VitesModeText.text = ("Manuel");
				gear.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f);
				geard.transform.localScale = new Vector3 (1.6f, 1.6f, 1.6f);
			}
			if (Manuelvites == 0)  {VitesModeText.text = ("Auto");
				gear.transform.localScale = new Vector3 (0f, 0f, 1f);
				geard.transform.localScale = new Vector3 (0f, 0f, 1f);
			}
			Arabayauygula ();
			//Gaz Decrease with slope
			float egim = 0;
			// Slope tilt only above |Hiz| 1. Example: OnEgim 10, accelerating at Gaz 40 gives
			// 10*1*0.59375*4/100 = 0.2375; braking flips the sign through ifg -5.
			if (Mathf.Abs (Hiz) > 1) {
				if (ifg == 1) {
					egim = OnEgim * ifg * (v2r / 4) * ((80-Gaz)/10) / 100;
				}
				if (ifg == -5) {
					egim = OnEgim * ifg * (v2r / 4) / 100;
				}
				if (ifg == 0) {
					egim = 0;
				}
			}
			//Gaz Decrease with slope end
			GameObject Tekerler = GameObject.Find ("Tekerler");
			// The body first copies the wheel group's rotation, then pitches; continuing the
			// example, (70-40)*0.2375*5/42.5 ≈ 0.84 degrees.
			Govede.transform.rotation = Tekerler.transform.rotation;
			Govede.transform.Rotate (Vector3.left, ((70 - Gaz) * egim * 5 / 42.5f));
			//Tekerlerin dönüşü
			LFrot = Hiz * 2;RFrot = Hiz * 2;LRrot = Hiz * 2;RRrot = Hiz * 2;
			LF.transform.Rotate (-Vector3.left, LFrot);LR.transform.Rotate (-Vector3.left, LRrot);RF.transform.Rotate (-Vector3.left, RFrot);RR.transform.Rotate (-Vector3.left, RRrot);
		}//EndDataLoad

	}
	/// <summary>
	/// Mkeyuy all of the keycodes and oparations will be relocated
	/// </summary>
	public void Mkeyuy () { 
			GameObject CarControl = GameObject.Find ("CarControl");
			Direksiyon Direk = CarControl.GetComponent<Direksiyon>();
		// No input is read in the air; the arrows steer through Direksiyon.dirx ±40, pedal or
		// brake, and releasing either one coasts.
		if (Havada != 1) {
			//Direksiyon
			if (Input.GetKeyDown ("left")) {
				Direk.Keycommand = 1;Direk.dirx = 40f;
			}
			if (Input.GetKeyUp ("left")) {
				Direk.Keycommand = 0;Direk.dirx = 0f;
			}
			//Direksiyon End
			if (Input.GetKeyDown ("right")) {
				Direk.Keycommand = 1;Direk.dirx = -40f;
			}
			if (Input.GetKeyUp ("right")) {
				Direk.Keycommand = 0;Direk.dirx = 0f;
			}
			if (Input.GetKeyDown ("up")) {
				Gazver ();
			}
			if (Input.GetKeyUp ("up")) {
				Gazkes ();
			}
			if (Input.GetKeyDown ("down")) {
				Fren ();
			}
			if (Input.GetKeyUp ("down")) {
				Gazkes ();
			}
			if (Input.GetKeyDown ("a")) {
				GearUp ();
			}
			if (Input.GetKeyDown ("z")) {
				GearDown ();
			}
			if (Input.GetKeyDown ("space")) {
				Handbreak = 1;
			}
			if (Input.GetKeyUp ("space")) {
				Handbreak = 0;
			}
		}
	}//Arac Bitis

	/// <summary>
	/// Car Logic process for using to apply
	/// </summary>
	public void Arabayauygula () {
		float HizKm = Hiz * 2;
		// HizKm*0.5 equals Hiz, so the car moves Hiz/(Kavrama*CcEngine) per frame; example: Hiz
		// 30, Kavrama 80, CcEngine 2 gives 0.1875 units.
		MyCar.transform.Translate (Vector3.forward * (HizKm * 0.5f) / (Kavrama * CcEngine));
		if (ifg == 1 && Hiz > 1) {
			// While accelerating above Hiz 1 a forward force is added; the line after it then
			// removes 1% of the rigidbody velocity every frame.
			MycarRb.AddForce (MyCar.transform.forward * ((250f - Gaz) / 10f) * (HizKm / 20f) * Buzlanma);
		}
		MycarRb.velocity = MycarRb.velocity - MycarRb.velocity / 100;
	}//ArabaUygulama
	/// <summary>
	/// Camchg public
	/// </summary>
	public void Camchg () {
		GameObject Camin = GameObject.Find ("Camin");
		GameObject Camout = GameObject.Find ("Camout");
		GameObject MainCam = GameObject.Find ("Camera");
		// The local Camin shadows the field, hence this.Camin; the field toggles between 0 and 1
		// while the camera jumps between the two markers.
		if (this.Camin == 0) {
			this.Camin = 1;
			MainCam.transform.position = Camin.transform.position;
		} else {
			this.Camin = 0;
			MainCam.transform.position = Camout.transform.position;
		}
	}//Camchg
	/// <summary>
	/// DurumlariKontrolEt
	/// Oyun Durumu to check it it is going on
	/// </summary>
	public void DurumlariKontrolEt() {

		GameObject GovdeColgo=GameObject.Find ("GovdeCol");
		GovdeColSc Kontrol = GovdeColgo.GetComponent<GovdeColSc> ();
		// chkp -1000 means game over and 100 means finished; both pause time, and the finish shows
		// the rounded elapsed seconds.
		if (Kontrol.chkp == -1000) { 
			GameObject Timetx = GameObject.Find ("TimerTXT");
			UnityEngine.UI.Text ThisText = Timetx.GetComponent<UnityEngine.UI.Text>();
			ThisText.text = "GAME OVER...";
			Time.timeScale = 0f; 
		}
		if (Kontrol.chkp == 100) {
			GameObject Timetx = GameObject.Find ("TimerTXT");
			UnityEngine.UI.Text ThisText = Timetx.GetComponent<UnityEngine.UI.Text>();
			ThisText.text = "FINISH  Time:"+Mathf.RoundToInt(ZamanSayaci);
			Time.timeScale = 0f; 
		}
		if (ZamanSayaci >= ZamanSonu) {
			Debug.Log (ZamanSonu+" "+ZamanSayaci);
			GameObject Timetx = GameObject.Find ("TimerTXT");
			UnityEngine.UI.Text ThisText = Timetx.GetComponent<UnityEngine.UI.Text>();
			ThisText.text = "GAME OVER...";
			Time.timeScale = 0f; 
		} else {
			// The timer advances only while chkp is between 0 and 99; example: after ResParameters
			// it starts at -7.06 and shows "Ready : 7".
			if(Kontrol.chkp<100&&Kontrol.chkp>-1){
				GameObject Timetx = GameObject.Find ("TimerTXT");
				UnityEngine.UI.Text ThisText = Timetx.GetComponent<UnityEngine.UI.Text>();
				ZamanSayaci += Time.deltaTime;
				if (ZamanSayaci < 0) {
					ThisText.text = "Ready : "+Mathf.RoundToInt(-1*(ZamanSayaci));
				} else {
					//GameNo 0 = Asphalt 1 circle 1 round 2 slalom 3 forest
					if (GameNo == 0) {ThisText.text = "Lap 1/1 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					// For GameNo 1, checkpoints 0-3 are lap 1, 4-7 lap 2 and 8-12 lap 3; the
					// number is the rounded time left.
					if (GameNo == 1&&(Kontrol.chkp < 4)) {ThisText.text = "Lap 1/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo == 1&&(Kontrol.chkp == 4)) {ThisText.text = "Lap 2/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo == 1&&(Kontrol.chkp > 4)&&Kontrol.chkp<8) {ThisText.text = "Lap 2/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo == 1&&(Kontrol.chkp == 8)) {ThisText.text = "Lap 3/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo == 1&&(Kontrol.chkp > 8)&&Kontrol.chkp<12) {ThisText.text = "Lap 3/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo == 1&&(Kontrol.chkp == 12)) {ThisText.text = "Lap 3/3 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
					if (GameNo > 1) {ThisText.text = "Lap 1/1 : "+Mathf.RoundToInt(ZamanSonu-ZamanSayaci);}
				}
			}
		}
	}
	/// <summary>
	/// Exiting this instance.
	/// </summary>
	public void Exiting () {
		Application.Quit();
	}//Exiting

	/// <summary>
	/// Gaz Kesme
	/// </summary>
	public void Gazkes() {
		ifg = 0;//Gazdan birakinca fren yap
	}//Gaz Kesme
	/// <summary>
	/// Gaz Verme
	/// </summary>
	public void Gazver () {
		// Gaz 0 is bumped to 1 before accelerating; in automatic, neutral or reverse jumps to
		// first.
		if (Gaz == 0) {
			Gaz = 1;
		}//automatic vitesin baslangici
		ifg = 1; //Gaz Verme
		if (Manuelvites == 0 && Vites < 1) {
			Vites = 1;
		}
	}//Gaz Verme
	/// <summary>
	/// Geardown when you from button.
	/// </summary>
	public void GearDown () {
		if (Vites > 0) {
			Vites = Vites - 1;
		}
		// Example: in 1st at standstill with Gaz under 4, one call goes 1 to 0 and then straight
		// to reverse.
		if (Vites == 0 & Hiz < 1 && Gaz < 4) {
			Vites = -1;
		}
	}//GearDown
	/// <summary>
	/// Gearup when you from button
	/// </summary>
	public void GearUp () {
		// Manual only. At standstill in 1st the gear is set to 0 and then incremented, so it stays
		// in 1st.
		if (Hiz >= 0 && Manuelvites == 1 && Vites < 6) {//Sadece manuelvites acık iken
			if (Hiz == 0 && Manuelvites == 1 && Vites == 1) {
				Vites = 0;
			}
			Vites = Vites + 1;
		}
	}//GearUp
	/// <summary>
	/// Brake.
	/// </summary>
	public void Fren () {
		if (Hiz > 0) {
			ifg = -5;
			if (Hiz <= 0) {
				Vites = 0;
			}
		}//Hiz
		if (ifg == 0 && Hiz == 0 && Handbreak == 0 && Manuelvites == 0) {
			Vites = -1;
			ifg = -5;
		}
		if (Hiz < 0) { //araba geri gitmeye baslasin diye
			ifg = -5;
		}
	}//Fren
	/// <summary>
	/// Turns the handbreaking off.
	/// </summary>
	public void HandbreakingOff () {
		Handbreak = 0;
	}//HandbreakingOff
	/// <summary>
	/// Turns the handbreaking on.
	/// </summary>
	public void HandbreakingOn () {
		Handbreak = 1;
		// Fren is called so the handbrake also enters braking mode when moving.
		Fren ();
	}//HandbreakingOn
	/// <summary>
	/// Resets the Parameters
	/// </summary>
	public void ResParameters () {
		// Start ends by pausing time and re-showing StartBut, so after a reset the race waits for
		// StartButsc; the countdown then runs 7.06 s instead of the initial 5.
		Start ();
		Gaz = 0f;
		Hiz = 0f;
		Vites = 0;
		GameObject GovdeColgo = GameObject.Find ("GovdeCol");
		GovdeColSc Kontrol = GovdeColgo.GetComponent<GovdeColSc> ();
		Kontrol.chkp = 0;
		ZamanSayaci = -7.06f;
	}//Resets
	/// <summary>
	/// Restart
	/// </summary>
	public void Restart () {
		// The persisted count feeds the banner check in Update.
		CrashSay++;
		PlayerPrefs.SetInt ("Crash",CrashSay);
		Time.timeScale = 1f;
		ResParameters ();
	}//Restart
	/// <summary>
	/// Toggles manual and automatic gears
	/// </summary>
	public void Sagdansoldan () {
		GameObject CarControl = GameObject.Find ("CarControl");
		// Toggles Manuelvites on the EngineRun found on CarControl, not necessarily on this
		// instance.
		EngineRun engrun = CarControl.GetComponent<EngineRun> ();
		if (engrun.Manuelvites == 0) {
			engrun.Manuelvites = 1;
		} else {
			engrun.Manuelvites = 0;
		}
	}//Sagdansoldan
	/// <summary>
	/// Part of the start button
	/// </summary>
	public void StartButsc () {
		GameObject startbut = GameObject.Find ("StartBut");//Starter İlk emir
		// Zero scale hides the start button; the next Update then starts counting time.
		startbut.transform.localScale = new Vector3 (0, 0f, 1f);
		Time.timeScale = 1f;
	}//StartButsc
}

/*
 * Drives the race scenes through command scripts and checks the car's speed, gear, steering,
 * camera, timer and menus. Yaris starts scene 1 and runs it past the countdown. Motor, Yeri and
 * Hiz read the EngineRun, a Transform and the speed text from the live scene. A send is expected
 * to act at once, with no frame run.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static MenuTests;

public class RaceTests {

	// The race scene, started and past its countdown.
	const string Yaris = "scene 1\nframes 1\nsend CarControl StartButsc\nframes 250\n";

	static EngineRun Motor {
		get { return GameObject.Find ("CarControl").GetComponent<EngineRun> (); }
	}

	static Transform Yeri (string nesne) {
		return GameObject.Find (nesne).transform;
	}

	static int Hiz () {
		return int.Parse (Yazi ("KMTx"));
	}

	[Fact]
	public void EngineRunLoadsTheEnginePower () {
		Oyna ("scene 1\nframes 2\n");
		Assert.Equal (133, Motor.HoursePow);
		Assert.Equal (1.9f, Motor.CcEngine, 4);
	}

	[Fact]
	public void TheRaceWaitsForStartThenCountsDown () {
		Oyna ("scene 1\nframes 100\n");
		Assert.Equal ("Ready : 5", Yazi ("TimerTXT"));
		// Before StartButsc, time stands at scale 0 and the car sits on MyCarGho.
		Assert.Equal (0f, Time.timeScale);
		Assert.True ((Yeri ("MyCarGho").position - Yeri ("STI-Prefab").position).magnitude < 0.1f);
		Oyna (Yaris + "frames 100\n");
		// In the shown count, 100 frames take off 2, as the drop from 719 to 717 in the three-lap
		// test also shows.
		Assert.Equal ("Lap 1/1 : 238", Yazi ("TimerTXT"));
	}

	[Fact]
	public void ThrottleSpeedsUpAndShiftsUpAndLettingGoSlowsDown () {
		// Throttle is expected to hold for every frame between press and release.
		Oyna (Yaris + "press up\nframes 500\n");
		int hiz = Hiz ();
		Assert.True (hiz > 100);
		Assert.True (int.Parse (Yazi ("VitesTx")) > 2);
		Assert.True (Yeri ("STI-Prefab").position.z > 10);
		Devam ("release up\nframes 100\n");
		Assert.True (Hiz () < hiz);
	}

	[Fact]
	public void BrakeSlowsTheCarAndAtAStandstillTakesReverse () {
		Oyna (Yaris + "press up\nframes 50\nrelease up\npress down\nframes 20\n");
		int hiz = Hiz ();
		Devam ("frames 20\n");
		Assert.True (Hiz () < hiz);
		// Reverse needs the brake released and pressed again after the car stops; speed in reverse
		// reads below zero.
		Devam ("frames 300\nrelease down\nframes 1\npress down\nframes 50\n");
		Assert.Equal ("R", Yazi ("VitesTx"));
		Assert.True (Hiz () < 0);
	}

	[Fact]
	public void TheManualBoxShowsItsButtonsAndChangesGear () {
		// Sagdansoldan switches between Manuel and Auto; the shift buttons scale to 1.6 in Manuel
		// and to 0 in Auto.
		Oyna (Yaris + "send CarControl Sagdansoldan\nframes 1\npress a\nframes 1\npress a\nframes 1\n");
		Assert.Equal ("Manuel", Yazi ("VitesMode"));
		Assert.Equal (1.6f, Yeri ("GearUpButton").localScale.x);
		Assert.Equal ("2", Yazi ("VitesTx"));
		Devam ("press z\nframes 1\n");
		Assert.Equal ("1", Yazi ("VitesTx"));
		Devam ("send CarControl Sagdansoldan\nframes 1\n");
		Assert.Equal ("Auto", Yazi ("VitesMode"));
		Assert.Equal (0f, Yeri ("GearDownButton").localScale.x);
	}

	[Fact]
	public void HandbrakeHoldsWhileSpaceIsDown () {
		Oyna (Yaris + "press up\nframes 100\n");
		int hiz = Hiz ();
		// Space holds Handbreak at 1 only while it is down; the two messages set it with no frame
		// run.
		Devam ("press space\nframes 30\n");
		Assert.Equal (1, Motor.Handbreak);
		Assert.True (Hiz () < hiz);
		Devam ("release space\nframes 1\n");
		Assert.Equal (0, Motor.Handbreak);
		Devam ("send CarControl HandbreakingOn\n");
		Assert.Equal (1, Motor.Handbreak);
		Devam ("send CarControl HandbreakingOff\n");
		Assert.Equal (0, Motor.Handbreak);
	}

	[Fact]
	public void SteeringTurnsTheWheelsAndTheMovingCar () {
		// The front wheel turns within one frame, but the heading changes only once the car moves.
		Oyna (Yaris + "press left\nframes 1\n");
		Assert.True (Yeri ("LFS").forward.x < 0);
		Assert.Equal (Vector3.forward, Yeri ("STI-Prefab").forward);
		Devam ("press up\nframes 20\n");
		float sola = Yeri ("STI-Prefab").forward.x;
		Assert.True (sola < -0.1f);
		// A joyx of -30 turns the right front wheel toward +x.
		Devam ("release left\nset Joystick SimpleJoystick joyx -30\nframes 20\n");
		Assert.True (Yeri ("RFS").forward.x > 0);
		Assert.True (Yeri ("STI-Prefab").forward.x > sola + 0.1f);
		Devam ("send CarControl GyroOnOff\n");
		Assert.Equal (1, GameObject.Find ("CarControl").GetComponent<Direksiyon> ().Gyr);
	}

	[Fact]
	public void SteeringWheelSideMovesTheJoystickAndPedals () {
		Oyna ("scene 1\nframes 1\n");
		Assert.Equal (1f, Yeri ("Joystick").position.x);
		Devam ("send CarControl Sagdan\nframes 1\n");
		Assert.Equal (0, Motor.DireksiyonSagda);
		Assert.Equal (Screen.width - 625f, Yeri ("Joystick").position.x);
		Assert.Equal (-40f, Yeri ("FD").position.x);
		Assert.Equal (0f, Yeri ("FGEUD").position.x);
	}

	[Fact]
	public void CamchgMovesTheCameraInAndOut () {
		Oyna ("scene 1\nframes 1\nsend CarControl Camchg\n");
		// The first Camchg moves the camera to Camin, and the second moves it back to Camout.
		Assert.Equal (Yeri ("Camin").position, Yeri ("Camera").position);
		Devam ("send CarControl Camchg\n");
		Assert.Equal (Yeri ("Camout").position, Yeri ("Camera").position);
	}

	[Fact]
	public void PassingTheCheckpointsFinishesTheRace () {
		// The fourth checkpoint finishes the lap and stops time.
		Oyna (Yaris + "frames 100\ntrigger GovdeCol Checkpoint1\ntrigger GovdeCol Checkpoint2\ntrigger GovdeCol Checkpoint3\nframes 1\n");
		Assert.StartsWith ("Lap", Yazi ("TimerTXT"));
		Devam ("trigger GovdeCol Checkpoint4\nframes 1\n");
		Assert.Equal ("FINISH  Time:2", Yazi ("TimerTXT"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void TheThreeLapRaceCountsDownWithinTheSecondAndThirdLaps () {
		const string Kalan = "trigger GovdeCol Checkpoint2\ntrigger GovdeCol Checkpoint3\ntrigger GovdeCol Checkpoint4\n";
		// Start 2 is the second Start drawn, the one under AsphaltRace3lap; a full first lap is
		// driven before the loop.
		Oyna (Yaris + "click MENU\nframes 1\nclick Start 2\nframes 2\nsend CarControl StartButsc\nframes 400\ntrigger GovdeCol Checkpoint1\n" + Kalan);
		// The count runs on across laps: lap 3 opens at 717, where lap 2 stood 100 frames in.
		foreach (string[] tur in new[] { new[] { "Lap 2/3 : 719", "Lap 2/3 : 717" }, new[] { "Lap 3/3 : 717", "Lap 3/3 : 715" } }) {
			Devam ("trigger GovdeCol Checkpoint1\nframes 1\n");
			Assert.Equal (tur[0], Yazi ("TimerTXT"));
			Devam ("frames 100\n");
			Assert.Equal (tur[1], Yazi ("TimerTXT"));
			Devam (Kalan + "frames 1\n");
		}
		Assert.StartsWith ("FINISH", Yazi ("TimerTXT"));
	}

	[Fact]
	public void RunningOutOfTimeIsGameOver () {
		// From 239.9, four frames still show Lap and two more end the race.
		Oyna (Yaris + "set CarControl EngineRun ZamanSayaci 239.9\nframes 4\n");
		Assert.StartsWith ("Lap", Yazi ("TimerTXT"));
		Devam ("frames 2\n");
		Assert.Equal ("GAME OVER...", Yazi ("TimerTXT"));
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void TheTrackMenuRestartsOnTheChosenTrack () {
		string ekran = Oyna (Yaris + "click MENU\nframes 1\n");
		Assert.Contains ("Box Menü\nButton X\nDrawTexture AsphaltRace1lap\nButton Start\nDrawTexture AsphaltRace3lap\nButton Start\nDrawTexture Slalom1\nButton Start\nButton Exit\n", ekran);
		// Start 3 picks Slalom1; the scene is built at the end of one frame, and its Awake and
		// Start run in the next, per Player.Frame.
		Devam ("click Start 3\nframes 1\nframes 1\n");
		Assert.Equal (2, PlayerPrefs.GetInt ("GameNo"));
		Assert.True ((Yeri ("MyCarGho2").position - Yeri ("STI-Prefab").position).magnitude < 0.1f);
		Assert.Equal (120f, Motor.ZamanSonu);
		Assert.Equal ("Ready : 7", Yazi ("TimerTXT"));
		Devam ("click MENU\nframes 1\nclick X\nframes 1\n");
		Assert.Equal (0, Motor.MenuOn);
		Assert.EndsWith ("The player has quit.\n", Oyna (Yaris + "click MENU\nframes 1\nclick Exit\nframes 1\n"));
	}

	[Fact]
	public void FiveRestartsShowTheInterstitialAndStartTheCountAgain () {
		// The one interstitial comes with the scene's start; restarts raise Crash until the fifth
		// resets it and shows another.
		string ekran = Oyna ("scene 1\nframes 1\nsend CarControl Restart\nsend CarControl Restart\nsend CarControl Restart\nsend CarControl Restart\nframes 1\n");
		Assert.Equal (4, PlayerPrefs.GetInt ("Crash"));
		Assert.Single (Regex.Matches (ekran, "AdMob"));
		ekran = Devam ("send CarControl Restart\nframes 1\n");
		Assert.Equal (0, PlayerPrefs.GetInt ("Crash"));
		Assert.Single (Regex.Matches (ekran, "AdMob"));
	}

	[Fact]
	public void Scene1ShowsTheInterstitialOnceAndLoadScene2LoadsTheRaceAgain () {
		string ekran = Oyna ("scene 1\nframes 3\nsend CarControl Restart\nsend Scene1 LoadScene2\nframes 1\nframes 2\n");
		// One interstitial comes at the start and one after LoadScene2 loads the race again.
		Assert.Equal (2, Regex.Matches (ekran, "AdMob").Count);
		Assert.Equal ("Ready : 5", Yazi ("TimerTXT"));
	}

	[Fact]
	public void WaterMovesItsWaveOffsetWithTime () {
		Oyna (Yaris + "frames 1\n");
		Material su = GameObject.Find ("Water").GetComponent<Renderer> ().sharedMaterial;
		Vector4 once = su.GetVector ("_WaveOffset");
		Devam ("frames 1\n");
		Vector4 sonra = su.GetVector ("_WaveOffset");
		Assert.NotEqual (once, sonra);
		// Every offset part stays within 0 to just under 1 as it moves each frame.
		foreach (float parca in new[] { sonra.x, sonra.y, sonra.z, sonra.w })
			Assert.InRange (parca, 0f, 0.9999f);
	}

	[Fact]
	public void TheSimpleCarSpeedsUpBrakesAndCoasts () {
		Oyna ("scene 2\nsend Car Gazver\nframes 30\n");
		// The speed is read as a float here, unlike in Hiz.
		float hiz = float.Parse (Yazi ("KMTx"));
		Assert.True (hiz > 20);
		Assert.Equal ("2", Yazi ("VitesTx"));
		Devam ("send Car Fren\nframes 5\n");
		float frenli = float.Parse (Yazi ("KMTx"));
		Assert.True (frenli < hiz);
		Devam ("send Car Gazkes\nframes 5\n");
		// Coasting for five frames takes off between 0.01 and 1.
		Assert.InRange (float.Parse (Yazi ("KMTx")), frenli - 1, frenli - 0.01f);
	}
}

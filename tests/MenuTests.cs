/*
 * Drives the main menu through command scripts and checks the controls it draws, the lines it logs
 * and the values it leaves in PlayerPrefs. Oyna starts over, while Devam adds commands to the same
 * run. Yazi reads a Text from whatever scene is live.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests {

	// Runs the player from its start on the typed commands; the engine's objects stay for the asserts.
	public static string Oyna (string komutlar) {
		StringWriter cikti = new StringWriter ();
		Program.Run (new StringReader (komutlar), cikti);
		return cikti.ToString ();
	}

	// Goes on with the same run.
	public static string Devam (string komutlar) {
		StringWriter cikti = new StringWriter ();
		Program.Read (new StringReader (komutlar), cikti);
		return cikti.ToString ();
	}

	public static string Yazi (string nesne) {
		return GameObject.Find (nesne).GetComponent<Text> ().text;
	}

	[Fact]
	public void FirstStartShowsTheEnglishMenuAndTheInterstitialOnce () {
		string ekran = Oyna ("frames 2\n");
		Assert.Single (Regex.Matches (ekran, "AdMob"));
		Assert.Equal ("Save", PlayerPrefs.GetString ("SaveName"));
		// Each expected line ends in a newline, so it must match a whole line; "TextField " thus
		// proves the name field starts empty.
		foreach (string kontrol in new[] { "Label Sniper_1_4 Bundle Version: 1.10", "Box Player Name  = ", "TextField ", "Button Engilish", "Button Türkçe", "Button Quality -", "Button Quality +", "Button Quit" })
			Assert.Contains (kontrol + "\n", ekran);
	}

	[Fact]
	public void ANameIsSavedAndNextPageLoadsTheRace () {
		// A click counts for the next frame only, because Player.Frame takes the pending label and
		// clears it; typed text joins the field at its next TextField call.
		string ekran = Oyna ("frames 1\ntype abc\nframes 1\nclick Save\nframes 1\nframes 1\nclick Next Page\nframes 1\n");
		Assert.Equal ("abc", PlayerPrefs.GetString ("Myname"));
		Assert.Contains ("Box Player Name  = abc\n", ekran);
		Assert.NotNull (GameObject.Find ("CarControl"));
	}

	[Theory]
	[InlineData ("ab")]
	[InlineData ("   ")]
	public void AShortOrBlankNameShowsNoSave (string ad) {
		// Set beside "abc" above, two letters or three spaces are too little for Save to appear.
		string ekran = Oyna ("frames 1\ntype " + ad + "\nframes 1\n");
		Assert.DoesNotContain ("Button Save", ekran);
		Assert.Null (GameObject.Find ("CarControl"));
	}

	[Fact]
	public void LanguageButtonsSwitchTheTexts () {
		Oyna ("frames 1\nclick Türkçe\nframes 1\n");
		Assert.Equal ("Kaydet", PlayerPrefs.GetString ("SaveName"));
		Assert.Equal ("Sonraki Sayfa", PlayerPrefs.GetString ("NextPage"));
		// This is a new run, so Türkçe is clicked again before Engilish.
		Oyna ("frames 1\nclick Türkçe\nframes 1\nclick Engilish\nframes 1\n");
		Assert.Equal ("Save", PlayerPrefs.GetString ("SaveName"));
		Assert.Equal ("Next Page", PlayerPrefs.GetString ("NextPage"));
	}

	[Fact]
	public void QualityButtonsLowerAndRaiseTheLevel () {
		string ekran = Oyna ("frames 1\nclick Quality -\nframes 1\nclick Quality +\nframes 1\nclick Quality +\nframes 1\n");
		// Only lines starting with Q survive the regex. From level 2, which Player.Start sets, -
		// gives 1 and each + adds one.
		Assert.Contains ("Quality level: 1\nQuality level: 2\nQuality level: 3\n", Regex.Replace (ekran, "(?m)^[^Q].*\n", ""));
	}

	[Fact]
	public void QuitEndsThePlayer () {
		string ekran = Oyna ("frames 1\nclick Quit\nframes 5\nframes 1\n");
		Assert.EndsWith ("The player has quit.\n", ekran);
		// Two time marks mean no frame ran after the one that handled Quit.
		Assert.Equal (2, Regex.Matches (ekran, "-- time").Count);
	}
}

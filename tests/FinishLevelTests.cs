/*
 * Checks the end-of-race screen for a 500-point Level_2 race. xUnit makes a new instance per test,
 * so the constructor clears PlayerPrefs and builds a fresh GUI and screen each time; each test
 * sets the done missions, runs Start and reads rows, totals and stored values.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FinishLevelTests {
	Score score;
	UIFinishLevel finish;

	public FinishLevelTests(){
		PlayerPrefs.DeleteAll();
		Application.LoadLevel("Level_2");
		score = (Score)Scenes.Gui().GetComponent(typeof(Score));
		score.curScore = 500;
		for(int i = 0; i < 4; i++) score.mission.curMission[i].nameTrick = "trick " + i;
		finish = Scenes.FinishLevel();
	}

	string TextOf(int row, int child){
		return Program.TextOf(finish.rootList.GetChild(row), child);
	}

	[Fact]
	public void ShowsTheRaceAndCreditsIt(){
		// Missions 1 and 3 are expected in rows 0 and 1, then the non-mission row, then "New best
		// score", as no best was stored.
		score.completedOnGame = new[] { false, true, false, true };
		finish.Start();
		Assert.Equal("Harbour", finish.title.text);
		Transform row = finish.rootList.GetChild(1);
		Assert.True(row.GetChild(0).gameObject.active);
		Assert.Equal(Color.green, ((Text)row.GetChild(1).GetComponent(typeof(Text))).color);
		Assert.Equal("trick 1 trick 3", TextOf(0, 1) + " " + TextOf(1, 1));
		Assert.False(finish.rootList.GetChild(2).GetChild(0).gameObject.active);
		Assert.Equal("Non - mission trick 500 50", TextOf(2, 1) + " " + TextOf(2, 3) + " " + TextOf(2, 5));
		Assert.Equal("New best score", TextOf(3, 1));
		Assert.Equal(500, PlayerPrefs.GetInt("BestResults_Level_2"));
		// These rows still come back from GetChild but equal null through the stub's equality, so
		// the screen is expected to destroy them.
		Assert.True(finish.rootList.GetChild(4) == null && finish.rootList.GetChild(6) == null);
		Assert.Equal("500 330", Program.TextOf(finish.substrate, 2) + " " + Program.TextOf(finish.substrate, 4));
		Assert.Equal("330 500", PlayerPrefs.GetInt("Cash") + " " + PlayerPrefs.GetInt("Raiting"));
	}

	[Fact]
	public void AllMissionsAddARowAndAnUnbeatenBestAddsNone(){
		score.completedOnGame = new[] { true, true, true, true };
		PlayerPrefs.SetInt("BestResults_Level_2", 500);
		finish.Start();
		Assert.Equal("All mission in one race", TextOf(5, 1));
		Assert.True(finish.rootList.GetChild(6) == null);
	}

	[Fact]
	public void OneOfferShowsUnlessBothAreBought(){
		//the offer is picked at random
		for(int i = 0; i < 20; i++){
			if(i == 10){
				PlayerPrefs.SetInt("IAP_Tricks", 1);
				PlayerPrefs.SetInt("DoubleRaiting", 1);
			}
			finish = Scenes.FinishLevel();
			finish.Start();
			Transform offers = finish.secondPart.transform;
			// Without purchases exactly one offer is active; once both are bought the two flags
			// must match. Ten rounds on each side repeat the random pick.
			Assert.Equal(i < 10, offers.GetChild(0).gameObject.active != offers.GetChild(1).gameObject.active);
		}
	}

	[Fact]
	public void WatchedAdCreditsTheRewardAgain(){
		finish.Start();
		finish.ads.stateAd = true;
		finish.Update();
		Assert.Equal(260, PlayerPrefs.GetInt("Cash"));
		Assert.Equal("+260", Program.TextOf(finish.substrate, 4));
		Assert.False(finish.substrate.GetChild(6).gameObject.active);
		// An enabled counter would rewrite child 4 with its own count on the next frame, as
		// Program.Frame shows.
		Assert.False(((CounterNum)finish.substrate.GetChild(4).GetComponent(typeof(CounterNum))).enabled);
		Assert.False(finish.ads.stateAd);
	}
}

using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: loads a scene, builds its objects, runs Start and then a frame at a time,
// and gives the player's input.
public static class Program {

	public static void Main(){
		FinishScreen();

		Console.WriteLine("First ride");
		//as the menu does before a first ride
		PlayerPrefs.SetInt("Tutor", 1);
		Application.LoadLevel("Tutorial");
		ControllerStates cont = Scenes.Gui();
		Tutor tutor = Scenes.Tutorial();
		tutor.Start();
		FirstRide(cont, tutor);
		Console.WriteLine("Tutor " + PlayerPrefs.GetInt("Tutor") + ", scene " + Application.loadedLevelName);

		Console.WriteLine("Second ride");
		Application.LoadLevel("Tutorial");
		Scenes.Gui();
		tutor = Scenes.Tutorial();
		tutor.Start();
		Console.WriteLine(tutor == null ? "tutorial removed" : "tutorial shown");
	}

	public static string TextOf(Transform item, int child){
		return ((Text)item.GetChild(child).GetComponent(typeof(Text))).text;
	}

	static void Frame(UIFinishLevel finish, CounterNum counter){
		finish.Update();
		if(counter.enabled) counter.Update();
	}

	static void FinishScreen(){
		Console.WriteLine("Finish screen");
		Application.LoadLevel("Level_1");
		Score score = (Score)Scenes.Gui().GetComponent(typeof(Score));
		score.curScore = 1234;
		string[] tricks = { "Backflip", "Superman", "Cliffhanger", "Heel clicker" };
		for(int i = 0; i < 4; i++){
			score.mission.curMission[i].nameTrick = tricks[i];
			score.completedOnGame[i] = i != 2;
		}
		UIFinishLevel finish = Scenes.FinishLevel();
		finish.Start();
		CounterNum counter = (CounterNum)finish.substrate.GetChild(4).GetComponent(typeof(CounterNum));
		string total = TextOf(finish.substrate, 4);
		do {
			Frame(finish, counter);
		} while(TextOf(finish.substrate, 4) != total);

		Console.WriteLine(finish.title.text + "; offer 0 shown: " + finish.secondPart.transform.GetChild(0).gameObject.active);
		for(int i = 0; i < finish.rootList.childCount; i++){
			Transform row = finish.rootList.GetChild(i);
			if(row != null) Console.WriteLine("  " + TextOf(row, 1) + ": score " + TextOf(row, 3) + ", cash " + TextOf(row, 5));
		}
		Console.WriteLine("Total score " + TextOf(finish.substrate, 2) + ", cash " + total);
		Console.WriteLine("Player cash " + PlayerPrefs.GetInt("Cash") + ", rating " + PlayerPrefs.GetInt("Raiting"));

		//the ad service, once the ad has been watched to its end
		finish.ads.stateAd = true;
		Frame(finish, counter);
		Console.WriteLine("After the ad: total " + TextOf(finish.substrate, 4) + ", player cash " + PlayerPrefs.GetInt("Cash"));
	}

	// Returns the panels in the order shown.
	public static List<int> FirstRide(ControllerStates cont, Tutor tutor){
		List<int> shown = new List<int>();
		for(int frame = 0; frame < 2000 && Application.loadedLevelName == "Tutorial"; frame++){
			tutor.Update();
			cont.FixedUpdate();
			Time.time += 0.02f;

			int panel = Array.FindIndex(tutor.rectTutor, p => p.active);
			if(panel >= 0 && !shown.Contains(panel)){
				shown.Add(panel);
				Console.WriteLine("Panel " + panel + ", frame " + cont.currentFrame + ", ride frozen: " + cont.ScreenShots);
			}
			//the player: panels 5 and 6 only lead on, as panel 1 does
			if(panel == 0 || panel == 1 || panel == 3 || panel == 7) tutor.ClickNext(panel);
			else if(panel == 5 || panel == 6) tutor.ClickNext(1);
			else if(panel == 2) cont.jPositionTrick = 7;
			else if(panel == 4) cont.num_spin = 12;
			//the physics: the forced final trick throws the rider off
			if(cont.spinDeath && cont.tr.trick == 3) UnityEngine.Object.Destroy(cont.rbody);
		}
		return shown;
	}
}

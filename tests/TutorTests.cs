/*
 * Drives the tutorial through Start and Update by setting the ride's fields, input and step by
 * hand. xUnit makes a new instance per test, so the field initializers give every test fresh
 * objects; Ride resets PlayerPrefs and starts a ride with a given Tutor value, and Step freezes
 * the ride behind a chosen panel.
 */
using System;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TutorTests {
	ControllerStates cont = Scenes.Gui();
	Tutor tutor = Scenes.Tutorial();

	void Ride(int pref){
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("Tutor", pref);
		Application.LoadLevel("Tutorial");
		tutor.Start();
	}

	void Step(int step){
		tutor.curRect = step;
		tutor.rectTutor[step].SetActive(true);
		cont.ScreenShots = true;
	}

	[Fact]
	public void FirstRideGoesThroughThePanelsToTheMenu(){
		Ride(1);
		Assert.False(tutor.deleteObject[0].active || cont.R.gameObject.active || cont.L.gameObject.active);
		Assert.True(tutor.rectTutor[0].active && tutor.gamePlayRect.active);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7 }, Program.FirstRide(cont, tutor));
		Assert.Equal(3, PlayerPrefs.GetInt("Tutor"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void OtherRidesRemoveTheTutorial(){
		Ride(3);
		// The tutorial has been destroyed and equals null, yet its fields still read, as the C#
		// object remains.
		Assert.True(tutor == null);
		Assert.False(tutor.rectTutor[0].active || tutor.gamePlayRect.active);
	}

	[Fact]
	public void SkipEndsTheTutorial(){
		Ride(1);
		tutor.Skip();
		Assert.Equal(3, PlayerPrefs.GetInt("Tutor"));
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void FlipAndSaltoStepsResetTheMoveUntilItIsDone(){
		Ride(1);
		Step(2);
		// A wrong move resets its counter and keeps the panel; the expected one (jPositionTrick 7,
		// then 12 spins) closes it and unfreezes the ride.
		cont.jPositionTrick = 6;
		tutor.Update();
		Assert.True(cont.jPositionTrick == 0 && tutor.rectTutor[2].active);
		cont.jPositionTrick = 7;
		tutor.Update();
		Assert.False(tutor.rectTutor[2].active || cont.ScreenShots);

		Step(4);
		cont.num_spin = 11;
		tutor.Update();
		Assert.True(cont.num_spin == 0 && tutor.rectTutor[4].active);
		cont.num_spin = 12;
		tutor.Update();
		Assert.False(tutor.rectTutor[4].active || cont.ScreenShots);
	}

	[Fact]
	public void LaterStepsWaitForPauseAndInputThenEnd(){
		Ride(1);
		// The extra panels let steps 9 to 14 run; new objects start active.
		Array.Resize(ref tutor.rectTutor, 16);
		for(int i = 8; i < 16; i++) tutor.rectTutor[i] = new GameObject();
		Step(9);
		tutor.Update();
		Assert.Equal(9, tutor.curRect);
		cont.pause = true;
		tutor.Update();
		Assert.Equal(10, tutor.curRect);

		Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
		tutor.Update();
		Assert.Equal(10, tutor.curRect);
		Input.touches[0].phase = TouchPhase.Ended;
		tutor.Update();
		// Input is static, so it is cleared for later tests.
		Input.touches = new Touch[0];
		Assert.Equal(11, tutor.curRect);
		tutor.curRect = 10;
		Input.keyDown = "space";
		tutor.Update();
		Input.keyDown = "";
		Assert.Equal(11, tutor.curRect);

		tutor.curRect = 14;
		tutor.Update();
		Assert.True(tutor == null);
	}
}

using UnityEngine;

// The ride's state, on the object tagged "GUI". The bike's physics and the trick controls, which set
// the trick, spin and crash fields in the game, are not in these files.
public class ControllerStates : MonoBehaviour {
	//the right and left trick controls
	public Transform R;
	public Transform L;

	public bool START;
	//the ride is frozen behind a tutorial panel
	public bool ScreenShots;
	public bool pause;
	public bool spinDeath;

	public int currentFrame;
	public int num_spin;
	public int num_trick;
	public int jPositionTrick;

	public Trick tr = new Trick();
	public Death dead = new Death();

	//gone once the rider has come off the bike
	public Rigidbody rbody;

	[System.Serializable]
	public class Trick {
		public int trick;
	}

	[System.Serializable]
	public class Death {
		public bool death;
	}

	public void SetSpinDeath(){
		spinDeath = true;
	}

	public void FixedUpdate(){
		if(START && !ScreenShots && !pause){
			currentFrame++;
		}
	}
}

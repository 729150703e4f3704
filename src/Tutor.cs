/*
 * Runs a scripted tutorial only while the PlayerPrefs key "Tutor" is 1; otherwise the object
 * disables and destroys itself. curRect indexes the rectTutor panels, and NextRect hides the
 * current panel, increments curRect and shows the next one. Update polls the shared
 * ControllerStates found on the "GUI"-tagged object and advances on frame counts, trick or spin
 * values, pause or a tap, while ClickNext advances from buttons. Step 8 or Skip stores 3 under
 * "Tutor" and calls restart.BackInMenu.
 */
using UnityEngine;

[System.Serializable]
public class Tutor : MonoBehaviour {

	/// <summary>
	/// Set only in Start's tutorial branch, and Update and ClickNext dereference it.
	/// </summary>
	private ControllerStates cont;
	
	public GameObject[] deleteObject;

	public int curRect;
	public GameObject[] rectTutor;

	public  GameObject gamePlayRect;

	public GameObject energy;
	
	public GameObject buyEnergy;

	public Restart restart;

	public GameObject typeJoy;

	private float startTime;


	
	public void  Start (){
		if(PlayerPrefs.GetInt("Tutor") == 1){
			for(int i = 0; i < deleteObject.Length; i++){
				deleteObject[i].SetActive(false);
			}
			cont = (ControllerStates)GameObject.FindWithTag("GUI").GetComponent("ControllerStates");
			rectTutor[curRect].SetActive(true);
			gamePlayRect.SetActive(true);
			cont.R.gameObject.SetActive(false);
			cont.L.gameObject.SetActive(false);
		}else{
			// Destroy waits for the frame's end; Update must not run without cont.
			enabled = false;
			Destroy(gameObject);
		}

	}

	public void ClickNext(int num){
		switch(num){
			case 0:
				rectTutor[num].SetActive(false);
				// curRect stays 0, so Update's case 0 keeps resetting counters until frame 365.
				cont.START = true;

			break;
			case 1: 
				NextRect();
				cont.ScreenShots = true;
			break;
			case 3: 
				NextRect();
				cont.ScreenShots = true;
				cont.R.gameObject.SetActive(true);
				cont.L.gameObject.SetActive(true);
			break;
			case 7: 
				// Hides panel 7 without showing panel 8, so step 8 runs with no panel shown.
				rectTutor[num].SetActive(false);
				curRect++;
			break;
		}
	}

	/*
		0 - стоим и наблюдаем
		1 - energy
		2 - стоим и наблюдаем + кувырки
		3 - кувырки
		4 - стоим и наблюдаем + сальто
		5 - сальто
		6 - финальный трюк
		7 - Oh Man!" Catch the coins when you ride.
		8 - держим грудь
		9 - пауза
		10 - игра
		12 - траектория
	*/
	public void Update(){
		switch( curRect ){
			case 0:
				if(cont.currentFrame > 365){
					NextRect();
					cont.ScreenShots = true;
				}

				// Cleared every frame so that no spin or trick registers during this step.
				cont.num_spin = 0;
				cont.spinDeath = false;
				cont.num_trick = 0;
				cont.tr.trick = 0;
				break;
			case 2:
				// Trick position 7 while ScreenShots is on counts as done; otherwise the counters
				// and death are reset so the player can retry.
				if(cont.jPositionTrick == 7 && cont.ScreenShots){
					rectTutor[curRect].SetActive(false);
					cont.ScreenShots = false;
					cont.R.gameObject.SetActive(false);
					cont.L.gameObject.SetActive(false);
				}else if(cont.ScreenShots){
					cont.R.gameObject.SetActive(true);
					cont.L.gameObject.SetActive(true);
					cont.num_trick = 0;
					cont.jPositionTrick = 0;
					cont.tr.trick = 0;
					cont.dead.death = false;
				}

				//если он проигрывает анимацию
				if(!rectTutor[curRect].active && cont.currentFrame > 453){
					NextRect();
					cont.ScreenShots = true;
					cont.R.gameObject.SetActive(false);
					cont.L.gameObject.SetActive(false);
				}

				break;
			case 4:
				//если сделал сальто
				if(cont.num_spin == 12){
					rectTutor[curRect].SetActive(false);
					cont.ScreenShots = false;
					cont.R.gameObject.SetActive(false);
					cont.L.gameObject.SetActive(false);
				}else if(cont.num_spin != 0){cont.num_spin = 0;}
				cont.num_trick = 0;
				cont.tr.trick = 0;

				//если он проигрывает анимацию
				if(!rectTutor[curRect].active && cont.currentFrame > 600){
					NextRect();
					cont.ScreenShots = true;
				}
				break;
			case 8:
				cont.ScreenShots = false;
				cont.SetSpinDeath();
				
				// startTime is refreshed each frame after frame 630 while rbody exists, so the
				// one-second wait below counts from when rbody became null.
				if(cont.currentFrame > 630 && cont.rbody != null){
					cont.num_trick = 3;
					cont.tr.trick = 3;
					cont.jPositionTrick = 3;
					startTime = Time.time;
				}else if(cont.rbody == null && Time.time - startTime > 1){
					PlayerPrefs.SetInt("Tutor", 3);
					restart.BackInMenu();
				}

			
				break;
			case 10:
				if(((Input.touches.Length > 0)&&(Input.GetTouch(0).phase == TouchPhase.Ended)) || ((Input.GetKeyDown("space")))){
					NextRect();
					cont.ScreenShots = true;
				}
				break;
			case 9:
				if(cont.pause){
					NextRect();
					cont.ScreenShots = false;
				}
				break;
			case 13:
				break;
			case 14:
				Destroy(gameObject);
				break;
		}


	}

	/// <summary>
	/// Requires curRect + 1 to be a valid rectTutor index.
	/// </summary>
	public void NextRect(){
		Debug.Log("next rect");
		rectTutor[curRect].SetActive(false);
		curRect++;
		rectTutor[curRect].SetActive(true);
	}


	public void Skip () {
		PlayerPrefs.SetInt("Tutor", 3);
		restart.BackInMenu();
	}
}

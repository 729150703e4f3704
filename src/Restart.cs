/*
 * Sends the player back to the menu scene from BackInMenu.
 */
using UnityEngine;

public class Restart : MonoBehaviour {

	public void BackInMenu(){
		Application.LoadLevel("Menu");
	}
}

using UnityEngine;

// The player's cash and rating, kept in PlayerPrefs.
public static class Player {

	//a negative price credits a reward
	public static void buyItemByCash(int price){
		PlayerPrefs.SetInt("Cash", PlayerPrefs.GetInt("Cash") - price);
	}

	public static void addRaiting(int raiting){
		PlayerPrefs.SetInt("Raiting", PlayerPrefs.GetInt("Raiting") + raiting);
	}
}

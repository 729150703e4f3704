using UnityEngine;

// The race's results, on the "GUI" object. The parts of the game that score the tricks and check the
// missions during a race fill them and are not in these files.
public class Score : MonoBehaviour {
	public float curScore;
	public bool[] completedOnGame = new bool[4];
	public Mission mission = new Mission();
}

[System.Serializable]
public class Mission {
	//the level's four missions
	public Item[] curMission = { new Item(), new Item(), new Item(), new Item() };

	[System.Serializable]
	public class Item {
		public string nameTrick;
	}
}

// The locations: each one's title and the scene that holds it.
public static class Locations {
	public static string[,] list = {
		{ "Canyon", "Level_1" },
		{ "Harbour", "Level_2" },
		{ "Night City", "Level_3" }
	};

	public static string getNameByNameScene(string nameScene){
		for(int i = 0; i < list.GetLength(0); i++){
			if(list[i, 1] == nameScene){
				return list[i, 0];
			}
		}
		return "";
	}
}

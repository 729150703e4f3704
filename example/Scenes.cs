using UnityEngine;
using UnityEngine.UI;

// Builds the objects that the scene files hold in the game.
public static class Scenes {

	public static GameObject Child(Transform parent){
		GameObject child = new GameObject();
		child.transform.SetParent(parent);
		return child;
	}

	// The object tagged "GUI", with the ride's state and the race's results.
	public static ControllerStates Gui(){
		GameObject gui = new GameObject();
		gui.tag = "GUI";
		ControllerStates cont = gui.AddComponent<ControllerStates>();
		cont.R = Child(gui.transform).transform;
		cont.L = Child(gui.transform).transform;
		cont.rbody = gui.AddComponent<Rigidbody>();
		gui.AddComponent<Score>();
		return cont;
	}

	public static UIFinishLevel FinishLevel(){
		GameObject screen = new GameObject();
		UIFinishLevel finish = screen.AddComponent<UIFinishLevel>();
		finish.title = Child(screen.transform).AddComponent<Text>();
		finish.root = (RectTransform)Child(screen.transform).transform;
		//four missions, the non-mission row, "All mission in one race", "New best score"
		finish.rootList = Child(finish.root).transform;
		for(int i = 0; i < 7; i++){
			Transform row = Child(finish.rootList).transform;
			for(int j = 0; j < 6; j++){
				GameObject item = Child(row);
				if(j % 2 == 1) item.AddComponent<Text>();
			}
			row.GetChild(0).gameObject.SetActive(false);
		}
		//2 the score, 4 the cash, 6 the "watch an ad" button
		finish.substrate = (RectTransform)Child(finish.root).transform;
		for(int i = 0; i < 7; i++){
			GameObject item = Child(finish.substrate);
			if(i == 2 || i == 4) item.AddComponent<Text>();
			if(i == 4) item.AddComponent<CounterNum>();
		}
		finish.secondPart = Child(finish.root);
		Child(finish.secondPart.transform).SetActive(false);
		Child(finish.secondPart.transform).SetActive(false);
		finish.ads = screen.AddComponent<UnityAds>();
		return finish;
	}

	public static Tutor Tutorial(){
		GameObject tutorial = new GameObject();
		Tutor tutor = tutorial.AddComponent<Tutor>();
		tutor.rectTutor = new GameObject[8];
		for(int i = 0; i < 8; i++){
			tutor.rectTutor[i] = Child(tutorial.transform);
			tutor.rectTutor[i].SetActive(false);
		}
		tutor.deleteObject = new GameObject[] { new GameObject() };
		tutor.gamePlayRect = Child(tutorial.transform);
		tutor.gamePlayRect.SetActive(false);
		tutor.restart = tutorial.AddComponent<Restart>();
		return tutor;
	}
}

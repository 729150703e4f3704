using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class UIFinishLevel : MonoBehaviour {
	//ссылка на очки
	public Score score;
	//для анимации
	public RectTransform root;
	public Transform rootList;
	public RectTransform substrate;
	//название уровня
	public Text title;
	//проверка для вывода нового объекта в списке
	public float forTestValue = .1f;
	public  GameObject secondPart;

	private int allScore;
	//сумма весь наград
	private int allCash;

	public UnityAds ads;

	/// <summary>
	/// Shows one of two offers at random, each only if its pref key is absent.
	/// </summary>
	public void Start(){
		score = (Score)GameObject.FindWithTag("GUI").GetComponent("Score");

		title.text = Locations.getNameByNameScene(Application.loadedLevelName);


		int rand = Random.Range(0, 2);
		if(rand%2 == 0 && ! PlayerPrefs.HasKey("IAP_Tricks")){
			secondPart.transform.GetChild(0).gameObject.SetActive(true);
		}else if(rand%2 == 1 && ! PlayerPrefs.HasKey("DoubleRaiting")){
			secondPart.transform.GetChild(1).gameObject.SetActive(true);
		}

		EnableList();
		EnableSubstrate();
	}

	/*
		стилизация подложки
	*/
	public void EnableSubstrate(){
		//очки
		((Text)substrate.GetChild(2).GetComponent(typeof(Text))).text =  "" + allScore;
		//общая сумма вознагрждения
		((Text)substrate.GetChild(4).GetComponent(typeof(Text))).text = "" + allCash;

	}

	/*
		стилизация списка
	*/
	public void EnableList(){
		int curLength = 0;

		//вывод выполнения мисий
		for(int i = 0; i < score.completedOnGame.Length; i++){
			if(score.completedOnGame[i]){
				SetupObject(curLength, true, score.mission.curMission[i].nameTrick, 0, 100);
				curLength++;
			}
		}

		//прочие трюки
		SetupObject(curLength, false, "Non - mission trick", (int)score.curScore, (int)Mathf.Floor(score.curScore*forTestValue));
		curLength++;
		//результат всех миссий
		if(curLength == 5){
			SetupObject(curLength, false, "All mission in one race", 0, 50);
			curLength++;
		}
		//новый результат за уровень
		if(PlayerPrefs.GetInt("BestResults_" + Application.loadedLevelName) < score.curScore){
			PlayerPrefs.SetInt("BestResults_" + Application.loadedLevelName, (int)score.curScore);
			SetupObject(curLength, false, "New best score", 0, 80);
			curLength++;		
		}

		//сокрытие пустых элементов
		for(var i = curLength; i < rootList.childCount; i++){
			Destroy(rootList.GetChild(i).gameObject);
		}

		rootList.GetChild(0).gameObject.SetActive(true);


		//отправка в нужную позицию
		int y = 100 - curLength * 70;
		substrate.anchoredPosition  = new Vector2(substrate.anchoredPosition.x,  y);

		int y2 = -170 + curLength * 35;
		root.anchoredPosition  = new Vector2(root.anchoredPosition.x,  y2);

	}
		
	/*
		метод запускается к каждом элементе списка
		в числом по порядку

		inconCheck = отображается в списке ли галлочка
		titleStr = текст в элеиенте
		score const =  очки
		cash = купюры

		when = 05.08.2013
	*/
	public void SetupObject(int num, bool iconCheck, string title, int score, int cash){
		Transform curItem = rootList.GetChild(num);

		//установка иконки об успехе
		if(iconCheck){
			curItem.GetChild(0).gameObject.SetActive(true);
			((Text)curItem.GetChild(1).GetComponent(typeof(Text))).color = Color.green;
		}

		//смена названия
		((Text)curItem.GetChild(1).GetComponent(typeof(Text))).text = title;

		//очки
		((Text)rootList.GetChild(num).GetChild(3).GetComponent(typeof(Text))).text = "" + score;
		//купюры
		((Text)rootList.GetChild(num).GetChild(5).GetComponent(typeof(Text))).text = "" + cash;

		// Totals feed the substrate, so all rows must be set up before EnableSubstrate.
		allCash += cash;
		allScore += score;
		//уменьщает на то кол-во, что было заработано
		Player.buyItemByCash(-cash);
		Player.addRaiting(score);
	}

	public void Update(){

		if(ads.stateAd){
			// After the ad, the reward is credited a second time, and the counter is stopped so
			// the doubled total stays shown.
			Player.buyItemByCash(-allCash);

			((CounterNum)substrate.GetChild(4).GetComponent(typeof(CounterNum))).enabled = false;
			((Text)substrate.GetChild(4).GetComponent(typeof(Text))).text = "+" + (allCash*2);
			substrate.GetChild(6).gameObject.SetActive(false);
			ads.stateAd = false;
		}

	}


}

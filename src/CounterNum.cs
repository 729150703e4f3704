using UnityEngine;
using UnityEngine.UI;

// Counts the number on its Text up from zero to the one that the Text held when it first ran.
public class CounterNum : MonoBehaviour {
	public int step = 10;

	private Text text;
	private int target;
	private int shown;

	public void Update(){
		if(text == null){
			text = (Text)GetComponent(typeof(Text));
			target = int.Parse(text.text);
		}
		shown += step;
		if(shown > target){
			shown = target;
		}
		text.text = "" + shown;
	}
}

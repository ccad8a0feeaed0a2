/*
 * Fades an on-screen message in and out. Other scripts set myString and raise displayInfo, and
 * FadeText, run every 0.05 seconds, lerps the text toward yellow and its backing toward
 * translucent black.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyGUI : MonoBehaviour {

	public string myString;
	public Text myText;
	public float fadeTime;
	public bool displayInfo;
	public GameObject Canvas;
	public GameObject TextBackground;
	// Use this for initialization
	void Start () {
		myText = GameObject.Find ("Text").GetComponent<Text> ();	
		myText.color = Color.clear;
		TextBackground.GetComponent<Renderer>().material.color = Color.clear;
		InvokeRepeating("FadeText", 0.05f, 0.05f);
	}
	
	void FadeText () {
		// Once the text reaches yellow this test fails, so the else branch clears displayInfo and
		// fading out starts at once. A new myString written during fade-in replaces the text
		// immediately.
		if(displayInfo==true && myText.color != Color.yellow){
			if (!Canvas.active) {
				Canvas.active = true;
			}
			myText.text = myString;
				
				myText.color = Color.Lerp(myText.color, Color.yellow, fadeTime*Time.deltaTime);
				TextBackground.GetComponent<Renderer>().material.color = Color.Lerp(TextBackground.GetComponent<Renderer>().material.color, new Vector4(0,0,0,0.36f), fadeTime*Time.deltaTime);
			}
		else{
			displayInfo = false;
			myText.color = Color.Lerp(myText.color, Color.clear, fadeTime*Time.deltaTime);
			TextBackground.GetComponent<Renderer>().material.color = Color.Lerp(TextBackground.GetComponent<Renderer>().material.color, Color.clear, fadeTime*Time.deltaTime);
			if (myText.color.a <= 0.08f && Canvas.active) {
				Canvas.active = false;
			}
		}
	}
}

using UnityEngine;

using UnityEngine.UI;

public class YuksekScor : MonoBehaviour {

	public Text Yuk_Skor;

	void Start () {
		// Read once at Start; it shows 0.00 until a best distance is saved.
		Yuk_Skor.text = "High Meter " + PlayerPrefs.GetFloat("YuksekSkor").ToString("0.00");
	}
	
	void Update () {
	}
}

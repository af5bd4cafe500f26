/*
 * Shows the saved ToplamY total and handles six purchase buttons. Each button compares the total
 * with a fixed price and, on success, saves a choice number under Aldi_Top, Aldi_Bot or Aldi_Sho.
 * It then enables if_yazi; on failure it enables else_yazi. The total itself is left as it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class Market : MonoBehaviour {

	public float toplam;
	public Text market_toplam;
	public Text else_yazi;
	public Text if_yazi;
	void Start () {
		
	}
	void Update() {
		// Re-reading every frame keeps the display in step with the latest value saved in
		// PlayerPrefs.
		toplam = PlayerPrefs.GetFloat("ToplamY");
		market_toplam.text = toplam.ToString("0:00") + "M";
	}
	public void Esya1(){
		// The comparison is strict, so with toplam exactly 2000 the else branch runs and nothing
		// is saved.
		if(toplam > 2000){
			// Esya1 and Esya2 share the Aldi_Top key, so the later purchase replaces the earlier
			// one; Satin_Al maps 1 and 2 to the two top textures.
			PlayerPrefs.SetInt( "Aldi_Top", 1);
			if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
	public void Esya2(){
		if(toplam > 5000){
			PlayerPrefs.SetInt( "Aldi_Top", 2);
			if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
	public void Esya3(){
		if(toplam > 3000){
			PlayerPrefs.SetInt( "Aldi_Bot", 3);
			if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
	public void Esya4(){
		if(toplam > 1000){
			PlayerPrefs.SetInt( "Aldi_Bot", 4);
			if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
	public void Esya5(){
		if(toplam > 9000){
			PlayerPrefs.SetInt( "Aldi_Sho", 5);
			if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
	public void Esya6(){
		if(toplam > 5000){
			PlayerPrefs.SetInt( "Aldi_Sho", 6);
            if_yazi.enabled = true;
			else_yazi.enabled = false;
		}
		else {
			if_yazi.enabled = false;
			else_yazi.enabled = true;
		}
	}
}

/*
 * Every frame, reads the three keys Market writes and applies the matching texture to the top,
 * bottom and shoe renderers. A key that was never set reads 0 and changes nothing.
 */
using UnityEngine;

public class Satin_Al : MonoBehaviour {
	
	public Bottom bot;
	public Tops top;
	public Shoe sho;
	
	void Start () {
		// The results of these reads are discarded; Update reads the keys again.
		PlayerPrefs.GetInt("Aldi_Top");
		PlayerPrefs.GetInt("Aldi_Bot");
		PlayerPrefs.GetInt("Aldi_Sho");
	}
	public void Update(){
		if(PlayerPrefs.GetInt("Aldi_Top")==1){
			top.Degis3_Tops();
		}
		if(PlayerPrefs.GetInt("Aldi_Top")==2){
			top.Degis4_Tops();
		}
		if(PlayerPrefs.GetInt("Aldi_Bot")==3){
			bot.Degis1_Bottom();
		}
		if(PlayerPrefs.GetInt("Aldi_Bot")==4){
			bot.Degis2_Bottom();
		}
		if(PlayerPrefs.GetInt("Aldi_Sho")==5){
			sho.Degis5_Shoes();
		}
		if(PlayerPrefs.GetInt("Aldi_Sho")==6){
			sho.Degis6_Shoes();
		}
	}
}

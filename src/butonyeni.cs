/*
 * Drives the runner. FixedUpdate moves the object along world z by speed and pushes it down with a
 * force, while Update turns the atlatma counter into animator states and shows the distance. On
 * every fourth saved death, Update starts buk's ad coroutine. TusAktif raises atlatma to request a
 * jump. Touching a dusme_algi trigger either passes when Raycast_Dusme's RayDus is true or ends
 * the run through DustuntenSonra, which Escape also calls. The death count, best distance and
 * ToplamY persist in PlayerPrefs for Market and YuksekScor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class butonyeni : MonoBehaviour, IEventSystemHandler {
	public GameObject character;
	public float maxSpeed= 0.2f;
	public float speed= 0.1f;
	public float ziplama= 0.5f;
	public float yer_cekimi = 20;
	public float geri_sayim= 20;
	
	Vector3 Hareket_Yonu = Vector3.down;
	
	Vector3 vek;
	
  	public Animator anim_kosma;
	public int atlatma;
	
	public Rigidbody rigi;
	public float guc;
	public ForceMode force;
	
	public Text txt;
	
	public GameObject panel;
	public Text Skor_Panel, Yuksek_Skor_Panel;
	public float gidenyol;
	
	public GameObject but_zip;
	public float Yuksek_Skor;
	
	public GameObject zombi1,zombi2, zombi3, zombi4, zombi5, zombi6;
	public GameObject cam1, cam2, cam3;
	public Animator anim_olme;
	
	public GameObject kan_efekti;
	
	public AudioSource Dusme_Sesi;
	public AudioSource Zombi_Sesi;
	public AudioSource Ziplama_Sesi;
	
	public Raycast_Dusme ray;

	public float gidengenelyol, toplamgi;
	public int olme;

	public Buyuk buk;

	/// <summary>
	/// Update runs a jump when atlatma is from 1 to 8; 9 marks a fall.
	/// </summary>
	public void TusAktif(){
		atlatma++;
		Debug.Log("Zıplayı ver çekirge oy oy çekirge hadi çekirge");
	}
	public void Start(){
		anim_kosma  = GetComponent<Animator>();
		rigi = GetComponent<Rigidbody>();

		// Restoring the saved count lets the fourth-death check span several runs and scene loads.
		olme = PlayerPrefs.GetInt("Olme");
	}
	
	public void FixedUpdate (){
		
		vek.z = transform.position.z + speed ;

		vek.x = transform.position.x;
		vek.y = transform.position.y ;
		
		transform.position = vek;
		
		rigi.AddForce(Vector3.down * yer_cekimi, force);
	
	}
	
	public void Update () {
		// Animasyon_Uzun_Ziplama resets atlatma to 0, so one tap starts one jump. The value 9 is
		// never reset, so the fall state holds.
		if(atlatma >= 1 && atlatma < 9)
		{
			Ziplama_Sesi.Play();
			Animasyon_Uzun_Ziplama();
		}
		
		else if (atlatma ==9){
			
			Animasyon_Dusme();
			
		}
		else{
			anim_kosma.SetInteger( "gecis",2);
		}
		
		gidenyol = character.transform.position.z;
		txt.text = gidenyol.ToString("0.00") + " Meter";
		gidengenelyol = gidenyol;

		if(olme >=4){
			Debug.Log("4ten büyük");
			StartCoroutine(buk.ReklamiGoster());
			olme =0;
			PlayerPrefs.SetInt("Olme", 0);
		}

		if(Input.GetKeyDown(KeyCode.Escape)){
			DustuntenSonra();
			}
		}
	
	public void  Animasyon_Uzun_Ziplama(){
		anim_kosma.SetInteger( "gecis",1);
		geri_sayim -= Time.deltaTime;
		atlatma =0;
	}
	
	public void Animasyon_Dusme(){
		anim_kosma.SetInteger( "gecis",4);
		speed = 0;
	}
	Vector3 lastEntered;
	
	public void OnTriggerEnter(Collider col){
	
		if(col.gameObject.tag == "dusme_algi"){
			// Entering a trigger at the same position again returns early, so one obstacle cannot
			// end the run twice.
			if(lastEntered.Equals(col.transform.position)){
				return;
			}
			Debug.Log("Return2");
			lastEntered = col.transform.position;
			if(ray.RayDus){
				
			

			// While RayDus is true, the only effect is to show the jump button again, and only
			// during the Uzun_Zıplama state.
			if(anim_kosma.GetCurrentAnimatorStateInfo(0).IsName("Uzun_Zıplama")){
				Debug.Log("Yok bişi devam");
				but_zip.SetActive(true);
				
			}
			
 }
 else{
	
	Debug.Log("Dustu");

	DustuntenSonra();
	GosterReklam();
	
	if(gidenyol > PlayerPrefs.GetFloat("YuksekSkor")) {
		PlayerPrefs.SetFloat("YuksekSkor", gidenyol);
	}
	// Update sets gidengenelyol equal to gidenyol, so toplamgi is twice the distance. A fall at
	// 120 m writes 240, replacing the earlier ToplamY.
	if(gidengenelyol >0){
		toplamgi = gidenyol + gidengenelyol;
		PlayerPrefs.SetFloat("ToplamY", toplamgi);
	}
}
			
}
}
	public void GosterReklam(){
		
		
	}
	private void DustuntenSonra(){
				
				// Every death, including an Escape press, raises and saves olme, so the next
				// Update can reach the threshold of 4.
				olme++;
				PlayerPrefs.SetInt("Olme", olme);
				atlatma = 9;
				Dusme_Sesi.Play();
				
				cam1.SetActive(false); cam2.SetActive(false);cam3.SetActive(true);
				kan_efekti.SetActive(true);
				anim_olme.SetInteger( "gecis_olum",1);
				
				panel.SetActive(true);
				but_zip.SetActive(false);
				Skor_Panel.text = txt.text;
				
				zombi1.SetActive(true); zombi2.SetActive(true); zombi3.SetActive(true); 
				zombi4.SetActive(true); zombi5.SetActive(true); zombi6.SetActive(true); 
		
	}
}

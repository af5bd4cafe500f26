// The four scenes, built in code as their scene files would hold them, with every field that a script reads
// wired. The art is blank placeholders.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every builder below makes its objects through new GameObject, which adds itself to
/// Engine.Objects. Each builder therefore fills only the scene that Engine.Load has just emptied.
/// </summary>
public static class Sahneler {

	/// <summary>
	/// Must run before any Engine.Load: Load looks the name up in Engine.Scenes and throws
	/// KeyNotFoundException for one not registered. Running it twice only overwrites the same four
	/// entries.
	/// </summary>
	public static void Kaydet() {
		Engine.Scenes["menu"] = Menu;
		// The loading scene holds nothing but the Loading behaviour.
		Engine.Scenes["loading"] = () => Ekle<Loading>("Loading");
		Engine.Scenes["sah"] = Sah;
		Engine.Scenes["shop"] = Shop;
	}

	static void Menu() {
		Ekle<menu>("Butonlar").au1 = Ses("Tik");
		Ekle<YuksekScor>("YuksekScor").Yuk_Skor = Yazi("Yuk_Skor");
	}

	static void Sah() {
		// The starting floor: centre -0.5 and height 1 put its top at y 0, and its length spans z
		// -25 to 25. The runner at y 0.5, with the default unit box, stands on it from y 0 to 1.
		Collider zemin = Ekle<Collider>("Zemin");
		zemin.center = new Vector3(0, -0.5f, 0);
		zemin.size = new Vector3(6, 1, 50);

		GameObject karakter = new GameObject("Karakter");
		karakter.transform.position = new Vector3(0, 0.5f, 0);
		karakter.AddComponent<Collider>();
		karakter.AddComponent<Rigidbody>();
		Animator kosma = karakter.AddComponent<Animator>();
		// SetInteger("gecis", n) picks the state from this map. Any value not listed, such as 3,
		// leaves the state as it was.
		kosma.controller[("gecis", 1)] = "Uzun_Zıplama";
		kosma.controller[("gecis", 2)] = "Kosma";
		kosma.controller[("gecis", 4)] = "Dusme";

		butonyeni but = karakter.AddComponent<butonyeni>();
		but.character = karakter;
		but.txt = Yazi("Metre");
		// The panel carries both score texts and starts inactive, so it stays hidden until a
		// script activates it.
		but.panel = new GameObject("Panel");
		but.Skor_Panel = but.panel.AddComponent<Text>();
		but.Yuksek_Skor_Panel = but.panel.AddComponent<Text>();
		but.panel.SetActive(false);
		but.but_zip = Yazi("Zipla", "Jump").gameObject;
		GameObject[] zombiler = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			zombiler[i] = new GameObject("zombi" + (i + 1));
			// Six zombies stand in a row from x -2.5 to 2.5, four units behind the start, and stay
			// inactive until a script shows them.
			zombiler[i].transform.position = new Vector3(i - 2.5f, 0, -4);
			zombiler[i].AddComponent<Zombi_Yuruyus>().target = karakter.transform;
			zombiler[i].AddComponent<Zombi_Cikis>();
			zombiler[i].SetActive(false);
		}
		but.zombi1 = zombiler[0]; but.zombi2 = zombiler[1]; but.zombi3 = zombiler[2];
		but.zombi4 = zombiler[3]; but.zombi5 = zombiler[4]; but.zombi6 = zombiler[5];

		Camera kamera1 = Ekle<Camera>("cam1");
		kamera1.transform.position = new Vector3(0, 1, -3);
		// Cameragood's runner field is set by reflection, so the field may be private, as in a
		// scene file.
		Alan(kamera1.gameObject.AddComponent<Cameragood>(), "character", karakter.transform);
		Camera kamera2 = Ekle<Camera>("cam2");
		kamera2.transform.position = new Vector3(3, 2, -3);
		but.cam1 = kamera1.gameObject;
		but.cam2 = kamera2.gameObject;
		but.cam3 = Ekle<Camera>("cam3").gameObject;
		// cam3 starts off. The Animator added to it below is the one stored as anim_olme.
		but.cam3.SetActive(false);
		Kamera_Degis degis = Ekle<Kamera_Degis>("Kamera_Degis");
		degis.kamera1 = kamera1;
		degis.kamera2 = kamera2;

		but.anim_olme = but.cam3.AddComponent<Animator>();
		but.kan_efekti = new GameObject("Kan");
		but.kan_efekti.SetActive(false);
		but.Dusme_Sesi = Ses("Dusme_Sesi");
		but.Zombi_Sesi = Ses("Zombi_Sesi");
		but.Ziplama_Sesi = Ses("Ziplama_Sesi");
		but.ray = Ekle<Raycast_Dusme>("Ray");
		but.ray.targg = karakter.transform;
		but.buk = Ekle<Buyuk>("Reklam");

		Barmak barmak = Ekle<Barmak>("Barmak");
		barmak.txt = Yazi("txt");
		barmak.txtt = Yazi("txtt");
		Ekle<Gestures>("Gestures").txxt = Yazi("txxt");
		Kiyafet();

		// Odd pieces are plain road, even ones a gap: a trigger tagged "dusme_algi" across the runner's way.
		Hmm yol = Ekle<Hmm>("Yol");
		for (int i = 1; i <= 16; i++) {
			bool bosluk = i % 2 == 0;
			Collider parca = Ekle<Collider>("yol" + i);
			// A gap box is 2 high around y 0 (y -1 to 1), so a runner at y 0.5 falls inside it; a
			// road box is 1 high with its top at y 0. Both are 49.9 long, so a copy placed at z
			// covers z - 24.95 to z + 24.95.
			parca.size = new Vector3(6, bosluk ? 2 : 1, 49.9f);
			parca.center = new Vector3(0, bosluk ? 0 : -0.5f, 0);
			parca.isTrigger = bosluk;
			if (bosluk) parca.gameObject.tag = "dusme_algi";
			// Once taken out of Engine.Objects the pieces are only templates: they take no part in
			// triggers, raycasts or Find. Only copies made by Instantiate, which registers a new
			// GameObject, are in the world.
			Engine.Objects.Remove(parca.gameObject);
			Alan(yol, "yol" + i, parca.transform);
		}
		yol.KameraYeri = kamera1.transform;
		yol.SiliciYeri = karakter.transform;

		Ekle<menu>("Panel_Butonlari").au1 = Ses("Tik");
		Ekle<GeriGelme>("GeriGelme");
	}

	static void Shop() {
		Market market = Ekle<Market>("Market");
		market.market_toplam = Yazi("market_toplam");
		market.if_yazi = Yazi("if_yazi", "Bought");
		market.else_yazi = Yazi("else_yazi", "Not enough meters");
		// Both messages start disabled, so neither shows before a purchase attempt.
		market.if_yazi.enabled = false;
		market.else_yazi.enabled = false;
		Kiyafet();
		Ekle<menu>("Geri").au1 = Ses("Tik");
		Ekle<GeriGelme>("GeriGelme");
	}

	// The outfit parts, each a SkinnedMeshRenderer with two textures.
	static void Kiyafet() {
		// Built the same way in the sah and shop scenes, so each load gets its own Satin_Al with
		// the three outfit parts wired.
		Satin_Al satin = Ekle<Satin_Al>("Satin_Al");
		satin.top = Ekle<Tops>("Tops");
		satin.top.tops1 = new Texture("tops1");
		satin.top.tops2 = new Texture("tops2");
		satin.bot = Ekle<Bottom>("Bottom");
		satin.bot.bottom1 = new Texture("bottom1");
		satin.bot.bottom2 = new Texture("bottom2");
		satin.sho = Ekle<Shoe>("Shoe");
		satin.sho.shoe1 = new Texture("shoe1");
		satin.sho.shoe2 = new Texture("shoe2");
		foreach (Component parca in new Component[] { satin.top, satin.bot, satin.sho }) {
			parca.gameObject.AddComponent<SkinnedMeshRenderer>();
		}
	}

	static T Ekle<T>(string ad) where T : Component, new() {
		return new GameObject(ad).AddComponent<T>();
	}

	static Text Yazi(string ad, string yazi = "") {
		Text t = Ekle<Text>(ad);
		t.text = yazi;
		return t;
	}

	static AudioSource Ses(string ad) {
		AudioSource s = Ekle<AudioSource>(ad);
		// Each clip is half a second long and named after its source.
		s.clip = new AudioClip { name = ad, length = 0.5f };
		return s;
	}

	// Sets a public or serialized field, as the scene file does.
	static void Alan(object nesne, string ad, object deger) {
		// GetField gives null for a name that is not a field of that type, and SetValue on that
		// null then throws NullReferenceException.
		nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(nesne, deger);
	}
}

/*
 * Runs the game's scenes through Program.Komut and the Engine frame loop, and checks scene state,
 * PlayerPrefs and captured console output. Each test first loads the scene it needs, because
 * Engine.Load clears objects, coroutines and pending destroys. PlayerPrefs and Engine.QuitAsked
 * survive a load and are shared by every test in the process, so a test that reads a stored value
 * sets it first. The constructor registers the scene builders for each test instance. Olum ends a
 * run at a chosen distance, which the shop and high-score tests use to store the distances they
 * need.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in is one static world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class OyunTestleri {

	/// <summary>
	/// xUnit makes a new instance for each test, so the four builders are registered before any
	/// test loads a scene.
	/// </summary>
	public OyunTestleri() {
		Sahneler.Kaydet();
	}

	/// <summary>
	/// Returns everything written to Console.Out while eylem ran. The finally restores the old
	/// writer even when an assertion inside eylem throws, so later output still reaches the
	/// console.
	/// </summary>
	static string Yakala(Action eylem) {
		TextWriter eski = Console.Out;
		StringWriter yazi = new StringWriter();
		Console.SetOut(yazi);
		try {
			eylem();
		}
		finally {
			Console.SetOut(eski);
		}
		return yazi.ToString();
	}

	static T Bul<T>() where T : Object {
		return Object.FindObjectOfType<T>();
	}

	static void Bosluk(float z) {
		// Clones the yol2 template, a gap trigger tagged dusme_algi, centred at z. With its half
		// length of 24.95, Bosluk(30) puts the gap's near edge at z 5.05.
		Object.Instantiate(Bul<Hmm>().yol2, new Vector3(0, 0, z), Quaternion.Euler(0, 0, 0));
	}

	// A run that ends at z: the runner stands there, and a gap begins 0.4 ahead of it.
	static butonyeni Olum(float z) {
		// Speed 0 keeps the runner where it is placed, and the first frame runs every Start before
		// the gap exists. The gap is centred 24.95 past z + 0.4, so its near edge lies 0.4 ahead:
		// Olum(1250) fills z 1250.4 to 1300.3.
		Engine.Load("sah");
		butonyeni but = Bul<butonyeni>();
		but.speed = 0;
		but.character.transform.position = new Vector3(0, 0.5f, z);
		Program.Komut("frames 1");
		Bosluk(z + 0.4f + 24.95f);
		Program.Komut("frames 1");
		Assert.True(but.panel.activeSelf);
		return but;
	}

	[Fact]
	public void MenuButonlariSahneYukler() {
		string cikti = Yakala(() => {
			// Each button name is paired with the scene its click loads. The load takes effect at
			// the end of the frame that Tikla runs after the call.
			foreach ((string buton, string sahne) in new[] { ("Star", "loading"), ("Shop", "shop"), ("Menu", "menu"), ("Tekar", "sah") }) {
				Engine.Load("menu");
				Program.Komut("click " + buton);
				Assert.Equal(sahne, Engine.Scene);
			}
			Engine.Load("menu");
			Program.Komut("click Exit");
		});
		Assert.True(Engine.QuitAsked);
		// Engine.Load does not clear QuitAsked, so it is reset here to keep it out of other tests
		// and any host loop.
		Engine.QuitAsked = false;
		// One Tik per click: four scene buttons plus Exit make five.
		Assert.Equal(5, Regex.Matches(cikti, "Tik plays").Count);
	}

	[Fact]
	public void LoadingOyunaGecer() {
		Engine.Load("loading");
		Program.Komut("frames 1");
		Assert.Equal("sah", Engine.Scene);
	}

	[Fact]
	public void GeriTusuMenuyeDoner() {
		Engine.Load("shop");
		Program.Komut("key escape");
		Assert.Equal("menu", Engine.Scene);
	}

	[Fact]
	public void KarakterKosar() {
		Engine.Load("sah");
		Program.Komut("frames 10");
		butonyeni but = Bul<butonyeni>();
		Assert.Equal(1f, but.character.transform.position.z, 3);
		Assert.Equal("1.00 Meter", but.txt.text);
	}

	[Fact]
	public void KaydirmaZiplatir() {
		Engine.Load("sah");
		Program.Komut("frames 1");
		butonyeni but = Bul<butonyeni>();
		Barmak barmak = Bul<Barmak>();

		// A swipe is six frames: the finger goes down at y 660, moves 150 pixels a frame four
		// times to reach 1260, then lifts.
		string cikti = Yakala(() => Program.Komut("swipe up"));
		Assert.Contains("Zıplayı ver", cikti);
		Assert.Contains("Up Swipe", cikti);
		Assert.Equal("0", barmak.txt.text);
		cikti = Yakala(() => Program.Komut("frames 1"));
		Assert.Contains("Ziplama_Sesi plays", cikti);
		Assert.Equal("Uzun_Zıplama", but.anim_kosma.state);

		Program.Komut("frames 1");
		Assert.Equal("Kosma", but.anim_kosma.state);
		cikti = Yakala(() => Program.Komut("swipe down"));
		Assert.Contains("Down Swipe", cikti);
		Assert.Equal("2oldu", barmak.txtt.text);
		Assert.Equal("Uzun_Zıplama", but.anim_kosma.state);

		Assert.Contains("Left Swipe", Yakala(() => Program.Komut("swipe left")));
		cikti = Yakala(() => {
			Program.Komut("tap");
			// A tap has no Moved frame, and steps of 100 travel only 400 pixels instead of 600;
			// neither may print a swipe.
			Program.Kaydir(new Vector2(0, 1), 100);
		});
		Assert.DoesNotContain("Swipe", cikti);
	}

	[Fact]
	public void HareketlerSayilir() {
		Engine.Load("sah");
		Gestures hareket = Bul<Gestures>();
		string cikti = Yakala(() => Program.Komut("swipe right"));
		// Kayma1 prints once for each of the four Moved frames and Kayma3 once, and both counters
		// are back at 0 afterwards.
		Assert.Equal(4, Regex.Matches(cikti, "Kayma1").Count);
		Assert.Single(Regex.Matches(cikti, "Kayma3"));
		Assert.Equal(0, hareket.leftRight);
		Assert.Equal(0, hareket.upDown);
		Program.Komut("swipe up");
		Assert.Equal("Kayma4", hareket.txxt.text);
	}

	[Fact]
	public void BoslugaDusenOlur() {
		PlayerPrefs.SetFloat("YuksekSkor", 0);
		Engine.Load("sah");
		butonyeni but = Bul<butonyeni>();
		// The gap's near edge is at z 5.05. Within 60 frames the runner reaches it, so the stored
		// high score lands between 4.4 and 5.1.
		Bosluk(30);
		string cikti = Yakala(() => Program.Komut("frames 60"));

		Assert.Contains("Dusme_Sesi plays", cikti);
		Assert.False(but.cam1.activeSelf || but.cam2.activeSelf);
		Assert.True(but.cam3.activeSelf && but.kan_efekti.activeSelf && but.panel.activeSelf);
		Assert.All(new[] { but.zombi1, but.zombi2, but.zombi3, but.zombi4, but.zombi5, but.zombi6 }, z => Assert.True(z.activeSelf));
		Assert.False(but.but_zip.activeSelf);
		Assert.Equal("Dusme", but.anim_kosma.state);
		Assert.Equal(0, but.speed);
		float yol = PlayerPrefs.GetFloat("YuksekSkor");
		Assert.InRange(yol, 4.4f, 5.1f);
		Assert.Equal(yol.ToString("0.00") + " Meter", but.Skor_Panel.text);
		Assert.Equal(2 * yol, PlayerPrefs.GetFloat("ToplamY"));
	}

	[Fact]
	public void DorduncuOlumdeReklamCikar() {
		PlayerPrefs.SetInt("Olme", 3);
		Engine.Load("sah");
		// With Olme at 3, leaving by Escape counts a fourth death and goes to the menu without
		// showing an ad.
		string cikti = Yakala(() => Program.Komut("key escape"));
		Assert.Equal(4, PlayerPrefs.GetInt("Olme"));
		Assert.Equal("menu", Engine.Scene);
		Assert.DoesNotContain("shows", cikti);

		cikti = Yakala(() => {
			Engine.Load("sah");
			// The next run shows the interstitial within two frames and resets the count to 0.
			Program.Komut("frames 2");
		});
		Assert.Single(Regex.Matches(cikti, "Interstitial ad .* shows"));
		Assert.Equal(0, PlayerPrefs.GetInt("Olme"));

		// The closed ad was replaced by a loaded one.
		Bul<butonyeni>().olme = 4;
		Assert.Contains("shows", Yakala(() => Program.Komut("frames 1")));
	}

	[Fact]
	public void YolEklenirVeSilinir() {
		Engine.Load("sah");
		Program.Komut("frames 1");
		Hmm yol = Bul<Hmm>();
		// Road copies are one template length (49.9) apart: Road0 at 49.9, Road1 at 99.8, and no
		// Road2 yet.
		Assert.Equal(49.9f, GameObject.Find("Road0").transform.position.z, 3);
		Assert.Equal(99.8f, GameObject.Find("Road1").transform.position.z, 3);
		Assert.Null(GameObject.Find("Road2"));

		yol.KameraYeri.position = new Vector3(0, 1, 40);
		Program.Komut("frames 1");
		// Moving the camera to z 40 adds pieces up to Road3, at 4 × 49.9 = 199.6.
		Assert.Equal(199.6f, GameObject.Find("Road3").transform.position.z, 3);
		Assert.Equal(80, yol.YolUzunluk);

		yol.SiliciYeri.position = new Vector3(0, 0.5f, 60);
		Program.Komut("frames 1");
		// With the runner at z 60 the two nearest pieces are destroyed. The removal takes effect
		// at the end of that frame, before Find runs.
		Assert.Null(GameObject.Find("Road0"));
		Assert.Null(GameObject.Find("Road1"));
		Assert.NotNull(GameObject.Find("Road2"));
		Assert.NotNull(GameObject.Find("Road3"));
		Assert.Equal(160, yol.SiliciUzunluk);
	}

	[Fact]
	public void KameralarTakipEderVeDegisir() {
		Engine.Load("sah");
		Program.Komut("frames 1");
		Transform kamera = Bul<Cameragood>().transform;
		Assert.Equal(-2.94f, kamera.position.z, 3);
		Assert.Equal(1f, kamera.position.y, 3);
		kamera.position = new Vector3(0, 1, -0.5f);
		Program.Komut("frames 1");
		Assert.Equal(-0.5f, kamera.position.z, 3);

		Kamera_Degis degis = Bul<Kamera_Degis>();
		Program.Komut("click Degis");
		Assert.True(degis.kamera2.enabled && !degis.kamera1.enabled);
		Program.Komut("click Degis");
		Program.Komut("frames 1");
		Assert.True(degis.kamera1.enabled && !degis.kamera2.enabled);
	}

	[Fact]
	public void ZombilerYururVeCikar() {
		Engine.Load("sah");
		Transform zombi = Bul<butonyeni>().zombi1.transform;
		zombi.gameObject.SetActive(true);
		Vector3 ilk = zombi.position;
		Program.Komut("frames 1");
		// One frame at Time.deltaTime 0.02 moves the zombie 0.02 forward. Its forward axis, scaled
		// to the distance, must then point at the runner.
		Assert.Equal(ilk.z + 0.02f, zombi.position.z, 4);
		Vector3 hedef = Bul<butonyeni>().character.transform.position - zombi.position;
		Vector3 bakis = zombi.TransformDirection(0, 0, hedef.magnitude);
		Assert.True((bakis - hedef).magnitude < 0.01f);

		Program.Komut("click Cikis");
		// Zombi_Cikis adds 0.1 up and a further 0.12 forward, on top of the frame's 0.02.
		Assert.Equal(ilk.y + 0.1f, zombi.position.y, 4);
		Assert.Equal(ilk.z + 0.14f, zombi.position.z, 4);
	}

	[Fact]
	public void MarketToplamlaSatar() {
		PlayerPrefs.SetInt("Aldi_Top", 0);
		Olum(1250);
		Engine.Load("shop");
		Program.Komut("frames 1");
		Market market = Bul<Market>();
		Assert.Equal("25:00M", market.market_toplam.text);
		Program.Komut("click Esya1");
		Assert.True(market.if_yazi.enabled && !market.else_yazi.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Aldi_Top"));
		Program.Komut("click Esya2");
		Assert.True(market.else_yazi.enabled && !market.if_yazi.enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Aldi_Top"));
	}

	[Fact]
	public void AlinanKiyafetGiyilir() {
		Olum(2600);
		Engine.Load("shop");
		Program.Komut("frames 1");
		foreach (string esya in new[] { "Esya2", "Esya3", "Esya6" }) Program.Komut("click " + esya);
		// Buying Esya2, Esya3 and Esya6 puts tops2, bottom1 and shoe2 on the three outfit parts.
		Assert.Equal("tops2", Bul<Tops>().GetComponent<SkinnedMeshRenderer>().material.mainTexture.name);
		Assert.Equal("bottom1", Bul<Bottom>().GetComponent<SkinnedMeshRenderer>().material.mainTexture.name);
		Assert.Equal("shoe2", Bul<Shoe>().GetComponent<SkinnedMeshRenderer>().material.mainTexture.name);
	}

	[Fact]
	public void YuksekSkorGosterilir() {
		PlayerPrefs.SetFloat("YuksekSkor", 1234.5f);
		Engine.Load("menu");
		Program.Komut("frames 1");
		Assert.Equal("High Meter 1234.50", Bul<YuksekScor>().Yuk_Skor.text);
	}

	// Kurallar

	[Fact]
	public void IsinUzaklikBantlariVeBoslukEtiketi() {
		Engine.Load("sah");
		butonyeni but = Bul<butonyeni>();
		but.speed = 0;
		Collider kutu = new GameObject("Kutu").AddComponent<Collider>();
		foreach ((float uzaklik, string etiket, bool beklenen) in new[] {
				(3f, "Untagged", true), (6.5f, "Untagged", false), (20f, "Untagged", true), (3f, "dusme_algi", false) }) {
			kutu.gameObject.tag = etiket;
			// A unit box centred at uzaklik + 0.5 has its near face at z uzaklik. Boxes at
			// distances 3 and 20 must set RayDus, one at 6.5 must not, and neither may one at 3
			// tagged dusme_algi.
			kutu.transform.position = new Vector3(0, 0.5f, uzaklik + 0.5f);
			Program.Komut("frames 1");
			Assert.Equal(beklenen, but.ray.RayDus);
		}
	}

	[Fact]
	public void ZiplarkenBosluktanGecilirVeAyniBoslukBirKezSayilir() {
		Engine.Load("sah");
		butonyeni but = Bul<butonyeni>();
		but.speed = 0;
		but.but_zip.SetActive(false);
		Program.Komut("swipe up");
		Program.Komut("frames 1");

		// A gap below the ray, so that the ray sees nothing ahead.
		GameObject alcak = new GameObject("Alcak") { tag = "dusme_algi" };
		Collider kutu = alcak.AddComponent<Collider>();
		kutu.isTrigger = true;
		kutu.size = new Vector3(6, 0.4f, 1);
		// The low gap spans y -0.1 to 0.3 and z -0.5 to 0.5, so it overlaps the runner's box (y 0
		// to 1) at the start.
		alcak.transform.position = new Vector3(0, 0.1f, 0);
		Program.Komut("frames 1");
		Assert.True(but.but_zip.activeSelf);
		Assert.False(but.panel.activeSelf);

		// The gap's near edge is at z 3. The frame at y 3 stands for a jump, after which the test
		// expects no RayDus and no death.
		Bosluk(27.95f);
		Transform karakter = but.character.transform;
		karakter.position = new Vector3(0, 3, 0);
		Program.Komut("frames 1");
		karakter.position = new Vector3(0, 0.5f, 0);
		Program.Komut("frames 1");
		Assert.False(but.ray.RayDus);
		Assert.False(but.panel.activeSelf);

		but.speed = 0.1f;
		// Once the runner moves again, 30 frames must bring up the death panel.
		Program.Komut("frames 30");
		Assert.True(but.panel.activeSelf);
	}

	[Fact]
	public void YuksekSkorYalnizGecilinceArtar() {
		PlayerPrefs.SetFloat("YuksekSkor", 1000);
		Olum(500);
		// A 500 run under a stored 1000 leaves the record as it was; a 1500 run replaces it.
		Assert.Equal(1000, PlayerPrefs.GetFloat("YuksekSkor"));
		Olum(1500);
		Assert.Equal(1500, PlayerPrefs.GetFloat("YuksekSkor"));
	}

	[Fact]
	public void FiyatKesinAsilirVeSlotPaylasilir() {
		PlayerPrefs.SetInt("Aldi_Top", 0);
		Olum(1000);
		Engine.Load("shop");
		Program.Komut("frames 1");
		Program.Komut("click Esya1");
		// After a 1000 run the first item is still out of reach, so nothing is counted. After a
		// further 3000 run both Esya1 and Esya2 sell, each adding one to Aldi_Top.
		Assert.True(Bul<Market>().else_yazi.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Aldi_Top"));

		Olum(3000);
		Engine.Load("shop");
		Program.Komut("frames 1");
		Program.Komut("click Esya1");
		Assert.Equal(1, PlayerPrefs.GetInt("Aldi_Top"));
		Program.Komut("click Esya2");
		Assert.Equal(2, PlayerPrefs.GetInt("Aldi_Top"));
	}
}

/*
 * End-to-end checks of the game on the stubbed engine: each test starts from a scene, drives it
 * with Player's typed commands through Run, and asserts on the printed log, the day's PlayerPrefs
 * counters and the objects and GUI textures left on screen. "wait S" stands for round(S × 60)
 * frames of 1/60 s.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play {
	[Fact]
	public void SplashShowsLogoRestoresUnpaidFlagAndOpensHomeAfterFiveSecondsAndFade(){
		PlayerPrefs.SetInt("PP_KEY_FULL", 1);
		Application.LoadLevel("Loading");
		// Six frames (0.1 × 60). The asserted rect is a 600×300 area centred on the stub's 800×480
		// screen (100 + 600 + 100, 90 + 300 + 90), and the flag set to 1 above must read 0 once
		// the billing stub reports the product unbilled.
		Run("wait 0.1");
		Assert.Contains(Engine.drawn, d => d.texture.name == "logo" && d.rect.Equals(new Rect(100, 90, 600, 300)));
		Assert.Equal(0, PlayerPrefs.GetInt("PP_KEY_FULL", 1));
		// 306 more frames make 5.2 s and the scene is still Loading; the next 30 frames cover the
		// fade before Home loads.
		Run("wait 5.1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Run("wait 0.5");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void HomeButtonOpensItsSceneThroughFadeBackReturnsAndBackOnHomeQuits(){
		Open("Home");
		Run("tap Soal");
		Assert.Equal("Home", Application.loadedLevelName);
		Run("wait 0.6");
		Assert.Equal("Soal", Application.loadedLevelName);
		Assert.Equal("Home", GameSetting.previousScreen);
		Run("back", "wait 0.6");
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.DoesNotContain("quit", log.ToString());
		Run("back");
		Assert.Contains("quit", log.ToString());
	}

	[Fact]
	public void QuizCountsARightAndAWrongAnswerOncePerQuestion(){
		Open("Soal");
		string right = Option(true);
		// The second tap falls in the pause after the answer, so the all-counter stays at 1; 1.1 s
		// is 66 frames, past the one-second wait before buatSoal draws a new question with three
		// distinct pictures.
		Run("tap " + right, "tap " + right);
		Assert.Equal(1, Today("-game2-all"));
		Run("wait 1.1");
		Assert.Equal(3, new[] { "Pilihan0", "Pilihan1", "Pilihan2" }.Select(Sprite).Distinct().Count());
		Run("tap " + Option(false));
		Assert.Equal(2, Today("-game2-all"));
		Assert.Equal(1, Today("-game2-benar"));
	}

	[Fact]
	public void MemoryRemovesAPairCountsAMissIgnoresTheOpenCardAndStartsAnewWhenAllAreFound(){
		Open("Memory");
		var pairs = GameObject.FindGameObjectsWithTag("Picture").GroupBy(c => c.transform.Find("Front").GetComponent<SpriteRenderer>().sprite.name).Select(g => g.ToArray()).ToArray();
		Assert.Equal(6, pairs.Length);
		Assert.All(pairs, p => Assert.Equal(2, p.Length));
		Run("tap " + pairs[0][0].name, "wait 1", "tap " + pairs[0][1].name, "wait 1");
		Assert.True(pairs[0][0] == null && pairs[0][1] == null);
		Assert.Equal(1, Today("-game3-benar"));
		// The same card tapped twice is ignored; the next card does not match, so both flip back
		// and count one miss: all becomes 2 (one pair, one miss) while benar stays 1.
		Run("tap " + pairs[1][0].name, "wait 1", "tap " + pairs[1][0].name, "wait 1", "tap " + pairs[2][0].name, "wait 1");
		Assert.Equal("FlipBack", pairs[1][0].GetComponent<Animator>().state);
		Assert.Equal("FlipBack", pairs[2][0].GetComponent<Animator>().state);
		Assert.Equal(2, Today("-game3-all"));
		Assert.Equal(1, Today("-game3-benar"));
		// pairs.Skip(1) includes the pair opened once, so all five remaining pairs are found;
		// PopupRupi's events then play the clap and particles and end the scene, whose reload
		// prints a second scene Memory line (Split gives count + 1 pieces).
		foreach(var p in pairs.Skip(1)){
			Run("tap " + p[0].name, "wait 1", "tap " + p[1].name, "wait 1");
		}
		Run("wait 1");
		Assert.Contains("sound tepuk", log.ToString());
		Assert.Contains("particles Partikel", log.ToString());
		Assert.Equal(2, log.ToString().Split("scene Memory").Length - 1);
	}

	[Fact]
	public void GalleryStepsWithArrowsAndSwipesAndStopsAtTheTenthPictureUnpaid(){
		Open("Galeri");
		Assert.Equal("gambar01", Sprite("Slot1"));
		Assert.DoesNotContain(Engine.drawn, d => d.texture.name == "prev");
		Run("tap next", "wait 1");
		Assert.Equal("gambar02", Sprite("Slot1"));
		Run("swipe left", "wait 1");
		Assert.Equal("gambar03", Sprite("Slot1"));
		Run("swipe right", "wait 1", "tap prev", "wait 1");
		Assert.Equal("gambar01", Sprite("Slot1"));
		Run("tap Slot1", "wait 1");
		Assert.Equal("gambar01", Sprite("Slot1"));
		// Nine steps from gambar01 reach gambar10, the last unpaid picture, where next is no
		// longer drawn and a swipe left does nothing.
		for(int i = 0; i < 9; i++) Run("tap next", "wait 1");
		Assert.Equal("gambar10", Sprite("Slot1"));
		Assert.DoesNotContain(Engine.drawn, d => d.texture.name == "next");
		Run("swipe left", "wait 1");
		Assert.Equal("gambar10", Sprite("Slot1"));
	}

	[Fact]
	public void ReportShowsEachDaysPlaysPercentAndBarAndSlidesItsPagesWithArrowsAtTheEdges(){
		var earlier = DateTime.Today.AddDays(-2);
		PlayerPrefs.SetInt(DateTime.Today.ToString("d-M-yy") + "-game2-all", 5);
		PlayerPrefs.SetInt(DateTime.Today.ToString("d-M-yy") + "-game2-benar", 2);
		PlayerPrefs.SetInt(earlier.ToString("d-M-yy") + "-game3-all", 4);
		PlayerPrefs.SetInt(earlier.ToString("d-M-yy") + "-game3-benar", 3);
		Open("Laporan");
		Transform bermain = Find("LaporanBermain").transform, memory = Find("LaporanMemory").transform;
		// Rows read date, plays, percent: 2 of 5 right is 40%, 3 of 4 is 75%, and a day without
		// plays shows 0.
		Assert.Equal(new[] { "Hari ini", "5X bermain", "40% jawaban benar" }, Row(bermain, 0));
		Assert.Equal(new[] { "Hari ini", "0X bermain", "0% jawaban benar" }, Row(memory, 0));
		string[] bulan = { "Januari", "Februari", "Maret", "April", "Mei", "Juni", "Juli", "Agustus", "September", "Oktober", "November", "Desember" };
		Assert.Equal(new[] { earlier.ToString("dd") + " " + bulan[earlier.Month - 1], "4X bermain", "75% jawaban benar" }, Row(memory, 2));
		// The asserted bars fit five units at 100%: 40% gives 2 and 75% gives 3.75, and a centre
		// at -1.5 keeps the bar's left end at -2.5.
		Assert.Equal(2, bermain.Find("Bar0").localScale.x, 3);
		Assert.Equal(-1.5f, bermain.Find("Bar0").localPosition.x, 3);
		Assert.Equal(3.75f, memory.Find("Bar2").localScale.x, 3);
		Assert.Equal(0, memory.Find("Bar1").localScale.x, 3);
		// The camera's half width is 5 × 800 / 480 ≈ 8.33, so 6.83 puts the three-unit arrow half
		// its width inside the right edge; after the slide Prev sits at the mirrored -6.83 and the
		// first page at -17.
		Assert.Equal(6.83f, Find("Next").transform.position.x, 2);
		Assert.True(Find("Prev") == null);
		Run("tap Next", "wait 3");
		Assert.Equal(-17, bermain.position.x, 3);
		Assert.Equal(-6.83f, Find("Prev").transform.position.x, 2);
		Assert.True(Find("Next") == null);
	}

	[Fact]
	public void UpgradeUnpaidAsksForThePaymentAndKeepsTheFullVersionLocked(){
		Open("Home");
		Assert.Equal("lock", Sprite("MoreApps"));
		Run("tap Upgrade", "tap MoreApps", "wait 0.1");
		Assert.Contains("payment UpgradeAngka \"Unlock full version\": Failed", log.ToString());
		Assert.DoesNotContain("url", log.ToString());
		Assert.Equal(0, PlayerPrefs.GetInt("PP_KEY_FULL", 0));
		Assert.True(Find("UpgradedText") == null && Find("Upgrade") != null);
	}

	[Fact]
	public void UpgradePaidShowsUpgradedTextAndUnlocksTheItemAndAllTwentyPictures(){
		// billed is static, so finally clears it to keep the other tests unpaid.
		mp.MpUtils.billed.Add(Upgrade.productName);
		try{
			Open("Home");
			Run("tap Upgrade", "wait 0.1");
			Assert.Equal(1, PlayerPrefs.GetInt("PP_KEY_FULL", 0));
			Assert.True(Find("UpgradedText") != null && Find("Upgrade") == null);
			Open("Home");
			Run("tap MoreApps");
			Assert.Contains("url https://example.com/more", log.ToString());
			Open("Galeri");
			// currID is zero-based while asset names start at 01, so 19 shows gambar20.
			Find("Slider").GetComponent<SliderManager>().currID = 19;
			Run("wait 0.1");
			Assert.Equal("gambar20", Sprite("Slot1"));
		}finally{
			mp.MpUtils.billed.Clear();
		}
	}

	[Fact]
	public void LinkOpensItsAddressAndShareCallsTheActivity(){
		Open("Home");
		Run("tap Link", "tap Share");
		Assert.Contains("url https://example.com/apps", log.ToString());
		Assert.Contains("android com.unity3d.player.UnityPlayer.currentActivity.shareApp(Rupi, Rupi opo wae, Share to)", log.ToString());
	}

	[Fact]
	public void SettingsLoadHalfVolumesWhenNoneSavedAndLoadBackWhatWasSaved(){
		GameSetting.LoadSetting();
		Assert.Equal((0.5f, 0.5f), (GameSetting.MusicVolume, GameSetting.EffectVolume));
		GameSetting.MusicVolume = 0.2f;
		GameSetting.EffectVolume = 0.8f;
		GameSetting.SaveSetting();
		GameSetting.MusicVolume = GameSetting.EffectVolume = 0;
		GameSetting.LoadSetting();
		Assert.Equal((0.2f, 0.8f), (GameSetting.MusicVolume, GameSetting.EffectVolume));
	}

	static string[] Row(Transform page, int i) => new[] { "Tanggal", "Main", "Persen" }.Select(t => page.Find(t + i).GetComponent<TextMesh>().text).ToArray();

	/// <summary>The option that shows, or doesn't, the picture whose name was spoken.</summary>
	static string Option(bool right){
		// Sprites and clips come from the same name list, so the option whose sprite name equals
		// the playing clip's name holds the right picture.
		string spoken = Find("Soal").GetComponent<AudioSource>().clip.name;
		return new[] { "Pilihan0", "Pilihan1", "Pilihan2" }.First(o => (Sprite(o) == spoken) == right);
	}
}

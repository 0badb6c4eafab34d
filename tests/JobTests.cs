using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : Play {
	[Fact]
	public void SplashShowsLogoRestoresUnpaidFlagAndOpensHomeAfterFiveSecondsAndFade(){
		PlayerPrefs.SetInt("PP_KEY_FULL", 1);
		Application.LoadLevel("Loading");
		Run("wait 0.1");
		Assert.Contains(Engine.drawn, d => d.texture.name == "logo" && d.rect.Equals(new Rect(100, 90, 600, 300)));
		Assert.Equal(0, PlayerPrefs.GetInt("PP_KEY_FULL", 1));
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
		Run("tap " + right, "tap " + right);
		Assert.Equal(1, Today("-game2-all"));
		Run("wait 1.1");
		Assert.Equal(3, new[] { "Pilihan0", "Pilihan1", "Pilihan2" }.Select(Sprite).Distinct().Count());
		Run("tap " + Option(false));
		Assert.Equal(2, Today("-game2-all"));
		Assert.Equal(1, Today("-game2-benar"));
	}

	/// <summary>The option that shows, or doesn't, the picture whose name was spoken.</summary>
	static string Option(bool right){
		string spoken = Find("Soal").GetComponent<AudioSource>().clip.name;
		return new[] { "Pilihan0", "Pilihan1", "Pilihan2" }.First(o => (Sprite(o) == spoken) == right);
	}
}

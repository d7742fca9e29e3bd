/*
 * Checks the home menu. Music and sound icons follow the stored Sound key (0 plays, 1 mutes), and
 * the sound button switches both and the key either way. Escape opens and closes an exit dialog.
 * The music object survives a trip to the level list and back without a copy. Rate and more-games
 * open store pages, and the level list marks each won level with its sprite.
 */
using UnityEngine;
using Xunit;
using static Play;

public class MenuTests
{
	[Fact]
	public void MenuOpensWithTheStoredSoundSetting()
	{
		Boot(sound: 0);
		Assert.True(Obj("bg_music").GetComponent<AudioSource>().isPlaying);
		Assert.NotNull(Obj("sound_on"));
		Assert.Null(Obj("sound_off"));
		foreach (var shown in new[] { "bg", "play", "moreGame", "rateUs" })
			Assert.NotNull(Obj(shown));
		Assert.Null(Obj("loading"));

		Boot(sound: 1);
		Assert.False(Obj("bg_music").GetComponent<AudioSource>().isPlaying);
		Assert.Null(Obj("sound_on"));
		Assert.NotNull(Obj("sound_off"));
	}

	[Fact]
	public void SoundButtonFlipsMusicIconAndSettingBothWays()
	{
		Boot(sound: 0);
		var music = Obj("bg_music").GetComponent<AudioSource>();
		Do("click sound_on");
		Assert.False(music.isPlaying);
		Assert.NotNull(Obj("sound_off"));
		Assert.Null(Obj("sound_on"));
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Do("click sound_off");
		Assert.True(music.isPlaying);
		Assert.NotNull(Obj("sound_on"));
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void EscapeOpensAndClosesTheExitDialogNoClosesItYesQuits()
	{
		Boot();
		// Escape both opens and closes the dialog. btn_no closes it, and btn_yes sets Engine.quit
		// rather than closing it.
		Do("key Escape");
		Assert.NotNull(Obj("exit_game"));
		Assert.NotNull(Obj("btn_yes"));
		Do("key Escape");
		Assert.Null(Obj("exit_game"));
		Do("key Escape", "click btn_no");
		Assert.Null(Obj("exit_game"));
		Do("key Escape");
		Assert.NotNull(Obj("exit_game"));
		Do("click btn_yes");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayKeepsTheMusicAndTheMenuKeepsOneMusicObject()
	{
		Boot();
		var music = Obj("bg_music");
		Do("click play");
		InScene("level_selection");
		Assert.Same(music, Obj("bg_music"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		// Returning home loads a scene that holds its own bg_music. Single and Same check that
		// only the first instance remains.
		Do("click back", "wait 0.1");
		InScene("home");
		Assert.Single(All("bg_music"));
		Assert.Same(music, Obj("bg_music"));
	}

	[Fact]
	public void RateUsAndMoreGamesOpenTheStore()
	{
		Boot();
		Assert.Contains("OpenURL market://details?id=com.example.sniper.assassin.action.killer.apps", Do("click rateUs"));
		Assert.Contains("OpenURL http://play.google.com/store/apps/developer?id=Example+Studio", Do("click moreGame"));
	}

	[Fact]
	public void LevelListShowsTheSpriteOfEachLevelWon()
	{
		Boot(highestLevel: 3);
		Do("click play", "wait 0.02");
		for (int level = 1; level <= 10; level++)
			Assert.Equal(level <= 3 ? "level_btn" + level : null, Obj("level" + level).GetComponent<UnityEngine.UI.Image>().overrideSprite?.name);
	}
}

/*
 * Exercises the game's scripts in the stubbed engine: most tests build a scene through Play.Fresh
 * or GameScene.Build, then drive frames, taps and delegates by hand and check the texts, sprites,
 * prefs and printed lines that result. Several tests reach private static state by reflection.
 * Tests that change Time.timeScale or CrossSceneVars write the values back, and the assembly
 * attribute in Play turns off parallel runs, because all tests share the same static state.
 */
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	[Fact]
	public void Console_KeepsTwentyPrefixedLinesOnItsCamera_AndDoesNothingBeforeAwake()
	{
		GameScene scene = Play.Fresh();
		tk2dTextMesh text = scene.m_console.transform.Find("ConsoleText").GetComponent<tk2dTextMesh>();
		// Clearing Console's private static flag makes the following Out and Show act as if no
		// console had been set up; the asserts show that both then do nothing. The next Fresh
		// gives a working console again.
		typeof(Console).GetField("m_initialed", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Console.Out("early");
		Console.Show();
		Assert.Equal(string.Empty, text.text);
		Assert.False(Console.IsShowing());

		scene = Play.Fresh();
		text = scene.m_console.transform.Find("ConsoleText").GetComponent<tk2dTextMesh>();
		Console.CLR();
		Assert.False(Console.IsShowing());
		Console.Show();
		Assert.True(Console.IsShowing());
		// Trace: 25 Out calls plus one NewLine give 26 lines. Only the last 20 are kept, so line0
		// to line5 drop out, the first kept line is ":line6", and the last is the bare ":" prefix
		// of the new line.
		for (int i = 0; i < 25; i++)
			Console.Out("line" + i);
		Console.NewLine();
		// committedText holds only what the console last committed, not text that is still
		// pending.
		string[] lines = text.committedText.Split(System.Environment.NewLine, System.StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(20, lines.Length);
		Assert.Equal(":line6", lines[0]);
		Assert.Equal(":", lines[19]);
		Console.CLR();
		Assert.Equal(string.Empty, text.committedText);
		Console.Hide();
		Assert.False(Console.IsShowing());
	}

	[Theory]
	[InlineData(1f / 50f, "50", 0f, 1f, 0f)]
	[InlineData(1f / 32f, "32", 0f, 1f, 1f)]
	[InlineData(1f / 25f, "25", 1f, 0.92f, 0.016f)]
	[InlineData(1f / 10f, "10", 1f, 0f, 0f)]
	public void FPS_WritesTheIntervalsAverageInItsBandsColour(float frame, string shown, float r, float g, float b)
	{
		FPS fps = GameScene.Build().m_fps;
		// Runs about 0.6 s of equal frames. The expected colour for each row is one of the stub's
		// named colours: 50 fps green, 32 cyan, 25 yellow and 10 red.
		for (int i = 0; i < 0.6f / frame; i++)
			Frames.Step(frame);
		Assert.Equal(shown, fps.m_fpsSpriteText.committedText);
		Assert.Equal(new Color(r, g, b), fps.m_fpsSpriteText.color);
	}

	[Fact]
	public void CubeGizmo_DrawsAWireCubeOfItsWidthAtTheObject()
	{
		CubeGizmo gizmo = Play.Fresh().m_cubeGizmo;
		gizmo.transform.position = new Vector3(1, 2, 3);
		gizmo.m_gizmoWidth = 2f;
		gizmo.m_gizmoColor = Color.red;
		gizmo.SendMessage("OnDrawGizmos");
		// A width of 2 becomes a cube of size (2, 2, 2) centred on the object. Only the last entry
		// is checked, because drawnWireCubes keeps everything drawn by earlier tests.
		Assert.Equal((Color.red, new Vector3(1, 2, 3), new Vector3(2, 2, 2)), Gizmos.drawnWireCubes[Gizmos.drawnWireCubes.Count - 1]);
	}

	[Fact]
	public void Audio_MusicKeepsATrackThatIsOn_AndStopsByFadeOrAtOnce()
	{
		// No Fresh here, so the test sets the two prefs it depends on before Build, and Ekho reads
		// the 0.5 music volume from them.
		PlayerPrefs.SetFloat("BGMVolume", 0.5f);
		PlayerPrefs.SetInt("SEMute", 0);
		GameScene scene = GameScene.Build();
		AudioSource music = Ekho.m_audioSourceMainBGMChannel;
		// Ekho's static channels are the first and third AudioSource on the scene's Ekho object.
		Assert.Same(scene.m_ekho.GetComponents<AudioSource>()[0], music);
		Assert.Same(scene.m_ekho.GetComponents<AudioSource>()[2], Ekho.m_audioSourceSEChannel);
		Assert.True(music.loop);
		Assert.Equal(0.5f, music.volume);

		// Asking for the track that is already on prints it only once, so a second PlayMusic does
		// not restart it.
		string printed = Play.Printed(() => { Ekho.PlayMusic("se_equip"); Ekho.PlayMusic("se_equip"); });
		Assert.Equal(1, Play.Count(printed, "[sound] se_equip"));
		Assert.True(music.isPlaying);

		Ekho.StopMusic(true);
		// The fade takes roughly a second. After 0.5 s the volume is near half of 0.5; after a
		// further 0.6 s the music has stopped, and its volume is back at 0.5 for the next track.
		Play.Run(0.5f);
		Assert.True(music.isPlaying);
		Assert.InRange(music.volume, 0.2f, 0.3f);
		Play.Run(0.6f);
		Assert.False(music.isPlaying);
		Assert.Equal(0.5f, music.volume);

		Ekho.PlayMusic("se_equip");
		// Without a fade, the music stops at once, with no frames needed.
		Ekho.StopMusic(false);
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void Audio_MuteVolumeEnableAndPitchSettings()
	{
		Play.Fresh();
		Ekho.SetBGMMute(true);
		Ekho.SetSEMute(true);
		Assert.Equal(1, PlayerPrefs.GetInt("BGMMute"));
		Assert.True(Ekho.m_audioSourceMainBGMChannel.mute);
		// A muted sound channel prints nothing, because no clip starts.
		Assert.Equal(string.Empty, Play.Printed(() => Ekho.PlaySound("se_warn")));
		// Rebuilding the scene reads the mute back from the prefs that SetSEMute wrote.
		GameScene.Build();
		Assert.True(Ekho.GetSEMute());
		Assert.True(Ekho.m_audioSourceSEChannel.mute);
		Ekho.SetSEMute(false);
		Ekho.SetBGMMute(false);
		Assert.Equal(0, PlayerPrefs.GetInt("SEMute"));

		Ekho.m_audioSourceSEChannel.volume = 0.25f;
		Ekho.SaveVolumePref();
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("SEVolume"));
		Ekho.m_audioSourceSEChannel.volume = 1f;
		Ekho.LoadVolumePref();
		Assert.Equal(0.25f, Ekho.m_audioSourceSEChannel.volume);

		Ekho.setMusicEnable(false);
		Assert.False(Ekho.m_audioSourceMainBGMChannel.enabled || Ekho.m_audioSourceSEChannel.enabled);
		Ekho.setMusicEnable(true);
		Assert.True(Ekho.m_audioSourceMainBGMChannel.enabled && Ekho.m_audioSourceSEChannel.enabled);
		Ekho.SetSEChannelPitch(1.5f);
		Assert.Equal(1.5f, Ekho.m_audioSourceSEChannel.pitch);
	}

	[Fact]
	public void Audio_EveryPlaySoundOverloadPlays_AndClipsAreCachedUntilCleanUp()
	{
		Play.Fresh();
		GameObject emitter = new GameObject("Emitter");
		string printed = Play.Printed(() => {
			Ekho.PlaySound("se_warn");
			Ekho.PlaySound("se_warn", 0.5f);
			Ekho.PlaySound("se_warn", Vector3.zero);
			Ekho.PlaySound("se_warn", Vector3.zero, 0.5f);
			Ekho.PlaySound("se_warn", emitter, 0.5f);
			Ekho.PlaySound("se_equip", emitter, 0.3f, true);
			Ekho.PlaySound("se_equip", emitter, 0.3f, true);
		});
		// Each of the five se_warn overloads prints once. The second looping call on the same
		// emitter prints nothing, and the emitter gets its own looping source with linear rolloff.
		Assert.Equal(5, Play.Count(printed, "[sound] se_warn"));
		Assert.Equal(1, Play.Count(printed, "[sound] se_equip"));
		AudioSource emitterSource = emitter.audio;
		Assert.True(emitterSource.loop && emitterSource.isPlaying);
		Assert.Equal(AudioRolloffMode.Linear, emitterSource.rolloffMode);

		AudioClip clip = Ekho.GrabAudioClip("se_warn");
		// This clears only the stub's Resources cache, which would otherwise hand out a new clip.
		// The same object comes back, so Ekho keeps its own cache, and CleanUp empties it.
		Resources.UnloadUnusedAssets();
		Assert.Same(clip, Ekho.GrabAudioClip("se_warn"));
		Ekho.CleanUp();
		Assert.NotSame(clip, Ekho.GrabAudioClip("se_warn"));

		// A missing clip gives null and warns on every call, so misses are not cached.
		printed = Play.Printed(() => { Assert.Null(Ekho.GrabAudioClip("missing")); Ekho.GrabAudioClip("missing"); });
		Assert.Equal(2, Play.Count(printed, "Warning: Clip not found: missing"));
	}

	[Fact]
	public void Audio_AwakeWithoutThreeSourcesSaysSo()
	{
		Play.Fresh();
		GameObject manager = new GameObject("GlobalSoundManager");
		manager.AddComponent<AudioSource>();
		manager.AddComponent<AudioSource>();
		// Only two sources exist when Ekho is added; AddComponent runs its Awake at once because
		// the object is active.
		Assert.Contains("exactly three audio sources", Play.Printed(() => manager.AddComponent<Ekho>()));
	}

	[Fact]
	public void SkillButton_SetSkillShowsItsSpritesAndAFullMask_APressCasts_DropEmpties()
	{
		UISkillButton button = Play.Fresh().m_skillButton;
		Material mask = button.m_cdMask.renderer.material;
		// SetCD writes the mask cutoff directly, and SetSkill resets it to 1, a full mask. The
		// sprite names are the skill id plus a suffix: "a" for the button, "b" for the pressed
		// button and "m" for the mask.
		button.SetCD(0.3f);
		Assert.Equal(0.3f, mask.GetFloat("_Cutoff"));
		button.SetSkill(new Skill("s00101", 5f));
		Assert.Equal(1f, mask.GetFloat("_Cutoff"));
		Assert.Equal("s00101a", button.m_ButtonSprite.spriteName);
		Assert.Equal("s00101b", button.m_button.buttonDownSprite);
		Assert.Equal("s00101m", button.m_cdMask.spriteName);

		Assert.Contains("Cast skill s00101", Play.Printed(() => GameScene.Tap(button, "OnButtonPressed")));
		// A second tap right after the first prints nothing beyond the tap line itself.
		Assert.Equal(string.Empty, Play.Printed(() => GameScene.Tap(button, "OnButtonPressed")).Replace("> tap SkillButton" + System.Environment.NewLine, ""));

		button.SetButtonColor(Color.red);
		Assert.Equal(Color.red, button.m_ButtonSprite.color);
		// Drop shows the "Empty" sprite and disables the tk2dButton; SetButtonEnable turns it back
		// on.
		button.Drop();
		Assert.Equal("Empty", button.m_ButtonSprite.spriteName);
		Assert.False(button.m_button.enabled);
		button.SetButtonEnable(true);
		Assert.True(button.m_button.enabled);
	}

	[Fact]
	public void SkillInfoDialog_ShowsAndExpands_CloseCallsBackCollapsesAndIsDestroyedLater()
	{
		UISkillInfoDialog dialog = Play.Fresh().m_skillInfoDialog;
		int closed = 0;
		dialog.Show("s00101a", "Lv 3", "desc", "atk x1.2", "close", delegate { closed++; });
		Assert.Equal("Font_chs", dialog.m_descText.font.name);
		Assert.Equal("s00101a", dialog.m_iconSprite.spriteName);
		Assert.Equal("atk x1.2", dialog.m_propertyText.text);
		Assert.True(dialog.animation.IsPlaying("ExpandDialog"));

		Assert.Contains("[sound] se_close_window", Play.Printed(() => GameScene.Tap(dialog, "OnCloseButton")));
		Assert.Equal(1, closed);
		Assert.True(dialog.animation.IsPlaying("CollapseDialog"));
		// Frames are 1/32 s, so 0.15 s rounds to 5 frames (0.15625 s) and 0.1 s to 3 more (0.25 s
		// in all). The dialog is therefore destroyed between those two times after the tap.
		Play.Run(0.15f);
		// The comparison uses the stub's Object operator, under which a destroyed object equals
		// null.
		Assert.False(dialog.gameObject == null);
		Play.Run(0.1f);
		Assert.True(dialog.gameObject == null);
	}

	[Fact]
	public void ShadowedText_SetsBodyAndShadow_ColoursTheBody_ClearKeepsShowingStr()
	{
		GameObject go = new GameObject("Title");
		// Body and shadow sit on one hand-built object, with no scene at all.
		UIShadowedTextMesh mesh = go.AddComponent<UIShadowedTextMesh>();
		mesh.m_textBody = go.AddComponent<tk2dTextMesh>();
		mesh.m_textShadow = go.AddComponent<tk2dTextMesh>();
		tk2dFontData font = new tk2dFontData();
		mesh.Set("hello", font);
		Assert.Equal("hello", mesh.m_textShadow.committedText);
		Assert.Same(font, mesh.m_textShadow.font);
		mesh.SetStr("bye");
		mesh.SetFont(null);
		Assert.Null(mesh.m_textBody.font);
		// SetColor colours only the body; the shadow stays white.
		mesh.SetColor(Color.red);
		Assert.Equal(Color.red, mesh.m_textBody.color);
		Assert.Equal(Color.white, mesh.m_textShadow.color);
		// Clear empties the committed text, but ShowingStr still gives the last string set.
		mesh.Clear();
		Assert.Equal(string.Empty, mesh.m_textBody.committedText);
		Assert.Equal("bye", mesh.ShowingStr());
	}

	[Fact]
	public void RecoverButton_HidesItselfAtStart()
	{
		// The button is active when built and deactivated once Start runs in the first frame of
		// Fresh.
		Assert.False(Play.Fresh().m_recoverBtn.gameObject.activeSelf);
	}

	[Fact]
	public void CrossSceneVars_OutliveASceneLoad()
	{
		Assert.Equal(1, CrossSceneVars.SelectSection);
		CrossSceneVars.SelectChapter = 3;
		// CrossSceneVars is static, so a scene rebuild leaves it as it was; the test writes 0 back
		// when it is done.
		Play.Fresh();
		Assert.Equal(3, CrossSceneVars.SelectChapter);
		CrossSceneVars.SelectChapter = 0;
	}

	[Fact]
	public void SkillSpecific_AFileOverridesWhatItNames_AndLvTablesUseTheDefaultItemName()
	{
		// The element names differ from the field names they fill. The s70603_lv table fills from
		// its <int> item, while the <v> item under s70703_lv is not read, leaving that table
		// empty.
		string xml = "<SSC><s00101_am><v>2</v><v>3</v></s00101_am><s00101_hs>hit</s00101_hs><s70603_lv><int>7</int></s70603_lv><s70703_lv><v>9</v></s70703_lv></SSC>";
		SkillSpecific skills = (SkillSpecific)new XmlSerializer(typeof(SkillSpecific)).Deserialize(new StringReader(xml));
		Assert.Equal(new[] { 2f, 3f }, skills.s00900101_atkMultiply);
		Assert.Equal("hit", skills.s00900101_hitSound);
		Assert.Equal(new[] { 7 }, skills.s00970603_unitLevel);
		Assert.Empty(skills.s00970703_unitLevel);
		// Fields that the file does not name keep their starting values.
		Assert.Equal(new[] { 3f, 4f, 5f, 5f, 5f, 5f, 5f }, skills.s00900301_atkMultiply);
		Assert.Equal(120f, skills.s00900501_range);
	}

	[Fact]
	public void UITime_IgnoresTimeScale_AndTheUIAnimatorAdvancesByIt()
	{
		tk2dUISpriteAnimator animator = Play.Fresh().m_uiSpriteAnimator;
		tk2dUITime.Init();
		try
		{
			// tk2dUITime uses the real frame time: at timeScale 0.5 the step is still 0.016, and
			// at 0 it is 0.05.
			Time.timeScale = 0.5f;
			Frames.Step(0.016f);
			tk2dUITime.Update();
			Assert.Equal(0.016f, tk2dUITime.deltaTime, 4);

			Time.timeScale = 0f;
			Frames.Step(0.05f);
			tk2dUITime.Update();
			Assert.Equal(0.05f, tk2dUITime.deltaTime, 4);
			// A one-second frame is capped at 1/15 s.
			Frames.Step(1f);
			tk2dUITime.Update();
			Assert.Equal(1f / 15f, tk2dUITime.deltaTime, 4);

			float before = animator.ClipTimeSeconds;
			Frames.Step(1f);
			// The UI animator advances by the capped 1/15 s, although Time.deltaTime is 0 at
			// timeScale 0.
			Assert.Equal(before + 1f / 15f, animator.ClipTimeSeconds, 4);
		}
		finally
		{
			// Restores the scale so that later tests do not run with a paused clock.
			Time.timeScale = 1f;
		}
	}

	[Fact]
	public void UITouch_BuiltFromValuesOrFromATouch_PrintsItsFields()
	{
		tk2dUITouch fromValues = new tk2dUITouch(TouchPhase.Began, 1, new Vector2(1, 2), new Vector2(0.5f, 0), 0.25f);
		Touch touch = new Touch { phase = TouchPhase.Began, fingerId = 1, position = new Vector2(1, 2), deltaPosition = new Vector2(0.5f, 0), deltaTime = 0.25f };
		Assert.Equal(fromValues, new tk2dUITouch(touch));
		// The fields are printed comma-separated, with each vector to one decimal place.
		Assert.Equal("Began,1,(1.0, 2.0),(0.5, 0.0),0.25", fromValues.ToString());
	}
}

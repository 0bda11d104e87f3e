// Level flow: each level's setup on start, each exit trigger with its loader, and the info prompts.
using System;
using UnityEngine;
using Xunit;

public class LevelFlowTests : SceneTest {
	/// <summary>
	/// Each row gives a setup type, the level it must save under SETTINGS_LEVEL, and the expected
	/// Activated of the Talk, Push and Flee prompts. The test starts each prompt at 9, so 9, 9, 9
	/// means the setup leaves them alone, while TempleRunChoiceSetup turns only Push on.
	/// </summary>
	public static TheoryData<Type, string, int, int, int> Setups = new TheoryData<Type, string, int, int, int> {
		{ typeof(IntroLevelSetup), "001_intro", 9, 9, 9 },
		{ typeof(TutorialChoiceSetup), "000_Tutoriel", 1, 0, 0 },
		{ typeof(TempleRunChoiceSetup), "002_templerun", 0, 1, 0 },
		{ typeof(RunLikeHellChoiceSetup), "003_runlikehell", 0, 1, 0 },
		{ typeof(NameOfGodLevelSetup), "004_nameofgod", 0, 0, 0 },
		{ typeof(LabyrinthLevelSetup), "005_labyrinthe", 0, 0, 0 },
		{ typeof(StairOfDeathLevelSetup), "006_thestairofdeath", 0, 0, 0 },
		{ typeof(SmokeOnWaterLevelSetup), "007_smokeonthewater", 0, 0, 0 },
		{ typeof(MovingMazeLevelSetup), "008_movingmaze", 9, 9, 9 },
		{ typeof(PlatformLevelSetup), "009_plateform", 9, 9, 9 },
		{ typeof(SetPlatform2Level), "010_plateform2", 9, 9, 9 },
		{ typeof(SetCathedralLevel), "011_cathedrale", 9, 9, 9 },
		{ typeof(SetEscapeLevel), "012_escape", 9, 9, 9 },
		{ typeof(SetEscape2Level), "013_escape2", 9, 9, 9 },
		{ typeof(SetDragonsendLevel), "014_dragonsend", 9, 9, 9 },
		{ typeof(SetReward1Level), "015_reward1", 9, 9, 9 },
		{ typeof(SetReward2Level), "016_reward2", 9, 9, 9 },
		{ typeof(Reward3SceneSetter), "017_reward3", 9, 9, 9 },
		{ typeof(Reward4SceneSetter), "018_reward4", 9, 9, 9 },
		{ typeof(TheEndSceneSetter), "019_theend", 9, 9, 9 },
	};

	[Theory, MemberData(nameof(Setups))]
	public void A_level_setup_saves_its_level_and_sets_the_prompts(Type setup, string level, int talk, int push, int flee) {
		infoActivation[] prompts = new infoActivation[3];
		// The prompts are built before the setup component in the same scene so the setup can find
		// them when it starts.
		Host.Scene(() => {
			string[] names = { "Talk", "Push", "Flee" };
			for (int i = 0; i < 3; i++) {
				prompts[i] = Make(names[i], null, typeof(Renderer)).AddComponent<infoActivation>();
				prompts[i].Activated = 9;
			}
			Make("Level").AddComponent(setup);
		});
		Host.Step();
		Assert.Equal(level, PlayerPrefs.GetString("SETTINGS_LEVEL"));
		Assert.Equal(new[] { talk, push, flee }, Array.ConvertAll(prompts, p => p.Activated));
	}

	[Fact]
	public void The_tutorial_setup_runs_without_prompts() {
		// The same setup with no prompt objects must still save its level.
		Make("Level").AddComponent<TutorialChoiceSetup>();
		Host.Step();
		Assert.Equal("000_Tutoriel", PlayerPrefs.GetString("SETTINGS_LEVEL"));
	}

	/// <summary>
	/// Every exit type needs a public NextScene field, which ExitScene reads by reflection.
	/// </summary>
	public static TheoryData<Type> Exits = new TheoryData<Type> {
		typeof(BlockedExitLoader), typeof(BoulderExitTrigger), typeof(ChoiceLoadTrigger), typeof(CrazyLoadTrigger),
		typeof(EternityLoaderTrigger), typeof(FinalApproachLoaderTrigger), typeof(FleeExitTrigger), typeof(FreedomExitLoader),
		typeof(GorillaLoadTrigger), typeof(IntroExitTrigger), typeof(LevelExitLoader), typeof(NearDeathExitLoader),
		typeof(RetryLoaderTrigger), typeof(RewardExitLoader), typeof(RichesExitLoader), typeof(SceneLoadTrigger),
		typeof(StairsExitLoader), typeof(TempleCoreLoadTrigger), typeof(TlalocBlessingLoadTrigger), typeof(TlalocExitTrigger),
		typeof(UnderwaterLoadTrigger), typeof(changeLevel),
	};

	/// <summary>
	/// Builds a level without a spawn point, with or without the loader scene, adds the exit on a
	/// door object and aims it at next_level. GetField returns null for a type without NextScene,
	/// so SetValue throws there.
	/// </summary>
	GameObject ExitScene(Type exit, bool loader) {
		Level(spawn: false, loader: loader);
		GameObject door = Make("Exit");
		exit.GetField("NextScene").SetValue(door.AddComponent(exit), "next_level");
		Host.Step();
		return door;
	}

	/// <summary>
	/// Runs one exit from a fresh host in the given language and genre. It counts loads of
	/// next_level through Host.Levels and returns the loader's text.
	/// </summary>
	string Leave(Type exit, int language, int genre) {
		Host.Reset();
		PlayerPrefs.SetInt("SETTINGS_Language", language);
		PlayerPrefs.SetInt("CHARACTER_GENRE", genre);
		int loads = 0;
		Host.Levels["next_level"] = () => loads++;
		GameObject door = ExitScene(exit, true);
		TextMesh text = Find<TextMesh>("Text_loader");
		Renderer mia = Find<Renderer>("VISAGE_mia"), vincent = Find<Renderer>("VISAGE_vincent");
		Camera loaderCam = Find<Camera>("LoaderCam");

		// A rock must not end the level, and two heroine triggers must end it only once.
		Host.Trigger(door, Make("Rock"));
		Assert.Equal(0, cam.Level_End);
		Host.Trigger(door, heroine);
		Host.Trigger(door, heroine);
		Assert.Equal(1, cam.Level_End);
		Assert.Equal("next_level", PlayerPrefs.GetString("SETTINGS_LEVEL"));
		// By 1.1 s the loader has taken over: its camera is on, the main camera off, HUD_Controls
		// moved to x 300 and the chosen character's face shown. Nothing is loaded yet.
		Host.Run(1.1f);
		Assert.True(loaderCam.enabled);
		Assert.False(cam.camera.enabled);
		Assert.Equal(300, GameObject.Find("HUD_Controls").transform.position.x);
		Assert.Equal(genre == 1, mia.enabled);
		Assert.Equal(genre == 2, vincent.enabled);
		Assert.Equal(0, loads);
		// The load comes within 2.1 s more, and the extra second proves it happens only once.
		Assert.True(StepUntilLevel("next_level", 2.1f));
		Host.Run(1);
		Assert.Equal(1, loads);
		Assert.NotEmpty(text.text);
		return text.text;
	}

	[Theory, MemberData(nameof(Exits))]
	public void An_exit_takes_the_heroine_once_through_the_loader_to_the_next_level(Type exit) {
		// The loader line must differ between language 1 with genre 1 and language 2 with genre 2.
		Assert.NotEqual(Leave(exit, 1, 1), Leave(exit, 2, 2));

		Host.Reset();
		// Without the loader, the level loads between 0.9 and 1.1 s after the trigger.
		GameObject door = ExitScene(exit, false);
		Host.Trigger(door, heroine);
		Host.Run(0.9f);
		Assert.Equal("", Application.loadedLevelName);
		Assert.True(StepUntilLevel("next_level", 0.2f));
	}

	[Fact]
	public void An_active_prompt_blinks_floats_above_the_water_and_hides_for_good_when_touched() {
		// An inactive prompt stays hidden. Once Activated is 1, 150 steps must show it both on and
		// off.
		infoActivation prompt = Make("Push", null, typeof(Renderer)).AddComponent<infoActivation>();
		Host.Step();
		Assert.False(prompt.renderer.enabled);
		prompt.Activated = 1;
		bool shown = false, hidden = false;
		for (int i = 0; i < 150; i++) {
			Host.Step();
			shown |= prompt.renderer.enabled;
			hidden |= !prompt.renderer.enabled;
		}
		Assert.True(shown && hidden);

		// With water at y 2, the prompt settles 0.2 above it.
		Make("Daylight Water").transform.position = new Vector3(0, 2, 0);
		Host.Run(3.5f);
		Assert.Equal(2.2f, prompt.transform.position.y, 3);

		// A rock leaves the prompt active, while the heroine sets Activated to 3 and hides it.
		Host.Trigger(prompt.gameObject, Make("Rock"));
		Assert.Equal(1, prompt.Activated);
		Host.Trigger(prompt.gameObject, Make("ActionHeroine"));
		Host.Run(3);
		Assert.Equal(3, prompt.Activated);
		Assert.False(prompt.renderer.enabled);
	}
}

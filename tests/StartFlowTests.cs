/*
 * Plays the new-game path: Space on the title leads to the character choice with its loader text,
 * and tapping Mia loads the tutorial with genre 1 saved.
 */
using UnityEngine;
using Xunit;

public class StartFlowTests : SceneTest {
	[Fact]
	public void A_new_player_goes_from_the_title_through_the_character_choice_to_the_tutorial() {
		Scenes.Register();
		Application.LoadLevel("title");
		Host.Run(1.5f);
		TextMesh loaderText = Find<TextMesh>("Text_loader");

		Host.Press(KeyCode.Space);
		Assert.True(StepUntilLevel("characterChoice"));
		Assert.StartsWith("Waking up from a nightmare", loaderText.text);

		Host.Run(0.5f);
		EasyTouch.SimpleTap(GameObject.Find("choiceMia"));
		Assert.True(StepUntilLevel("000_Tutoriel"));
		Assert.Equal(1, PlayerPrefs.GetInt("CHARACTER_GENRE"));
	}
}

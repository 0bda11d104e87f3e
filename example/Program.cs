// The start: plays Unity's part for the menus. The title starts, Space is pressed, the loader speaks and
// the character choice loads; there a tap on choiceMia picks her and the tutorial loads.
using System;
using System.Linq;
using UnityEngine;

Host.Reset();
Scenes.Register();
Application.LoadLevel("title");
Host.Run(1.5f);

TextMesh loaderText = GameObject.Find("Text_loader").GetComponent<TextMesh>();
Host.Press(KeyCode.Space);
string level = StepUntilLevel("loader");
Console.WriteLine(loaderText.text);
Console.WriteLine("Level loaded: " + level);

Host.Run(0.5f);
EasyTouch.SimpleTap(GameObject.Find("choiceMia"));
level = StepUntilLevel("characterChoice", "loader");
Console.WriteLine("CHARACTER_GENRE: " + PlayerPrefs.GetInt("CHARACTER_GENRE"));
Console.WriteLine("Level loaded: " + level);

static string StepUntilLevel(params string[] passing) {
	for (int frame = 0; frame < 2000 && passing.Contains(Application.loadedLevelName); frame++) Host.Step();
	return Application.loadedLevelName;
}

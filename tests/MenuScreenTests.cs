/*
 * Loads the rules and about scenes, in English and in Russian, and checks the labels they print.
 * Leaving either scene must set Engine.level to 1. The about scene's buttons are checked through
 * the OpenURL lines they print.
 */
using UnityEngine;
using Xunit;

public class MenuScreenTests : SceneTest
{
	[Fact]
	public void RulesShowTheirTextsInEnglishAndExitLoadsTheMenu ()
	{
		string screen = Load ("rules");
		Assert.Contains ("label 1: You will be asked questions", screen);
		Assert.Contains ("label 4: - Removes two wrong answers.", screen);
		Assert.Contains ("label 8: Hints:", screen);
		Assert.Contains ("label 10: Rules", screen);
		Assert.Contains ("exit button: Exit", screen);
		// The printed text must split into exactly thirteen pieces on newlines.
		Assert.Equal (11, screen.Split ('\n').Length - 2);
		Type ("Exit");
		Assert.Equal (1, Engine.level);
	}

	[Fact]
	public void RulesShowInRussianAndTheBackKeyLoadsTheMenu ()
	{
		Russian ();
		string screen = Load ("rules");
		Assert.Contains ("label 9: Другое:", screen);
		Assert.Contains ("label 10: Правила", screen);
		Assert.Contains ("exit button: Выход", screen);
		// Typing "escape" must have the same effect as the Exit button in the English test.
		Type ("escape");
		Assert.Equal (1, Engine.level);
	}

	[Fact]
	public void AboutShowsItsLabelsOpensItsAddressesAndExits ()
	{
		string screen = Load ("about");
		Assert.Contains ("title: About us", screen);
		Assert.Contains ("website: Ultimate Trivia website:", screen);
		Assert.Contains ("other projects: Our other projects:", screen);
		Assert.Contains ("support: Support e-mail:", screen);
		Assert.Contains ("OpenURL: http://trivia-game.example/trivia", Type ("Website"));
		Assert.Contains ("OpenURL: http://trivia-game.example/projects", Type ("Other"));
		Assert.Contains ("OpenURL: mailto:support@trivia-game.example?subject=", Type ("Support"));
		// After the three address buttons Engine.level reads -1, and Exit then sets it to 1.
		Assert.Equal (-1, Engine.level);
		Type ("Exit");
		Assert.Equal (1, Engine.level);
	}
}

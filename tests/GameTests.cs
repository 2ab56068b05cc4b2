using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
	[Fact]
	public void TheGameStartsOnAnEasyQuestionWithTheBannerAndTheScreenAwake ()
	{
		string screen = Load ("game");
		Assert.Contains ("title: Question 1", screen);
		// The first question is drawn from level a, matched by title, the entry's field before the
		// first '@'.
		Assert.Contains (Host.game.question.shownText, Engquestions.a.Select (q => q.Split ('@') [0]));
		// Skipping the entry's title leaves its four answers; both sides are sorted, so only the
		// set of answers must match.
		Assert.Equal (Entry ().Skip (1).OrderBy (a => a), Host.game.answersTexts.Select (t => t.shownText).OrderBy (a => a));
		Assert.Contains ("Ad: Banner shown at the Bottom", screen);
		Assert.Equal (SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void TheGameStartsInRussian ()
	{
		Russian ();
		Assert.Contains ("title: Вопрос 1", Load ("game"));
		Assert.Contains (Host.game.question.shownText, Ruquestions.a.Select (q => q.Split ('@') [0]));
	}

	[Fact]
	public void APurchaseShowsNoBanner ()
	{
		// With iabsupport stored, neither loading the game nor exiting it prints an Ad line.
		PlayerPrefs.SetInt ("iabsupport", 901);
		Assert.DoesNotContain ("Ad:", Load ("game"));
		Assert.DoesNotContain ("Ad:", Type ("PauseExit"));
	}

	[Fact]
	public void ARightAnswerFlashesItsWinningAndBringsTheNextLevel ()
	{
		Load ("game");
		string right = Entry () [1];
		// Screen 1 is the one shown during the routine's wait: the chosen row at sprite 6 and the
		// $100 bonus; screen 2 has the bonus cleared and question 2 from level b.
		string[] screens = Type (Answer (Right ())).Split ("----");
		Assert.Contains (") " + right + " [sprite 6]", screens [1]);
		Assert.Contains ("bonus: $100", screens [1]);
		Assert.DoesNotContain ("bonus:", screens [2]);
		Assert.Contains ("title: Question 2", screens [2]);
		Assert.Contains (Host.game.question.shownText, Engquestions.b.Select (q => q.Split ('@') [0]));
	}

	[Fact]
	public void AnswersDoNothingWhilePausedOrWhileTheLadderSlides ()
	{
		Load ("game");
		// An answer typed while the pause menu shows leaves question 1; after PauseResume the same
		// answer brings question 2.
		Assert.Contains ("pause title: Pause", Type ("escape", Answer (Right ())));
		Assert.Contains ("title: Question 2", Last (Type ("PauseResume", Answer (Right ()))));
		// SideLoad is sent without running frames, so the ladder is still sliding when the next
		// answer comes, and it is ignored.
		Host.controller.SendMessage ("SideLoad");
		Assert.Contains ("title: Question 2", Last (Type (Answer (Right ()))));
	}

	[Fact]
	public void PauseShowsInRussian ()
	{
		Russian ();
		Load ("game");
		string screen = Type ("Pause");
		Assert.Contains ("pause title: Пауза", screen);
		Assert.Contains ("save button: Взять деньги", screen);
	}

	[Fact]
	public void FiftyFiftyHidesTwoWrongAnswersOnce ()
	{
		Load ("game");
		string right = Host.game.answersTexts [Right ()].shownText;
		// A second HelpPercent changes nothing: exactly two rows stay hidden and the right one
		// stays at sprite 3.
		string screen = Last (Type ("HelpPercent", "HelpPercent"));
		Assert.Equal (2, screen.Split ("(hidden)").Length - 1);
		Assert.Contains (") " + right + " [sprite 3]", screen);
		Assert.Contains ("50:50 [sprite 11]", screen);
		// The next question shows all four rows again.
		Assert.DoesNotContain ("(hidden)", Last (AnswerRight (1)));
	}

	[Fact]
	public void TheLadderSlidesInAtTheCurrentStepAndBackOut ()
	{
		Load ("game");
		AnswerRight (1);
		// After one right answer, screen 1 has the ladder at offset (0, 0) with no answer rows,
		// and screen 2 has it back at -132 with all four rows at sprite 3.
		string[] screens = Type ("SideLoad").Split ("----");
		Assert.Contains ("ladder: offset (0, 0), selector at -140", screens [1]);
		Assert.DoesNotContain (") ", screens [1]);
		Assert.Contains ("ladder: offset (-132, 0)", screens [2]);
		Assert.Equal (4, screens [2].Split ("[sprite 3]").Length - 1);
	}

	[Fact]
	public void AWrongAnswerEndsTheGameWithTheRightAnswersSoFar ()
	{
		Load ("game");
		AnswerRight (1);
		string right = Host.game.answersTexts [Right ()].shownText;
		// With one right answer, the summary's winnings come from answered - 1 = 0, the ladder's
		// first step, which shows $100.
		string[] screens = Type (Wrong ()).Split ("----");
		Assert.Contains (") " + right + " [sprite 6]", screens [1]);
		Assert.Contains ("[sprite 4]", screens [1]);
		Assert.Contains ("pause title: Game Over", screens [2]);
		Assert.Contains ("total: Total score: $100", screens [2]);
		Assert.Contains ("right answers: Right answers: 1", screens [2]);
	}

	[Fact]
	public void TakingTheMoneyShowsAndSharesIt ()
	{
		Load ("game");
		AnswerRight (2);
		// After two right answers the money taken is $200, and the resume button is gone from the
		// last screen.
		string screen = Type ("escape", "PauseSave");
		Assert.Contains ("pause title: Winnings", screen);
		Assert.Contains ("total: Total score: $200", screen);
		Assert.Contains ("right answers: Right answers: 2", screen);
		Assert.DoesNotContain ("resume button", Last (screen));
		Assert.Contains ("text: I won $200 playing Ultimate Trivia game on my #Android device.", Type ("ShareWin"));
	}

	[Fact]
	public void FifteenRightAnswersWinTheMillionAndANewGameStartsAfresh ()
	{
		Load ("game");
		// Using every lifeline first must not stop fifteen right answers from winning.
		Type ("HelpPercent", "HelpPeople", "PeopleOk", "HelpPhone", "PhoneOk");
		string screen = Last (AnswerRight (15));
		Assert.Contains ("total: Total score: 1 MILLION", screen);
		Assert.Contains ("right answers: Right answers: 15", screen);
		screen = Type ("WinNewGame");
		Assert.Contains ("title: Question 1", screen);
		// A new game brings the lifelines back to their first sprites.
		Assert.Contains ("lifelines: crowd [sprite 8], phone [sprite 12], 50:50 [sprite 10]", screen);
	}

	[Fact]
	public void ExitDestroysTheBannerAndLoadsTheMenu ()
	{
		Load ("game");
		Assert.Contains ("Ad: banner destroyed", Type ("escape", "PauseExit"));
		Assert.Equal (1, Engine.level);
	}
}

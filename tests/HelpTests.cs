/*
 * Tests the two help buttons of a loaded game scene by typing commands and reading what it prints.
 * The crowd poll is parsed into percentages and checked against the right answer from the question
 * bank. The friend's reply is matched against the answer letters. Both helps are pressed a second
 * time to show no panel comes back. The 50:50 cases press HelpPercent first and note which answer
 * buttons went inactive, while the last test calls HelpPeople.PickAnswer directly, with no scene.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class HelpTests : SceneTest
{
	/// <summary>
	/// Collects each "poll share N: X%" percentage in printed order, and the tests index the result
	/// by answer position.
	/// </summary>
	static int[] Shares (string screen)
	{
		return Regex.Matches (screen, @"poll share \d: (\d+)%").Select (m => int.Parse (m.Groups [1].Value)).ToArray ();
	}

	[Fact]
	public void TheCrowdFavoursTheRightAnswerOnQuestionOneOnce ()
	{
		Load ("game");
		int right = Right ();
		int[] shares = Shares (Type ("HelpPeople"));
		Assert.Equal (100, shares.Sum ());
		Assert.Equal (shares.Max (), shares [right]);
		// The right answer must be the only maximum, so a tie with any other share fails here.
		Assert.DoesNotContain (shares.Where ((s, i) => i != right), s => s == shares [right]);
		// After PeopleOk closes the poll, a second HelpPeople must leave the question screen with
		// no poll on it.
		string screen = Type ("PeopleOk", "HelpPeople");
		Assert.Contains ("title: Question 1", screen);
		Assert.Contains ("crowd [sprite 9]", screen);
		Assert.DoesNotContain ("poll", screen);
	}

	[Fact]
	public void TheCrowdGivesNothingToAnswersHiddenByFiftyFiftyInRussian ()
	{
		Russian ();
		Load ("game");
		Type ("HelpPercent");
		// Read before the poll opens, so any button inactive in the hierarchy is one that 50:50
		// hid.
		bool[] hidden = Host.game.answerBtns.Select (b => !b.activeInHierarchy).ToArray ();
		string screen = Type ("HelpPeople");
		Assert.Contains ("crowd title: Помощь - статистика", screen);
		int[] shares = Shares (screen);
		Assert.Equal (100, shares.Sum ());
		Assert.All (Enumerable.Range (0, 4).Where (i => hidden [i]), i => Assert.Equal (0, shares [i]));
	}

	[Fact]
	public void TheFriendNamesTheRightAnswerOnQuestionOneOnce ()
	{
		Load ("game");
		string screen = Type ("HelpPhone");
		Assert.Contains ("phone title: Help of virtual friend", screen);
		Assert.Matches ("friend: (Victoria|Kate|Maria|Michael|John|Brad)\n", screen);
		Assert.Contains ("friend thinks: ", screen);
		// Example: if the right answer sits on the third button, the line reads "friend's answer:
		// C: " followed by the bank's right answer text.
		Assert.Contains ("friend's answer: " + "ABCD" [Right ()] + ": " + Entry () [1], screen);
		screen = Type ("PhoneOk", "HelpPhone");
		Assert.Contains ("title: Question 1", screen);
		Assert.Contains ("phone [sprite 13]", screen);
		Assert.DoesNotContain ("friend", screen);
	}

	[Fact]
	public void TheFriendNeverPicksAnAnswerHiddenByFiftyFiftyInRussian ()
	{
		Russian ();
		Load ("game");
		AnswerRight (5);
		Type ("HelpPercent");
		// The letters of the still visible buttons, such as "AC", become a regex character class
		// in the match below.
		string shown = string.Concat (Host.game.answerBtns.Select ((b, i) => b.activeInHierarchy ? "ABCD".Substring (i, 1) : ""));
		string screen = Type ("HelpPhone");
		Assert.Contains ("phone title: Помощь виртуального друга", screen);
		Assert.Matches ("friend's answer: [" + shown + "]: ", screen);
	}

	[Fact]
	public void FromLevelFiveTheFavouriteIsSometimesWrongButNeverHidden ()
	{
		// Four hundred draws with these arguments must give both 2 and 1 and never 0 or 3, while
		// the second call must return 2 on all hundred tries.
		int[] picks = Enumerable.Range (0, 400).Select (i => HelpPeople.PickAnswer (1, 14, 0, 3)).ToArray ();
		Assert.Contains (2, picks);
		Assert.Contains (1, picks);
		Assert.DoesNotContain (0, picks);
		Assert.DoesNotContain (3, picks);
		Assert.All (Enumerable.Range (0, 100), i => Assert.Equal (2, HelpPeople.PickAnswer (2, 4, 5, 5)));
	}
}

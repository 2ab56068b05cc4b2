using UnityEngine;
using System.Collections;

/// <summary>
/// The crowd's poll, opened by GameController's HelpPeople. Its OK button sends PeopleOk.
/// </summary>
public class HelpPeople : MonoBehaviour {

	public tk2dTextMesh title;
	public tk2dTextMesh[] answersTexts;
	public tk2dTextMesh[] percents;

	// first and second are the answers that 50:50 hid, 5 for none.
	public void SetupPeopleHelp(int right_answer, ArrayList answers, int level, bool fifty, int first, int second, bool language, LocalizedStrings langstrings){
		title.text = langstrings.GetString("help_people", language);
		title.Commit();
		int favourite = PickAnswer(right_answer, level, first, second);
		// Each answer on screen gets 1 to 10 votes, the favourite ten more, so that its share is the largest.
		int[] votes = new int[4];
		int total = 0;
		for (int i = 0; i < 4; i++) {
			if (fifty && (i == first || i == second))
				continue;
			votes[i] = Random.Range(1, 11);
			if (i == favourite)
				votes[i] += 10;
			total += votes[i];
		}
		int rest = 100;
		for (int i = 0; i < 4; i++) {
			if (i != favourite) {
				votes[i] = votes[i] * 100 / total;
				rest -= votes[i];
			}
		}
		votes[favourite] = rest;
		for (int i = 0; i < 4; i++) {
			answersTexts[i].text = "ABCD".Substring(i, 1) + ": " + (string)answers[i];
			answersTexts[i].Commit();
			percents[i].text = votes[i] + "%";
			percents[i].Commit();
		}
	}

	/// <summary>
	/// The answer that the crowd or a friend favours: the right one below level 5; from level 5 on, now
	/// and then a wrong one still on screen, the more often the higher the level.
	/// </summary>
	public static int PickAnswer(int right_answer, int level, int first, int second){
		if (level < 5 || Random.Range(0, 20) >= level - 4)
			return right_answer;
		while (true) {
			int random = Random.Range(0, 4);
			if (random != right_answer && random != first && random != second)
				return random;
		}
	}
}

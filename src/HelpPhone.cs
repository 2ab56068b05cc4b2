using UnityEngine;
using System.Collections;

/// <summary>
/// The call to a virtual friend, opened by GameController's HelpPhone. Its OK button sends PhoneOk.
/// </summary>
public class HelpPhone : MonoBehaviour {

	public tk2dTextMesh title;
	public tk2dTextMesh friend;
	public tk2dTextMesh think;
	public tk2dTextMesh answer;

	// first and second are the answers that 50:50 hid, 5 for none.
	public void SetupPhoneHelp(int right_answer, ArrayList answers, int level, bool fifty, int first, int second, bool language, LocalizedStrings langstrings){
		title.text = langstrings.GetString("help_phone", language);
		title.Commit();
		friend.text = langstrings.GetFriendName(Random.Range(0, 6), language);
		friend.Commit();
		think.text = langstrings.GetFriendThink(Random.Range(0, 6), language);
		think.Commit();
		int pick = HelpPeople.PickAnswer(right_answer, level, first, second);
		answer.text = "ABCD".Substring(pick, 1) + ": " + (string)answers[pick];
		answer.Commit();
	}
}

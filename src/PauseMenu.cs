using UnityEngine;

/// <summary>
/// The menu GameController opens over the game: the pause, and the summary of a game that was won,
/// lost or taken. Its buttons send their messages to the GameController.
/// </summary>
public class PauseMenu : MonoBehaviour {

	public tk2dTextMesh title;
	public tk2dTextMesh btn_resume;
	public tk2dTextMesh btn_save;
	public tk2dTextMesh btn_exit;
	public tk2dTextMesh btn_share;
	public tk2dTextMesh btn_newgame;
	public tk2dTextMesh win_total;
	public tk2dTextMesh win_answers;

	private bool language;
	private LocalizedStrings langstrings;
	private string current_winning = string.Empty;

	public void InitializePause(bool language, LocalizedStrings langstrings){
		this.language = language;
		this.langstrings = langstrings;
		SetText(title, "pause");
		SetText(btn_resume, "resume");
		SetText(btn_save, "save");
		SetText(btn_exit, "exit");
		ShowSummary(false);
	}

	public void ShowSave(int answered){
		Summary("winnings", answered);
	}

	public void ShowFail(int answered){
		Summary("gameover", answered);
	}

	public string GetCurrentWinning(){
		return current_winning;
	}

	private void Summary(string name, int answered){
		// No right answer wins nothing, else the ladder's step of the last question answered.
		current_winning = GameController.getCurrentBonus(answered - 1);
		SetText(title, name);
		SetText(btn_share, "share");
		SetText(btn_newgame, "newgame_lower");
		win_total.text = langstrings.GetString("win_total", language) + " " + current_winning;
		win_total.Commit();
		win_answers.text = langstrings.GetString("win_answers", language) + " " + answered;
		win_answers.Commit();
		ShowSummary(true);
	}

	private void ShowSummary(bool show){
		btn_resume.gameObject.SetActive(!show);
		btn_save.gameObject.SetActive(!show);
		btn_share.gameObject.SetActive(show);
		btn_newgame.gameObject.SetActive(show);
		win_total.gameObject.SetActive(show);
		win_answers.gameObject.SetActive(show);
	}

	private void SetText(tk2dTextMesh mesh, string name){
		mesh.text = langstrings.GetString(name, language);
		mesh.Commit();
	}
}

/*
 * Fills the about screen's exit button and four labels with English or Russian text from
 * LocalizedStrings, then offers handlers that open outside pages or an e-mail draft, or
 * asynchronously load scene index 1. Pressing Escape runs the same exit path.
 */
using UnityEngine;

public class AboutController : MonoBehaviour {
	
	public tk2dTextMesh btn_exit;
	/// <summary>
	/// Start writes entries 0 to 3 in the order about, site, other projects, support, so this array
	/// needs at least four elements.
	/// </summary>
	public tk2dTextMesh[] labels;
	
	// localized
	private bool language;
	/// <summary>
	/// Stays false, meaning English, unless the system language is Russian.
	/// </summary>
	private LocalizedStrings langstrings;
	
	// Use this for initialization
	void Start () {
		// russian or not
		// localization strings
		if(Application.systemLanguage.Equals(SystemLanguage.Russian)) language=true;
		langstrings = new LocalizedStrings();
		
		// Exit button
		btn_exit.text = langstrings.GetString("exit",language);
		// Commit follows each text change so the mesh picks up the new string.
		btn_exit.Commit();
		// labels
		labels[0].text = langstrings.GetString("about",language);
		labels[0].Commit();
		labels[1].text = langstrings.GetString("about_site",language);
		labels[1].Commit();
		labels[2].text = langstrings.GetString("about_other",language);
		labels[2].Commit();
		labels[3].text = langstrings.GetString("about_support",language);
		labels[3].Commit();
		
		
	}
	
	void Exit(){
		Application.LoadLevelAsync(1);
	}
	
	void Website(){
		Application.OpenURL("http://trivia-game.example/trivia");
		print("test1");
	}
	
	void Other(){
		Application.OpenURL("http://trivia-game.example/projects");
		print("test2");
	}
	
	void Support(){
		Application.OpenURL("mailto:support@trivia-game.example?subject=Ultimate%20Trivia&body=Write%20about%20your%20problem%20or%20suggestion%20here");
		print("test3");
	}
	
	// Update is called once per frame
	void Update () {
		// GetKeyUp fires once, on release, so a held key does not start repeated loads.
		if (Input.GetKeyUp(KeyCode.Escape)){
			Exit();
		}
	}
}

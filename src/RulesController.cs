/*
 * Fills the rules screen's exit button and ten labels with localized text when the scene starts.
 * It picks the Russian strings when the device language is Russian and the other set otherwise.
 * Releasing Escape returns to scene 1.
 */
using UnityEngine;

public class RulesController : MonoBehaviour
{
	public tk2dTextMesh btn_exit;
	public tk2dTextMesh[] labels;
	/// <summary>
	/// true selects the Russian strings in GetString; stays false for any other system language.
	/// </summary>
	private bool language;
	private LocalizedStrings langstrings;
	private void Start ()
	{ 
		if (Application.systemLanguage.Equals (SystemLanguage.Russian)) {
			language = true;
		}
		langstrings = new LocalizedStrings ();
		btn_exit.text = langstrings.GetString ("exit", language);
		// Commit applies the changed text to the mesh, so each label is committed right after its
		// text is set.
		btn_exit.Commit ();
		// labels needs at least ten entries, ordered to match these keys.
		labels [0].text = langstrings.GetString ("rules1", language);
		labels [0].Commit ();
		labels [1].text = langstrings.GetString ("rules2", language);
		labels [1].Commit ();
		labels [2].text = langstrings.GetString ("rules3", language);
		labels [2].Commit ();
		labels [3].text = langstrings.GetString ("rules4", language);
		labels [3].Commit ();
		labels [4].text = langstrings.GetString ("rules5", language);
		labels [4].Commit ();
		labels [5].text = langstrings.GetString ("rules6", language);
		labels [5].Commit ();
		labels [6].text = langstrings.GetString ("rules7", language);
		labels [6].Commit ();
		labels [7].text = langstrings.GetString ("hints", language);
		labels [7].Commit ();
		labels [8].text = langstrings.GetString ("more", language);
		labels [8].Commit ();
		labels [9].text = langstrings.GetString ("rules", language);
		labels [9].Commit ();
	}
	
	private void Exit ()
	{
		// Loads the scene at build index 1 without blocking the current frame.
		Application.LoadLevelAsync (1);
	}
	
	private void Update ()
	{
		// GetKeyUp fires once on release; on Android the back button also maps to Escape.
		if (Input.GetKeyUp (KeyCode.Escape)) {
			Exit ();
		}
	}
}

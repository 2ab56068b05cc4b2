using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static player loop, so the scenes run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads a scene of the host example and types lines into it, as a player would.
public abstract class SceneTest : IDisposable
{
	StringWriter output = new StringWriter ();
	CultureInfo culture = CultureInfo.CurrentUICulture;

	protected SceneTest ()
	{
		Console.SetOut (output);
	}

	public void Dispose ()
	{
		CultureInfo.CurrentUICulture = culture;
		PlayerPrefs.DeleteAll ();
	}

	protected static void Russian ()
	{
		CultureInfo.CurrentUICulture = new CultureInfo ("ru-RU");
	}

	// What the scene printed while it loaded, or while it ran the lines.
	protected string Load (string scene)
	{
		output.GetStringBuilder ().Clear ();
		Host.Load (scene);
		return output.ToString ();
	}

	protected string Type (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in lines)
			Host.Type (line);
		return output.ToString ();
	}

	// The screen printed last.
	protected static string Last (string printed)
	{
		return printed.Split ("----").Last ();
	}

	// The bank's entry of the question on screen: its title, then the right answer and three wrong ones.
	protected static string[] Entry ()
	{
		return typeof (Engquestions).GetFields ().Concat (typeof (Ruquestions).GetFields ())
			.SelectMany (f => (string[])f.GetValue (null)).Select (q => q.Split ('@'))
			.Single (q => q [0] == Host.game.question.shownText);
	}

	protected static int Right ()
	{
		string right = Entry () [1];
		return Array.FindIndex (Host.game.answersTexts, t => t.shownText == right);
	}

	protected static string Answer (int index)
	{
		return "Answer" + "ABCD" [index];
	}

	protected static string Wrong ()
	{
		return Answer ((Right () + 1) % 4);
	}

	protected string AnswerRight (int count)
	{
		string printed = string.Empty;
		for (int i = 0; i < count; i++)
			printed += Type (Answer (Right ()));
		return printed;
	}
}

/*
 * Builds one quiz question by picking a random entry from a per-level string array, English or
 * Russian, where each entry holds a title and answer texts separated by "@". The constructor fixes
 * the entry. GetTitle returns the text before the first "@". getAnswers returns four answers in a
 * rotated order and records where the correct one landed, which GetRightAnswer then reports, so
 * GetRightAnswer is only meaningful after getAnswers has run.
 */
using UnityEngine;
using System.Collections;

public class Question
{
	/// <summary>
	/// Whole selected entry: the title, then answer fields separated by "@". Index 1 of the split
	/// is treated as the correct answer. Stays null if the constructor gets a level outside 0 to
	/// 14.
	/// </summary>
	private string complex;
	/// <summary>
	/// Index of the chosen entry within its level array, set by setRand.
	/// </summary>
	private int rand;
	/// <summary>
	/// Position of the correct answer in answers; 0 until getAnswers runs.
	/// </summary>
	private int right;
	/// <summary>
	/// Filled once by getAnswers; later calls find four items already there and return the same
	/// list unchanged.
	/// </summary>
	private ArrayList answers = new ArrayList ();
	/// <summary>
	/// level 0 to 14 selects one of the a to o arrays; lang false picks the English set, true the
	/// Russian set. Any other level leaves complex null.
	/// </summary>
	public Question (int level, bool lang)
	{
		switch (level) {
		case 0:
			if (!lang) {
				// setRand must run before indexing so that rand is within this array's bounds.
				setRand (Engquestions.a.Length);
				complex = Engquestions.a [rand];
			} else {
				setRand (Ruquestions.a.Length);
				complex = Ruquestions.a [rand];
			}
			break;
		case 1:
			if (!lang) {
				setRand (Engquestions.b.Length);
				complex = Engquestions.b [rand];
			} else {
				setRand (Ruquestions.b.Length);
				complex = Ruquestions.b [rand];
			}
			break;
		case 2:
			if (!lang) {
				setRand (Engquestions.c.Length);
				complex = Engquestions.c [rand];
			} else {
				setRand (Ruquestions.c.Length);
				complex = Ruquestions.c [rand];
			}
			break;
		case 3:
			if (!lang) {
				setRand (Engquestions.d.Length);
				complex = Engquestions.d [rand];
			} else {
				setRand (Ruquestions.d.Length);
				complex = Ruquestions.d [rand];
			}
			break;
		case 4:
			if (!lang) {
				setRand (Engquestions.e.Length);
				complex = Engquestions.e [rand];
			} else {
				setRand (Ruquestions.e.Length);
				complex = Ruquestions.e [rand];
			}
			break;
		case 5:
			if (!lang) {
				setRand (Engquestions.f.Length);
				complex = Engquestions.f [rand];
			} else {
				setRand (Ruquestions.f.Length);
				complex = Ruquestions.f [rand];
			}
			break;
		case 6:
			if (!lang) {
				setRand (Engquestions.g.Length);
				complex = Engquestions.g [rand];
			} else {
				setRand (Ruquestions.g.Length);
				complex = Ruquestions.g [rand];
			}
			break;
		case 7:
			if (!lang) {
				setRand (Engquestions.h.Length);
				complex = Engquestions.h [rand];
			} else {
				setRand (Ruquestions.h.Length);
				complex = Ruquestions.h [rand];
			}
			break;
		case 8:
			if (!lang) {
				setRand (Engquestions.i.Length);
				complex = Engquestions.i [rand];
			} else {
				setRand (Ruquestions.i.Length);
				complex = Ruquestions.i [rand];
			}
			break;
		case 9:
			if (!lang) {
				setRand (Engquestions.j.Length);
				complex = Engquestions.j [rand];
			} else {
				setRand (Ruquestions.j.Length);
				complex = Ruquestions.j [rand];
			}
			break;
		case 10:
			if (!lang) {
				setRand (Engquestions.k.Length);
				complex = Engquestions.k [rand];
			} else {
				setRand (Ruquestions.k.Length);
				complex = Ruquestions.k [rand];
			}
			break;
		case 11:
			if (!lang) {
				setRand (Engquestions.l.Length);
				complex = Engquestions.l [rand];
			} else {
				setRand (Ruquestions.l.Length);
				complex = Ruquestions.l [rand];
			}
			break;
		case 12:
			if (!lang) {
				setRand (Engquestions.m.Length);
				complex = Engquestions.m [rand];
			} else {
				setRand (Ruquestions.m.Length);
				complex = Ruquestions.m [rand];
			}
			break;
		case 13:
			if (!lang) {
				setRand (Engquestions.n.Length);
				complex = Engquestions.n [rand];
			} else {
				setRand (Ruquestions.n.Length);
				complex = Ruquestions.n [rand];
			}
			break;
		case 14:
			if (!lang) {
				setRand (Engquestions.o.Length);
				complex = Engquestions.o [rand];
			} else {
				setRand (Ruquestions.o.Length);
				complex = Ruquestions.o [rand];
			}
			break;
		default:
			break;
		}
	}
	
	
	
	/// <summary>
	/// Walks indices 1 to 4 from a random start, wrapping past 4 back to 1, so the answers are a
	/// rotation of the split fields. Example: a start of 3 gives ch[3], ch[4], ch[1], ch[2], and
	/// right becomes 2. The entry needs at least five "@"-separated parts.
	/// </summary>
	public ArrayList getAnswers ()
	{
		char[] delimit = new char[1];
		delimit[0] = char.Parse ("@");
		string[] ch = complex.Split (delimit);
		int l = getShuffleRand ();
		while (answers.Count < 4) {
			if (l > 4) {
				l = 1;
			}
			if (l == 1) {
				answers.Add (ch [l]);
				// Count minus one is the slot just filled by the correct answer.
				right = answers.Count - 1;
			} else {
				if (l != 0) {
					answers.Add (ch [l]);
				}
			}
		
			l++;
		}
	
		return answers;
	}
	
	public int GetRightAnswer ()
	{
		return right;
	}
	
	/// <summary>
	/// Expects the entry to contain "@"; the title is everything before the first one.
	/// </summary>
	public string GetTitle ()
	{
		int b = complex.IndexOf ("@");
		return complex.Substring (0, b);
	}
	
	/// <summary>
	/// Unity's integer Random.Range excludes its upper bound, so this yields 1 to 4, matching the
	/// answer indices in getAnswers.
	/// </summary>
	public int getShuffleRand ()
	{
		return Random.Range (1, 5);
	}
	
	/// <summary>
	/// Yields 0 to ran minus 1, a valid index into an array of length ran.
	/// </summary>
	public void setRand (int ran)
	{
		rand = Random.Range (0, ran);
	}
}

// Stand-in for the phone's Java side, reached through Unity's Android bridge: only the Intent, its chooser
// and the current activity, as sharing uses them. Starting an activity prints what the phone's share sheet
// would show.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		string className;
		string action;
		string type;
		Dictionary<string, object> extras = new Dictionary<string, object> ();

		// An Intent takes its action, a java.lang.String, as its one argument; a String takes its text.
		public AndroidJavaObject (string className, params object[] args)
		{
			this.className = className;
			if (args.Length > 0)
				action = args [0].ToString ();
		}

		// setType and putExtra return the intent itself.
		public T Call<T> (string methodName, params object[] args)
		{
			Call (methodName, args);
			return (T)(object)this;
		}

		public void Call (string methodName, params object[] args)
		{
			switch (methodName) {
			case "setType":
				type = (string)args [0];
				break;
			case "putExtra":
				extras [args [0].ToString ()] = args [1];
				break;
			case "startActivity":
				AndroidJavaObject chooser = (AndroidJavaObject)args [0];
				AndroidJavaObject intent = (AndroidJavaObject)chooser.extras ["android.intent.extra.INTENT"];
				Console.WriteLine ("Share sheet \"" + chooser.extras ["android.intent.extra.TITLE"] + "\" (" + intent.type + ")");
				Console.WriteLine ("  subject: " + intent.extras ["android.intent.extra.SUBJECT"]);
				Console.WriteLine ("  text: " + intent.extras ["android.intent.extra.TEXT"]);
				break;
			}
		}

		// A java.lang.String shows its text; other objects their class.
		public override string ToString ()
		{
			return action ?? className;
		}

		public void Dispose ()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className) : base (className)
		{
		}

		// Intent's constants ACTION_X and EXTRA_X hold "android.intent.action.X" and "android.intent.extra.X".
		public T GetStatic<T> (string fieldName)
		{
			if (fieldName == "currentActivity")
				return (T)(object)new AndroidJavaObject ("android.app.Activity");
			int split = fieldName.IndexOf ('_');
			return (T)(object)new AndroidJavaObject ("java.lang.String", "android.intent." + fieldName.Substring (0, split).ToLower () + "." + fieldName.Substring (split + 1));
		}

		// Intent.createChooser(target, title).
		public T CallStatic<T> (string methodName, params object[] args)
		{
			AndroidJavaObject chooser = new AndroidJavaObject ("android.content.Intent", "android.intent.action.CHOOSER");
			chooser.Call ("putExtra", "android.intent.extra.INTENT", args [0]);
			chooser.Call ("putExtra", "android.intent.extra.TITLE", args [1]);
			return (T)(object)chooser;
		}
	}
}

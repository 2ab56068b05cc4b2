/*
 * Declares fifteen public static string array fields on a static partial class, so any code in the
 * program can read or replace them.
 */
using UnityEngine;

public static partial class Engquestions {
/// <summary>
/// None of these fields has an initializer, so each one stays null until code assigns an array to
/// it.
/// </summary>
public static string[] a;
public static string[] b;
public static string[] c;
public static string[] d;
public static string[] e;
public static string[] f;
public static string[] g;
public static string[] h;
public static string[] i;
public static string[] j;
public static string[] k;
public static string[] l;
public static string[] m;
public static string[] n;
public static string[] o;

}

public static partial class Ruquestions
{
    /// <summary>
    /// Fifteen public static string arrays, declared here without initializers, so any code can
    /// replace or mutate them and every caller sees the same array.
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

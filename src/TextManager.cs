using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The localized texts of one language, read from Resources/English.txt or Russian.txt: one
/// "key=text" line each, "&lt;sep&gt;" standing for a line break that the callers put in.
/// </summary>
public class TextManager
{
	static Dictionary<string, string> texts = new Dictionary<string, string>();
	
	public static void LoadLanguage (string language)
	{
		texts.Clear();
		TextAsset asset = Resources.Load(language) as TextAsset;
		if (asset == null) return;
		foreach (string line in asset.text.Split('\n'))
		{
			int sep = line.IndexOf('=');
			if (sep > 0) texts[line.Substring(0, sep)] = line.Substring(sep + 1).TrimEnd('\r');
		}
	}
	
	/// <summary>
	/// null when the key is absent, so the caller keeps its text.
	/// </summary>
	public static string GetText (string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : null;
	}
}

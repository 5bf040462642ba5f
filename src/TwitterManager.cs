/*
 * Opens the tweet-intent page in the browser with the given text, a fixed store link and a
 * language code, each escaped as a query parameter.
 */
using UnityEngine;

public class TwitterManager : MonoBehaviour
{
	private const string address = "http://twitter.com/intent/tweet";
	private const string lang = "en";
	private const string link = "https://play.google.com/store/apps/details?id=com.example.game";
	
	public static void ShareToTwitter(string text)
	{
		Application.OpenURL(address + "?text=" + WWW.EscapeURL(text) + "&url=" + WWW.EscapeURL(link) + "&lang=" + WWW.EscapeURL(lang));
	}
}

/*
 * Builds a Facebook feed dialog URL and opens it with Application.OpenURL. The URL combines fixed
 * app, link, picture and redirect values with the three texts the caller supplies.
 */
using UnityEngine;

public class FacebookManager : MonoBehaviour
{
	
	private const string FACEBOOK_APP_ID = "YOUR_FACEBOOK_APP_ID";
	private const string FACEBOOK_URL = "http://www.facebook.com/dialog/feed";
	
	private const string link = "https://play.google.com/store/apps/details?id=com.dalteza.snappyplane";
	private const string picture = "http://images.example/share/plane.png";
	private const string redirect = "https://facebook.com/";
	
	public static void ShareToFacebook(string nameParameter, string captionParameter, string descriptionParameter)
	{
		
		Application.OpenURL(FACEBOOK_URL + "?app_id=" + FACEBOOK_APP_ID + "&link=" + WWW.EscapeURL(link) + "&name=" + WWW.EscapeURL(nameParameter) + "&caption=" + WWW.EscapeURL(captionParameter) + "&description=" + WWW.EscapeURL(descriptionParameter) + "&picture=" + WWW.EscapeURL(picture) + "&redirect_uri=" + WWW.EscapeURL(redirect));
		
	}
}

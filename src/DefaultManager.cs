/*
 * If ilkOyunAcilisi is absent or 0, Start stores default settings and sets it to 1, so later
 * launches skip this.
 */
using UnityEngine;

public class DefaultManager : MonoBehaviour
{
	private void Start()
	{
		if (PlayerPrefs.GetInt("ilkOyunAcilisi", 0) == 0)
		{
			PlayerPrefs.SetInt("musicSetting", 1);
			PlayerPrefs.SetInt("soundSetting", 1);
			PlayerPrefs.SetInt("controlSetting", 1);
			PlayerPrefs.SetInt("selectedLanguage", 0);
			PlayerPrefs.SetInt("ilkOyunAcilisi", 1);
		}
	}
}

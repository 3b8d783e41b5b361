/*
 * Each frame reads the "MusicOn" preference and shows the musicOff object unless the stored string
 * is exactly "True"; any other value, including a missing key, shows it.
 */
using System;
[System.Serializable]
public class BackgroundSound : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject musicOff;
    public virtual void Update()
    {
        string musicSettingStatus = UnityEngine.PlayerPrefs.GetString("MusicOn");
        UnityEngine.MonoBehaviour.print("musicStatus" + musicSettingStatus);
        if (musicSettingStatus == "True")
        {
            this.musicOff.SetActive(false);
        }
        else
        {
            this.musicOff.SetActive(true);
        }
    }
}

/*
 * Restores saved music volume and the saved map at scene start, and re-enables that map and calls
 * DisableSystemUI.DisableNavUI on every focus change, whether focus is gained or lost.
 */
using UnityEngine;

public class IS_GameFullScreenOnAndroid : MonoBehaviour {

    public GameObject[] Maps;
    public UIPlaySound[] uiPlaySound;
    void Start()
    {
        AudioController.SetCategoryVolume("ISSniperMusic", PlayerPrefs.GetFloat("ISSniperMusic"));
        AudioController.PlayMusic("ISSniperMusicTheme");
        // An unset key reads as 0, so the first map shows by default.
        Maps[PlayerPrefs.GetInt("SaveMaps")].SetActive(true);
        VolumeSoundButton();
    }

    void OnApplicationFocus(bool statusFocus)
    {

        Maps[PlayerPrefs.GetInt("SaveMaps")].SetActive(true);
        DisableSystemUI.DisableNavUI();
    }

    public void VolumeSoundButton()
    {
        for (int i = 0; i < uiPlaySound.Length; i++)
        {
            uiPlaySound[i].volume = PlayerPrefs.GetFloat("ISSniperAudioSystem");
        }
    }
}

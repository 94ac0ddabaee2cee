using UnityEngine;

public class GUISounds : MonoBehaviour
{
    public AudioClip ButtonClick;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Plays the click sound and then asks the platform layer for an ad with the "chaping" command.
    /// </summary>
    public void ButtonClicked()
    {
        this.GetComponent<AudioSource>().clip = ButtonClick;
        this.GetComponent<AudioSource>().Play();
        Debug.Log("广告");
        CallAndroidUtil.GetInstance.CallAndroid("chaping");
    }
}

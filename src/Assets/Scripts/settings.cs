/*
 * Drives a settings panel. Update copies the slider value into the audio source's volume every
 * frame, vkl and otkl set the panel animator's integer to 1 and 2, and the theme methods copy a
 * sample text's colour onto texx.
 */
using UnityEngine;
using UnityEngine.UI;

public class settings : MonoBehaviour
{
    public GameObject setting;
    public Slider slid;
    public AudioSource aud;
    public Text tex;
    public Text texx;
    public Text tex1;
    public Animator set;
    public Text tex2;

    void Start()
    {
        
    }

    void Update()
    {
        aud.volume = slid.value;
    }

    public void vkl()
    {
        setting.SetActive(true);
        set.SetInteger("ккккк", 1);
    }

    public void otkl()
    {
        set.SetInteger("ккккк", 2);
    }

    public void theme_red()
    {
        texx.color = tex.color;
    }

    public void theme_green()
    {
        texx.color = tex1.color;
    }

    public void theme_dark()
    {
        texx.color = tex2.color;
    }
}

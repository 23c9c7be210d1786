using UnityEngine;

/// <summary>
/// Opens and closes the magaz_min panel from two UI buttons.
/// </summary>
public class Minecraft_store : MonoBehaviour
{
    public GameObject magaz_min;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Click()
    {
        magaz_min.SetActive(true);
    }

    public void Click_two()
    {
        magaz_min.SetActive(false);
    }
}

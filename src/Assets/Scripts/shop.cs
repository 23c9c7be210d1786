using UnityEngine;

/// <summary>
/// Only opens shop_panel; nothing in this class closes it.
/// </summary>
public class shop : MonoBehaviour
{
    public GameObject shop_panel;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Shopik()
    {
        shop_panel.SetActive(true);
    }
}

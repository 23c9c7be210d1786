using System.Linq.Expressions;
using UnityEngine;

public class Screen : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Fully qualified because this class's own name, Screen, hides UnityEngine.Screen. Sets a
        // 720x1280 fullscreen resolution once.
        UnityEngine.Screen.SetResolution(720, 1280, true);
    }

    // Update is called once per frame
    void Update()
    {
    }
}

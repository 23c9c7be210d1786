using UnityEngine;
using UnityEngine.UI;

public class Fuckthis : MonoBehaviour {



    public InputField iaf;
    public GameObject gar;

    // Start is called before the first frame update
    void Start () {
        
    }

    // Update is called once per frame
    void Update () {
        // Checked every frame, so gar is destroyed once the field text equals exactly 2459.
        if(iaf.text == "2459"){
            Destroy(gar);
        }
    }
}

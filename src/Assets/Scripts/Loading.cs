using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
    Slider slidd;
    // Start is called before the first frame update
    void Start () {
        slidd = GetComponent<Slider> ();
        StartCoroutine(kto());
    }

    // Update is called once per frame
    void Update () {
        if(slidd.value == 100){
            Application.LoadLevel("Game");
        }
    }

    IEnumerator kto () {

        while (true) {
            slidd.value = slidd.value + Random.Range (4, 15);

            yield return new WaitForSeconds (1f);
        }

    }
}

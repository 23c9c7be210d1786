using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {
    Slider slider;
    // Start is called before the first frame update
    void Start () {
        slider = GetComponent<Slider> ();
        StartCoroutine(Fill());
    }

    // Update is called once per frame
    void Update () {
        // Exact equality can hold only because the slider clamps each step at maxValue.
        if(slider.value == 100){
            Application.LoadLevel("Game");
        }
    }

    IEnumerator Fill () {

        while (true) {
            // Adds 4 to 14; the int upper bound of Range is excluded.
            slider.value = slider.value + Random.Range (4, 15);

            yield return new WaitForSeconds (1f);
        }

    }
}

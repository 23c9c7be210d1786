using UnityEngine;

public class magazinchik : MonoBehaviour {
    public GameObject magaz;
    public Animator kek;
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    public void rac () {
        magaz.SetActive (true);
        // The Animator needs an integer parameter named f for this to take effect.
        kek.SetInteger ("f", 1);
    }
}

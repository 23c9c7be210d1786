using UnityEngine;

public class zakrit : MonoBehaviour
{
    public GameObject gars;
    public Animator kek;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Sets animator parameter f to 2. gars is not used here.
    /// </summary>
    public void zakritdarknet()
    {
        kek.SetInteger("f", 2);
    }
}

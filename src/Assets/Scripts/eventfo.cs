/*
 * Declares a nested class e holding three GameObject fields; e derives from no base class.
 */
using UnityEngine;

public class eventfo : MonoBehaviour
{

    public class e {

        public GameObject rewa1;
        public GameObject okу1;
        public GameObject rewar1;

        void Start () {

        }

        void Update () {

        }
    }
}

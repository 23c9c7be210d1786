using UnityEngine;

public class Save : MonoBehaviour
{
    public Save()
    {
    }
}

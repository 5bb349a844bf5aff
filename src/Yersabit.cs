/*
 * Holds a public float y, 1.122 by default; Start and Update are empty.
 */
using UnityEngine;

public class yersabit : MonoBehaviour
{
    public float y = 1.122f;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}

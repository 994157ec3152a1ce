/*
 * Attaches a component whose Start and Update hooks do nothing.
 */
using UnityEngine;

public class ChangeTest : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}

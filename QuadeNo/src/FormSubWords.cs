/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class FormSubWords : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}

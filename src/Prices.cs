/*
 * Declares a serializable Unity component whose constructor and virtual Main do nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Prices : MonoBehaviour
{
    public Prices()
    {
    }

    public virtual void Main()
    {
    }
}

/*
 * Attaches a public list of AllHOG values to a scene object.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameString : MonoBehaviour
{
    public List<AllHOG> allHOG;
}

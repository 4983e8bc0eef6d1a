/*
 * Waits one second after the scene starts, then loads the scene named in level.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class launch : MonoBehaviour
{
    public string level;

    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1);
        Application.LoadLevel(level);
    }
}

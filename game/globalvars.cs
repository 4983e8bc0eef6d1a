/*
 * Keeps game state that has to outlive scene changes, such as score, enemy life counts, player
 * lives, a timer, power-glove flags, level progress, help flags and a numeric user id. Awake
 * restores a saved score, starts the dofirstrun coroutine, marks the object to survive scene loads
 * and then loads "launch1". The coroutine restores the highest unlocked level. When the device is
 * online and has no stored id, it posts the device identifier to the firstrun address and keeps a
 * numeric reply as the id. Other scripts find this object by name and read or write its fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class globalvars : MonoBehaviour
{
    public int currentscore;

    public int enemy1lives;

    public int enemy2lives;

    public int enemy3lives;

    public int enemy4lives;

    public int enemy5lives;

    public int enemy6lives;

    public int enemy7lives;

    public int playerlives;

    public float timer;

    public Vector3 starttouch;

    public bool swiping;

    public bool enemyshooting;

    public bool levelbeat;

    public bool powergloveused;

    public bool powerglove;

    public float powerglovestarttime;

    public float powergloveendtime;

    public int level1score;

    public int user_id;

    public int current_level;

    public int max_level;

    public bool helpmain;

    public bool helplevel;

    /// <summary>
    /// Address that dofirstrun posts the device identifier to when no user id is stored yet.
    /// </summary>
    private string firstrun;

    public globalvars()
    {
        playerlives = 3;
        timer = 123;
        current_level = 1;
        max_level = 1;
        firstrun = "http://game-scores.example/scoreboard/firstrun.php";
    }

    public virtual void Awake()
    {
        // GetInt gives 0 for a missing key, so only a nonzero saved score replaces the field.
        if (PlayerPrefs.GetInt("level1score") != 0)
            level1score = PlayerPrefs.GetInt("level1score");
        StartCoroutine(dofirstrun());
        // Has to run before the scene load below, or this object and its state would be destroyed
        // along with the current scene.
        UnityEngine.Object.DontDestroyOnLoad(this);
        Application.LoadLevel("launch1");
    }

    public virtual IEnumerator dofirstrun()
    {
        max_level = PlayerPrefs.GetInt("max_level");
        // A missing key reads as 0, so a first run, or a zero or negative saved value, falls back
        // to level 1.
        if (max_level < 1)
        {
            max_level = 1;
        }
        Debug.Log(RuntimeServices.op_Addition("max level = ", max_level));
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("no internet connection ");
        }
        else
        {
            user_id = PlayerPrefs.GetInt("user_id");
            // Zero means no id has been saved; a stored id skips the request entirely.
            if (user_id == 0)
            {
                WWWForm form = new WWWForm();
                form.AddField(
                    "phone_id",
                    SystemInfo.deviceUniqueIdentifier);
                WWW download = new WWW(firstrun, form);
                // The coroutine pauses here until the POST request completes.
                yield return download;
                if (!String.IsNullOrEmpty(download.error))
                {
                    Debug.Log(
                        RuntimeServices.op_Addition(RuntimeServices.op_Addition("Error downloading: ", download.error), download.text));
                    // After a failed request the id stays 0 and nothing is saved, so the request
                    // is sent again on the next start.
                    yield break;
                }
                Debug.Log(download.text);
                // The reply is saved as the id only when the text equals the text of its parsed
                // integer.
                if (RuntimeServices.EqualityOperator(download.text, UnityBuiltins.parseInt(download.text).ToString()))
                {
                    PlayerPrefs.SetInt(
                        "user_id",
                        UnityBuiltins.parseInt(download.text));
                    user_id = UnityBuiltins.parseInt(download.text);
                }
            }
        }
    }

    public virtual int getMax_level()
    {
        return max_level;
    }

    /// <summary>
    /// Unboxes the argument to int through the Boo runtime, then stores and returns it.
    /// </summary>
    public virtual int setMax_level(object level)
    {
        max_level = RuntimeServices.UnboxInt32(level);
        return max_level;
    }

    public virtual bool sethelpmain(object level)
    {
        helpmain = RuntimeServices.UnboxBoolean(level);
        return helpmain;
    }

    public virtual int setCurrent_level(object level)
    {
        current_level = RuntimeServices.UnboxInt32(level);
        return current_level;
    }

    public virtual int getCurrent_level()
    {
        return current_level;
    }
}

/*
 * Handles a tap on a menu or level button and routes it by the button's flags. The globalvars
 * object, found by name, supplies a swiping flag that cancels the tap and receives the chosen
 * level. The help flags lead to the "tut1" scene, and the leaderboards flag opens a web page.
 * Level 1 always starts; any other level starts only if it is not above max_level. Starting a
 * level resets score, timer, lives and power-glove state and sets that level's enemy life counts.
 * It then loads "tut1" for level 1, "topit" for levels 5, 9 and 13, and "level" plus the number
 * otherwise.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class levelmenu : MonoBehaviour
{
    /// <summary>
    /// Level number this button starts. Level 1 always plays, and any other level must not exceed
    /// globalvars.max_level.
    /// </summary>
    public int level;

    public AudioClip click;

    /// <summary>
    /// Checked before helplevel and leaderboards, so if several flags are set, only helpmain takes
    /// effect.
    /// </summary>
    public bool helpmain;

    public bool helplevel;

    public bool leaderboards;

    /// <summary>
    /// The hover handlers are empty; only OnMouseUp responds to input.
    /// </summary>
    public virtual void OnMouseEnter()
    {
    }

    public virtual void OnMouseExit()
    {
    }

    /// <summary>
    /// Called when a press that began on this object's collider is released.
    /// </summary>
    public virtual void OnMouseUp()
    {
        // Find looks up the object by exact name, so the surviving globalvars object has to be
        // called "globalvars". Otherwise globl is null and the following GetComponent call throws.
        GameObject globl = GameObject.Find("globalvars");
        // A release that ends a swipe is ignored, so scrolling the menu does not start a level.
        if (!((globalvars)globl.GetComponent(typeof(globalvars))).swiping)
        {
            // From here the tap counts. The sound plays and current_level and levelbeat are
            // written before any other check, so even a locked level or the leaderboard button
            // records its level number.
            audio.PlayOneShot(click);
            ((globalvars)globl.GetComponent(typeof(globalvars))).setCurrent_level(level);
            ((globalvars)globl.GetComponent(typeof(globalvars))).levelbeat = false;
            // Both help flags raise the matching flag on globalvars and load "tut1", leaving
            // lives, score and enemy counts untouched.
            if (helpmain)
            {
                ((globalvars)globl.GetComponent(typeof(globalvars))).helpmain = true;
                Application.LoadLevel("tut1");
            }
            else
            {
                // Reached only when helpmain is false.
                if (helplevel)
                {
                    ((globalvars)globl.GetComponent(typeof(globalvars))).helplevel = true;
                    Application.LoadLevel("tut1");
                }
                else
                {
                    // Opens the page in the external browser instead of loading a scene; no game
                    // state is reset.
                    if (leaderboards)
                        Application.OpenURL("http://www.game-scores.example/#scoreboard");
                    else if (level == 1)
                    {
                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 1;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 1;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                        // Level 1 skips the max_level check and loads "tut1", not a "level1"
                        // scene. Before that it gives enemies 1 and 2 one life each and applies
                        // the five resets every level uses: score 0, timer 123, glove off, three
                        // player lives and glove start time 0.
                        Application.LoadLevel("tut1");
                    }
                    else
                    {
                        // A level above the saved max_level does nothing more. For example, with
                        // max_level 4, a tap on level 5 only plays the click and sets
                        // current_level to 5.
                        if (((globalvars)globl.GetComponent(typeof(globalvars))).max_level >= level)
                        {
                            // The level 2 to 4 blocks only assign values and load nothing. Control
                            // falls through to the level 5 test, whose else branch ends in the
                            // generic load at the bottom.
                            if (level == 2)
                            {
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 1;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                            }
                            // An enemy counter a level does not list keeps its earlier value.
                            // Level 3 sets enemies 1 to 4 and leaves enemies 5 to 7 as they were.
                            if (level == 3)
                            {
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 1;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 1;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                            }
                            // Same as level 3 except that enemy 4 gets three lives.
                            if (level == 4)
                            {
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 1;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                            }
                            // Levels 5, 9 and 13 each sit in an if with an else. Those levels load
                            // "topit", and every other level goes through the else branch to the
                            // next group.
                            if (level == 5)
                            {
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 1;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                // Loading here bypasses the generic "level" load, because that
                                // call sits inside this if's else branch.
                                Application.LoadLevel("topit");
                            }
                            else
                            {
                                // Reached for levels 2 to 4 and 6 and up. The 6, 7 and 8 blocks
                                // are separate ifs, so at most one matches, and all of them
                                // continue to the level 9 test.
                                if (level == 6)
                                {
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 1;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 2;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                }
                                // Trace for level 7 with max_level 7: this block sets its counts
                                // and resets, the 9 and 13 tests fail into their else branches,
                                // and the last line loads "level7".
                                if (level == 7)
                                {
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 1;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 1;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                }
                                // Level 8 is the first level that sets enemy 6.
                                if (level == 8)
                                {
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 1;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 1;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy6lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                }
                                // Level 9 sets only enemies 1 to 3 and then, like level 5, loads
                                // "topit". Enemies 4 to 7 keep the values from earlier plays.
                                if (level == 9)
                                {
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 4;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                    ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                    // This load bypasses the generic load in the same way as the
                                    // level 5 branch.
                                    Application.LoadLevel("topit");
                                }
                                else
                                {
                                    // Reached for every allowed level except 1, 5 and 9.
                                    if (level == 10)
                                    {
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 4;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                    }
                                    // Same as level 10 except that enemy 4 drops to three lives
                                    // and enemy 5 gets four.
                                    if (level == 11)
                                    {
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 4;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                    }
                                    // Level 12 keeps level 11's counts and adds enemy 6 with six
                                    // lives.
                                    if (level == 12)
                                    {
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 2;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 4;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy6lives = 6;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                    }
                                    // Level 13 sets only enemies 1 and 2, at six lives each, and
                                    // its "topit" load bypasses the generic load.
                                    if (level == 13)
                                    {
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 6;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 6;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                        ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                        // As at levels 5 and 9, the generic load in the else
                                        // branch below does not run for this level.
                                        Application.LoadLevel("topit");
                                    }
                                    else
                                    {
                                        // Levels 14 to 16 are the last levels with their own
                                        // counts, and all three go on to the generic load.
                                        if (level == 14)
                                        {
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                        }
                                        // Level 15 gives enemies 1 to 6 between four and six
                                        // lives.
                                        if (level == 15)
                                        {
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy6lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                        }
                                        // Level 16 is the only level that sets enemy 7.
                                        if (level == 16)
                                        {
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy1lives = 2;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy2lives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy3lives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy4lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy5lives = 4;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy6lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).enemy7lives = 6;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).currentscore = 0;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).timer = 123;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglove = false;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).playerlives = 3;
                                            ((globalvars)globl.GetComponent(typeof(globalvars))).powerglovestarttime = 0;
                                        }
                                        // The scene name is built with Boo string addition, so
                                        // level 12 loads "level12". An allowed level above 16 also
                                        // reaches this load, but without any reset of score, lives
                                        // or enemy counts.
                                        Application.LoadLevel(RuntimeServices.op_Addition("level", level));
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

/*
 * Runs an email sign-up screen with an on-screen keyboard and two server calls. OnGUI draws an
 * email field and a cancel button back to level select. It also draws either a submit button or,
 * after a successful sign-up, a verify button. Submit posts the email, device identifier and saved
 * playercamp; a "success" reply saves user_email, swaps submit for verify and shows a confirmation
 * for 8 seconds. Verify posts the device identifier; on "success" it saves verify_email as yes and
 * returns to level select after 5 seconds. Other replies and errors appear in the error text for 5
 * seconds.
 */
using UnityEngine;
using System.Collections;

public class registerform : MonoBehaviour
{
	string email = string.Empty;
	
	/// <summary>
	/// Placeholder shown by the keyboard; if the field holds exactly this text when focused, it is
	/// cleared.
	/// </summary>
	string _default = "Click Here to Enter your Email";
	
	TouchScreenKeyboard keyboard;

	public GUIStyle BigFontStyle;
	public GUIStyle BigFontStyle2;
	
	public GUIStyle BigButtonStyle;
	public GUIStyle BigButtonStyle1;
	public GUIStyle BigButtonStyle2;
	
	public GUIStyle popup;
	
	/// <summary>
	/// Set once the keyboard has been opened for the focused field, so repaints do not reopen it;
	/// cleared when focus leaves the field.
	/// </summary>
	bool keybup = false;
	string signup_url = "http://scores.example/scoreboard/register.php";
	string verify_url = "http://scores.example/scoreboard/checkverify.php";
	public GUIText error;
	public GUIText clickmessage;
	/// <summary>
	/// Holds the boxed click result of the submit button from the latest OnGUI pass; the cast in
	/// the next check reads it back as a bool.
	/// </summary>
	public object submit;
	public bool isButtonVisible;
	public bool showLabel;
	public bool hastyped;
	
	void OnGUI()
	{
		GUI.SetNextControlName ("emailtext");
		
		email = GUI.TextField (new Rect(Screen.width/3.8f,Screen.height/4.26f, Screen.width/1.9f, 
		Screen.height/10.7f),email,200,BigFontStyle2);
		
		if (!isButtonVisible)
		{
			submit = GUI.Button (new Rect(Screen.width/1.42f,Screen.height/2.56f, Screen.width/11.36f, 
		Screen.height/12.8f),"submit",BigButtonStyle);
		
		// Each click starts its own coroutine, so a second click while a request is pending sends
		// another request.
		if ((bool)submit)
		{
		Debug.Log ("Clicked the button with an image  " + email);
		StartCoroutine (sendemail());
		}
		}
		if (GUI.Button (new Rect(Screen.width/1.67f,Screen.height/2.56f, Screen.width/11.36f, 
		Screen.height/12.8f),"cancel",BigButtonStyle1))
		Application.LoadLevel ("level select");
		if (isButtonVisible)
		{
		if (GUI.Button (new Rect(Screen.width/2.03f,Screen.height/2.56f, Screen.width/11.36f, 
		Screen.height/12.8f),"Verify",BigButtonStyle2))
		{
		error.text = "button pressed";
		StartCoroutine (verifyemail());
		}
		}
		
		// Focus is checked only during Repaint, so the keyboard logic runs once per frame instead
		// of once per GUI event.
		if (Event.current.type == EventType.Repaint)
		{
		if (GUI.GetNameOfFocusedControl () == "emailtext")
		{
		
		if (email == _default)
		
		email = string.Empty;
		
		// Overwrites BigFontStyle2, so the field keeps BigFontStyle for the rest of this
		// component's life after first focus.
		BigFontStyle2 = BigFontStyle;
		
		if (!keybup)
		{
		keyboard = TouchScreenKeyboard.Open (string.Empty,TouchScreenKeyboardType.EmailAddress, false, false, false,false,_default);
		TouchScreenKeyboard.hideInput = true;
		keybup = true;
		}	
		}
		else
			keybup = false;
			
		}
		if (showLabel == true)
		GUI.Label (new Rect(Screen.width/3.79f,(Screen.height/64),Screen.width/1.89f,Screen.height/6.4f),
		"Successfully sent. Please check your email.",popup);
	}
	
	public IEnumerator verifyemail()
	{
	
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
		Debug.Log ("no internet connection " + email);
		error.text = "No internet connection ";
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		}
		else
		{
		WWWForm form = new WWWForm();
		
		form.AddField("id", SystemInfo.deviceUniqueIdentifier);
		WWW download = new WWW(verify_url,form);
		yield return download;
		if (!string.IsNullOrEmpty(download.error))
		{
		Debug.Log("Error downloading: " + download.error);
		error.text = download.error;
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		yield break;
		}
		Debug.Log(download.text);
		if (download.text == "success")
		{
		PlayerPrefs.SetString("verify_email", "yes" );
		error.text = "email verified, power ups unlocked";
		yield return new WaitForSeconds(5);
		Application.LoadLevel ("level select");
		}
		
		
		
		else
		{
		error.text = download.text;
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		yield break;
		}
		}
	}
	
	public IEnumerator sendemail()
	{
	
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
		Debug.Log ("no internet connection " + email);
		error.text = "No internet connection ";
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		}
		else
		{
		WWWForm form = new WWWForm();//here you create a new form connection
		form.AddField("email", email);//your passing the address field to the php 
		
		form.AddField("phone_id", SystemInfo.deviceUniqueIdentifier);
		
		form.AddField("camp",PlayerPrefs.GetString("playercamp"));
		
		WWW download = new WWW(signup_url,form);//here we are using a new form link it to our url so it can be read at the destination 
		yield return download;
		if (!string.IsNullOrEmpty(download.error))
		{
		Debug.Log("Error downloading: " + download.error);
		error.text = download.error;
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		yield break;
		}
		Debug.Log(download.text);
		if (download.text == "success")
		{
		PlayerPrefs.SetString("user_email", email );
		isButtonVisible = true;
		showLabel = true;
		yield return new WaitForSeconds(8);
		showLabel = false;
		}
		else
		{
		error.text = download.text;
		yield return new WaitForSeconds(5);
		error.text = string.Empty;
		yield break;
		}
		}
	}
	}

/*
 * Awake asks the host page, if kongregateUnitySupport exists, to start the API and report back to
 * OnKongregateAPILoaded, which replaces the Guest defaults with the user's id, name and token.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[System.Serializable]
public class KongregateScript : MonoBehaviour
{
	public bool isKongregate;

	public int userId;

	public string username;

	public string gameAuthToken;

	public KongregateScript()
	{
		isKongregate = false;
		userId = 0;
		username = "Guest";
		gameAuthToken = string.Empty;
	}

	public void OnKongregateAPILoaded(string userInfoString)
	{
		isKongregate = true;
		// Expects the form id|name|token; a string with fewer than three parts throws when
		// indexed.
		string[] userInfo = userInfoString.Split(new char[1] { '|' });
		userId = UnityBuiltins.parseInt(userInfo[0]);
		username = userInfo[1];
		gameAuthToken = userInfo[2];
	}

	public void Awake()
	{
		Application.ExternalEval(RuntimeServices.op_Addition(RuntimeServices.op_Addition("if(typeof(kongregateUnitySupport) != 'undefined'){", " kongregateUnitySupport.initAPI('MyUnityObject', 'OnKongregateAPILoaded');"), "};"));
	}

	public void Main()
	{
	}
}

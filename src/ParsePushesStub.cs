using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// PUSH NOTIFICATIONS IS NOT SUPPORTED WITHOUT PARSE
/// </summary>
public static class ParsePushesStub
{
	/// <summary>
	/// Handle Parse push notifications here
	/// </summary>
	public static event System.Action<string, Dictionary<string, object>> OnPushReceived = (a, b) => {};
    
	/// <summary>
	/// Does nothing, so callers can invoke it whether or not push notifications are supported.
	/// </summary>
	public static void InitParse()
	{
	}
}

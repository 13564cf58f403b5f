/*
 * Reports the login state, the current login info and the server environment, and raises events on
 * login and logout.
 */
using System;

namespace Autodesk.BIMContent.Inventor.Services;

public interface ILoginService : IDisposable
{
	event EventHandler? OnUserLoggedIn;

	event EventHandler? OnUserLoggedOut;

	bool IsUserLoggedIn();

	LoginInfo? GetLoginInfo();

	ServerEnvironment GetEnvironment();
}

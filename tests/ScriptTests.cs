/*
 * Checks the LongCheerSdk and SDKManager scripts by capturing what they write to Console. Each
 * test builds a script through a helper that runs init with its output discarded, then runs one
 * call under Logged and asserts on the captured text or on the script's state afterward. Java
 * calls appear only as logged "java:" lines, so those lines are what the tests match.
 */
using System;
using System.IO;
using Xunit;

// One class, so that no two tests point Console's output elsewhere at once.
public class ScriptTests
{
	const string LongCheerJava = "java: com.miob.dream.finger.UnityInterFaceActivity.";
	const string ManagerJava = "java: com.dreamwork.unity3d_androidapi.SdkManagerActivity.";

	/// <summary>
	/// Swaps Console.Out for a StringWriter and restores the previous writer in finally, so a
	/// throwing action cannot leave output redirected. It returns everything written meanwhile,
	/// Debug.Log output included.
	/// </summary>
	static string Logged(Action action)
	{
		var console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static LongCheerSdk NewLongCheerSdk()
	{
		var sdk = new LongCheerSdk();
		// Swallows init's own log so that later captures hold only the call under test.
		Logged(sdk.init);
		return sdk;
	}

	static SDKManager NewSDKManager()
	{
		var manager = new SDKManager();
		Logged(manager.init);
		return manager;
	}

	[Fact]
	public void LongCheerPaysAndLogsTheOrderOnlyOnLoginCodeZero()
	{
		var sdk = NewLongCheerSdk();
		Assert.Contains(LongCheerJava + "MioSdkPay(O-17, 600, http://pay, gem)", Logged(() => sdk.setPayShop("O-17", 600, "http://pay", "gem")));
		Assert.Contains("执行购买O-17:600:http://pay", Logged(() => sdk.setLoginLongCheer("0")));
		Assert.DoesNotContain("执行购买", Logged(() => sdk.setLoginLongCheer("1")));
		// A non-numeric login code throws FormatException; it runs inside Logged so anything
		// printed before the throw stays out of the test output.
		Logged(() => Assert.Throws<FormatException>(() => sdk.setLoginLongCheer("ok")));
	}

	[Fact]
	public void LongCheerLogsIn()
	{
		var sdk = NewLongCheerSdk();
		Assert.Contains(LongCheerJava + "MioSdkLogin()", Logged(sdk.Login));
	}

	[Fact]
	public void LongCheerChecksUpgrade()
	{
		var sdk = NewLongCheerSdk();
		Assert.Contains(LongCheerJava + "MioSdkCheckUpgrade(2)", Logged(() => sdk.Upgrade(2)));
	}

	[Fact]
	public void LongCheerKeepsThePurchaseResult()
	{
		var sdk = NewLongCheerSdk();
		Logged(() => sdk.sendBuySuccessedLongCheer("ok"));
		Assert.Equal("ok", sdk.getBuySuccessed());
	}

	[Fact]
	public void ManagerLogsInUntilASessionOrFlagMarksItLoggedIn()
	{
		var manager = NewSDKManager();
		Assert.Contains(ManagerJava + "Login()", Logged(manager.Login));
		Logged(() => manager.setPlaySessionID("s-42"));
		// Once a session ID is set, Login makes no Java call at all.
		Assert.DoesNotContain("java:", Logged(manager.Login));
		var flagged = NewSDKManager();
		Logged(() => flagged.setLogined("1"));
		Assert.DoesNotContain("java:", Logged(flagged.Login));
	}

	[Fact]
	public void ManagerExitResetsTheSession()
	{
		var manager = NewSDKManager();
		Logged(() => manager.setPlaySessionID("s-42"));
		Assert.Contains(ManagerJava + "exit(1)", Logged(() => manager.exit(1)));
		Assert.Equal("-1", manager.getPlaySessionID());
		Assert.Contains(ManagerJava + "Login()", Logged(manager.Login));
	}

	[Fact]
	public void ManagerPaysWithTheProductIdFirstAndKeepsTheResult()
	{
		var manager = NewSDKManager();
		manager.productId = "P-9";
		// 9000000000 is beyond int range, so this checks that the id reaches the Java call whole
		// as a long.
		Assert.Contains(ManagerJava + "setPayId(9000000000)", Logged(() => manager.setPayID(9000000000L)));
		Assert.Contains(ManagerJava + "payCenter(P-9, gem, 600, 800, shiny)", Logged(() => manager.payShop("gem", 600, 800, "shiny")));
		Logged(() => manager.sendBuySuccessed("ok"));
		Assert.Equal("ok", manager.getBuySuccessed());
	}

	[Fact]
	public void ManagerTrimsThePlayType()
	{
		var manager = NewSDKManager();
		manager.setPlayType(" vip ");
		// Both the leading and the trailing space are removed.
		Assert.Equal("vip", manager.type);
	}
}

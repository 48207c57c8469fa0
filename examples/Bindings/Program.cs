// The host's part of the Galvorio bindings: plays the SDK's Java side through the stand-in's
// JavaHost, then uses the bindings as an app would and prints what the Java side computed.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Com.Galvorio.Torrelio.Stats;
using Galvorio.Agconnect;
using Galvorio.Agconnect.Core;
using Galvorio.Agconnect.Core.Service;
using Galvorio.Agconnect.Core.Service.Auth;
using Galvorio.Hianalytics.Ab.Bc.Ik.Cd;
using Galvorio.Hianalytics.Ab.Cd.Bc;
using Galvorio.Torrelio.Push.Utils.Ha;
using StandIn;
using Task = Galvorio.Hmf.Tasks.Task;

// Java side: a bc object answering from its input, and an ab object whose run() records that it ran.
const string input = "shop-42";
// Each handler is keyed by the Java method name, a dot and its JNI signature, and gets the call's
// arguments as a. With input "shop-42" they answer ab() = "SHOP-42", ab("visitor") =
// "visitor@shop-42", bc() = "24-pohs", cd() = "shop" and de() = 7.
var bcHandle = JavaHost.NewObject ("com/galvorio/hianalytics/ab/cd/bc/bc", new () {
	["ab.()Ljava/lang/String;"] = a => input.ToUpperInvariant (),
	["ab.(Ljava/lang/String;)Ljava/lang/String;"] = a => $"{JavaHost.Text (a [0])}@{input}",
	["bc.()Ljava/lang/String;"] = a => new string (input.Reverse ().ToArray ()),
	["cd.()Ljava/lang/String;"] = a => input.Split ('-') [0],
	["de.()I"] = a => input.Length,
});
var runs = 0;
// The handler bumps runs, which the lambda captures, so the count printed after job.Run () shows
// whether the call crossed to Java.
var abHandle = JavaHost.NewObject ("com/galvorio/hianalytics/ab/bc/ik/cd/ab", new () {
	["run.()V"] = a => ++runs,
});

// App side: the analytics binding.
var bc = Java.Lang.Object.GetObject<Bc> (bcHandle, JniHandleOwnership.TransferLocalRef)!;
Console.WriteLine ($"bc: ab() = {bc.Ab ()}, ab(\"visitor\") = {bc.Ab ("visitor")}, bc() = {bc.InvokeBc ()}, cd() = {bc.Cd ()}, de() = {bc.De ()}");
var job = Java.Lang.Object.GetObject<IAb> (abHandle, JniHandleOwnership.TransferLocalRef)!;
job.Run ();
Console.WriteLine ($"ab: run() ran on the Java side {runs} time(s)");
// Disposing at the end of scope releases the wrapper's reference to the Java BuildConfig object;
// the printed fields are static and are read without it.
using var config = new BuildConfig ();
Console.WriteLine ($"new BuildConfig (): Java object of class {JNIEnv.GetClassNameFromInstance (config.Handle)}, APPLICATION_ID = {BuildConfig.ApplicationId}, BUILD_TYPE = {BuildConfig.BuildType}, DEBUG = {BuildConfig.Debug}, VERSION_CODE = {BuildConfig.VersionCode}");

// Java side of the agconnect part: options read from a config, services, and tasks with their result.
static IntPtr NewTask (object result) => JavaHost.NewObject ("com/galvorio/hmf/tasks/Task", new () { ["getResult.()Ljava/lang/Object;"] = a => result });
static IntPtr Named (string className, string name) => JavaHost.NewObject (className, new () { ["toString.()Ljava/lang/String;"] = a => name });
var context = JavaHost.NewObject ("android/content/Context", new ());
var values = new Dictionary<string, string> { ["client/app_id"] = "106452", ["agcgw/port"] = "443", ["push/enabled"] = "true" };
// Converts the Java key to text and looks it up; a missing key gives null, which the getters below
// turn into their defaults.
string? Value (object? key) => values.GetValueOrDefault (JavaHost.Text (key)!);
// Getters without a default treat a missing key as null, "0" or false. Those with a default return
// it as passed, so GetInt ("timeout", 30) = 30, while "agcgw/port" parses to 443 and the
// identifier reads "app-106452".
var optionsHandle = JavaHost.NewObject ("com/galvorio/agconnect/AGConnectOptions", new () {
	["getContext.()Landroid/content/Context;"] = a => context,
	["getIdentifier.()Ljava/lang/String;"] = a => "app-" + values ["client/app_id"],
	["getPackageName.()Ljava/lang/String;"] = a => "com.example.shop",
	["getRoutePolicy.()Lcom/galvorio/agconnect/AGCRoutePolicy;"] = a => Named ("com/galvorio/agconnect/AGCRoutePolicy", "GERMANY"),
	["getString.(Ljava/lang/String;)Ljava/lang/String;"] = a => Value (a [0]),
	["getString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"] = a => Value (a [0]) ?? JavaHost.Text (a [1]),
	["getInt.(Ljava/lang/String;)I"] = a => int.Parse (Value (a [0]) ?? "0"),
	["getInt.(Ljava/lang/String;I)I"] = a => Value (a [0]) is string v ? int.Parse (v) : a [1],
	["getBoolean.(Ljava/lang/String;)Z"] = a => Value (a [0]) == "true",
	["getBoolean.(Ljava/lang/String;Z)Z"] = a => Value (a [0]) is string v ? v == "true" : a [1],
});
// The Java boolean arrives boxed; true yields "fresh.agc.example.com" and false
// "cached.agc.example.com", each wrapped in a Task whose getResult returns it.
var endpointHandle = JavaHost.NewObject ("com/galvorio/agconnect/core/service/EndpointService", new () {
	["getEndpointDomain.(Z)Lcom/galvorio/hmf/tasks/Task;"] = a => NewTask (((bool) a [0]! ? "fresh." : "cached.") + "agc.example.com"),
});
var initialized = new List<string> ();
// Initialize records the class name of the context Java received, so the printout can show that
// the context was passed through.
var registrarHandle = JavaHost.NewObject ("com/galvorio/agconnect/core/ServiceRegistrar", new () {
	["getServices.(Landroid/content/Context;)Ljava/util/List;"] = a => JavaHost.NewList (Named ("com/galvorio/agconnect/core/AgcService", "AuthService"), Named ("com/galvorio/agconnect/core/AgcService", "CredentialsService")),
	["initialize.(Landroid/content/Context;)V"] = a => { initialized.Add (JNIEnv.GetClassNameFromInstance ((IntPtr) a [0]!)); return null; },
});

// App side, job 1: options and services.
var options = Java.Lang.Object.GetObject<IAGConnectOptions> (optionsHandle, JniHandleOwnership.TransferLocalRef)!;
Console.WriteLine ($"options: context {JNIEnv.GetClassNameFromInstance (options.Context!.Handle)}, identifier {options.Identifier}, package {options.PackageName}, route policy {options.RoutePolicy}");
// GetString ("region", "EU") finds no key and falls back to "EU"; GetBoolean ("debug", true)
// returns true for the same reason.
Console.WriteLine ($"options: GetString (app_id) = {options.GetString ("client/app_id")}, GetString (region, \"EU\") = {options.GetString ("region", "EU")}, GetInt (port) = {options.GetInt ("agcgw/port")}, GetInt (timeout, 30) = {options.GetInt ("timeout", 30)}, GetBoolean (push) = {options.GetBoolean ("push/enabled")}, GetBoolean (debug, true) = {options.GetBoolean ("debug", true)}");
var endpoint = Java.Lang.Object.GetObject<IEndpointService> (endpointHandle, JniHandleOwnership.TransferLocalRef)!;
Console.WriteLine ($"endpoint: GetEndpointDomain (true) = {endpoint.GetEndpointDomain (true)!.Result}, (false) = {endpoint.GetEndpointDomain (false)!.Result}");
var registrar = Java.Lang.Object.GetObject<IServiceRegistrar> (registrarHandle, JniHandleOwnership.TransferLocalRef)!;
var services = registrar.GetServices (options.Context)!;
registrar.Initialize (options.Context);
Console.WriteLine ($"registrar: GetServices = [{string.Join (", ", services)}] as {services [0].GetType ().Name}; Initialize reached Java with {initialized [0]}");

// Java side of the auth part: a token, providers handing it in tasks, listeners called on a change.
long now = 1_700_000_000;
// The token getters read now at each call, so while it is unchanged IssuedAt = 1_700_000_000,
// NotBefore = 1_699_999_940 and Expiration = 1_700_003_600.
IntPtr NewToken (string text) => JavaHost.NewObject ("com/galvorio/agconnect/core/service/auth/Token", new () {
	["getTokenString.()Ljava/lang/String;"] = a => text,
	["getIssuedAt.()J"] = a => now,
	["getNotBefore.()J"] = a => now - 60,
	["getExpiration.()J"] = a => now + 3600,
});
// Shared by both providers: the no-argument overload always hands back "tok-cached", and the
// boolean one gives "tok-refreshed" for true and "tok-cached" for false.
var tokens = new Dictionary<string, Func<object?[], object?>> {
	["getTokens.()Lcom/galvorio/hmf/tasks/Task;"] = a => NewTask (NewToken ("tok-cached")),
	["getTokens.(Z)Lcom/galvorio/hmf/tasks/Task;"] = a => NewTask (NewToken ((bool) a [0]! ? "tok-refreshed" : "tok-cached")),
};
var credentialsHandle = JavaHost.NewObject ("com/galvorio/agconnect/core/service/auth/CredentialsProvider", tokens);
var listeners = new List<IntPtr> ();
// new (tokens) copies both getTokens handlers into this table before the entries below are added;
// addTokenListener appends the listener handle, and removeTokenListener removes by handle value.
var authHandle = JavaHost.NewObject ("com/galvorio/agconnect/core/service/auth/AuthProvider", new (tokens) {
	["getUid.()Ljava/lang/String;"] = a => "uid-314",
	["addTokenListener.(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V"] = a => { listeners.Add ((IntPtr) a [0]!); return null; },
	["removeTokenListener.(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V"] = a => listeners.Remove ((IntPtr) a [0]!),
});
void TokenChanged (string token)
{
	var snapshot = JavaHost.NewObject ("com/galvorio/agconnect/core/service/auth/TokenSnapshot", new () {
		["getState.()Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot$State;"] = a => Named ("com/galvorio/agconnect/core/service/auth/TokenSnapshot$State", "TOKEN_UPDATED"),
		["getToken.()Ljava/lang/String;"] = a => token,
	});
	// Iterates a copy, so a listener that adds or removes listeners from inside onChanged cannot
	// break the enumeration with an InvalidOperationException.
	foreach (var listener in listeners.ToArray ())
		JavaHost.Call (listener, "onChanged", "(Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot;)V", snapshot);
}

// App side, job 2: tokens, a .NET token listener, and a .NET custom credentials provider.
string Describe (Task? task)
{
	// Rewraps the task's result handle as IToken without transfer, since the Result object still
	// holds that reference; a null task or result throws here.
	var token = Java.Lang.Object.GetObject<IToken> (task!.Result!.Handle, JniHandleOwnership.DoNotTransfer)!;
	return $"{token.TokenString} (issued {token.IssuedAt}, not before {token.NotBefore}, expires {token.Expiration})";
}
var auth = Java.Lang.Object.GetObject<IAuthProvider> (authHandle, JniHandleOwnership.TransferLocalRef)!;
var credentials = Java.Lang.Object.GetObject<ICredentialsProvider> (credentialsHandle, JniHandleOwnership.TransferLocalRef)!;
// auth.Tokens uses the no-argument overload and yields "tok-cached"; GetTokens (true) yields
// "tok-refreshed".
Console.WriteLine ($"auth: uid {auth.Uid}; Tokens = {Describe (auth.Tokens)}; GetTokens (true) = {Describe (auth.GetTokens (true))}");
Console.WriteLine ($"credentials: Tokens = {Describe (credentials.Tokens)}; GetTokens (true) = {Describe (credentials.GetTokens (true))}");
using var printer = new TokenPrinter ();
auth.AddTokenListener (printer);
TokenChanged ("tok-1");
// Holds the count after the one TokenChanged that runs while printer is registered; the later
// difference counts only the calls made after RemoveTokenListener.
var whileAdded = printer.Calls;
auth.RemoveTokenListener (printer);
TokenChanged ("tok-2");
Console.WriteLine ($"listener: {whileAdded} call(s) while added, {printer.Calls - whileAdded} after RemoveTokenListener");
using var custom = new AppCredentials (credentials);
// Calling getTokens (true) through the Java side of custom reaches AppCredentials.GetTokens, which
// sets Forced and returns the SDK's forced task, so the token text read below is "tok-refreshed".
var javaTask = (IntPtr) JavaHost.Call (custom.Handle, "getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;", true)!;
var javaToken = (IntPtr) JavaHost.Call (javaTask, "getResult", "()Ljava/lang/Object;")!;
Console.WriteLine ($"custom provider: Java called getTokens (true) on it (forced: {custom.Forced}) and got {JavaHost.Text (JavaHost.Call (javaToken, "getTokenString", "()Ljava/lang/String;"))}");

// Job 3, push analytics: Java reports to a .NET analytics object, and .NET reports to a Java one.
var bundle = JavaHost.NewObject ("android/os/Bundle", new ());
using var reporter = new PushReporter ();
// Java calls report on the .NET PushReporter, whose Report prints the received types and
// "push_opened".
JavaHost.Call (reporter.Handle, "report", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)V", context, "push_opened", bundle);
var javaAnalytics = Java.Lang.Object.GetObject<IPushBaseAnalytics> (JavaHost.NewObject ("com/galvorio/torrelio/push/utils/ha/PushBaseAnalytics", new () {
	["report.(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)V"] = a => {
		Console.WriteLine ($"push, Java side: report ({JNIEnv.GetClassNameFromInstance ((IntPtr) a [0]!)}, {JavaHost.Text (a [1])}, {JNIEnv.GetClassNameFromInstance ((IntPtr) a [2]!)})");
		return null;
	},
}), JniHandleOwnership.TransferLocalRef)!;
// Goes the other way: the binding's Report passes the context, "push_received" as a new Java
// string and the bundle handle, and the Java handler prints their class names. The bundle is
// wrapped with DoNotTransfer because the bundle variable still holds its handle.
javaAnalytics.Report (options.Context, "push_received", Java.Lang.Object.GetObject<Bundle> (bundle, JniHandleOwnership.DoNotTransfer));

sealed class TokenPrinter : Java.Lang.Object, IOnTokenListener {
	/// <summary>
	/// Counts onChanged calls so that the main code can compare the count before and after
	/// RemoveTokenListener.
	/// </summary>
	public int Calls;

	public void OnChanged (ITokenSnapshot? snapshot)
	{
		Calls++;
		Console.WriteLine ($"listener: onChanged, state {snapshot!.State}, token {snapshot.Token}");
	}
}

sealed class AppCredentials (ICredentialsProvider sdk) : Java.Lang.Object, ICustomCredentialsProvider {
	/// <summary>
	/// Null until Java first calls GetTokens; after that it holds the last forceRefresh value
	/// received.
	/// </summary>
	public bool? Forced;

	public Task? GetTokens (bool forceRefresh)
	{
		Forced = forceRefresh;
		// Forced refreshes go to the SDK provider's GetTokens (true); otherwise its cached Tokens
		// task is reused.
		return forceRefresh ? sdk.GetTokens (true) : sdk.Tokens;
	}
}

sealed class PushReporter : Java.Lang.Object, IPushBaseAnalytics {
	/// <summary>
	/// context?. and bundle?. print an empty slot instead of throwing when Java passes null.
	/// </summary>
	public void Report (Context? context, string? eventId, Bundle? bundle)
		=> Console.WriteLine ($"push, .NET side: Report ({context?.GetType ().Name}, {eventId}, {bundle?.GetType ().Name})");
}

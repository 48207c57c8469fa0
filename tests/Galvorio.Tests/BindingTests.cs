/*
 * Tests .NET bindings of Java classes by building Java objects in JavaHost whose methods are
 * lambdas keyed by "name.descriptor" in JNI signature form. It then checks calls in both
 * directions. Calls made through the .NET peers must reach the right lambda overload with the
 * right arguments. Java calls made with JavaHost.Call must reach .NET classes that implement the
 * binding interfaces. Wrap, Peer, NewTask, NewToken, Provider and TokenChanged build the Java
 * side, and the nested classes record what Java hands them.
 */
using System;
using System.Collections.Generic;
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
using Xunit;
using Task = Galvorio.Hmf.Tasks.Task;

namespace Galvorio.Tests {
	// The bindings run on the stand-in's Java objects, which are process-wide: one class, run in turn.
	public class BindingTests {
		/// <summary>
		/// JNI type descriptors, pasted into method keys and call signatures so that each key names
		/// one exact overload.
		/// </summary>
		const string TaskType = "Lcom/galvorio/hmf/tasks/Task;";
		const string Auth = "com/galvorio/agconnect/core/service/auth/";
		const string OnChanged = "(L" + Auth + "TokenSnapshot;)V";
		const string Report = "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)V";

		/// <summary>
		/// Counts how many times Java has invoked run on it.
		/// </summary>
		sealed class Runner : Java.Lang.Object, IAb {
			public int Runs;
			public void Run () => Runs++;
		}

		/// <summary>
		/// Keeps every snapshot Java delivers, in order, including null ones.
		/// </summary>
		sealed class Listener : Java.Lang.Object, IOnTokenListener {
			public readonly List<ITokenSnapshot?> Snapshots = new ();
			public void OnChanged (ITokenSnapshot? p0) => Snapshots.Add (p0);
		}

		/// <summary>
		/// Forwards to the Java credentials provider: true asks it for fresh tokens through
		/// GetTokens(true), false returns its Tokens property.
		/// </summary>
		sealed class Custom (ICredentialsProvider sdk) : Java.Lang.Object, ICustomCredentialsProvider {
			public Task? GetTokens (bool p0) => p0 ? sdk.GetTokens (true) : sdk.Tokens;
		}

		/// <summary>
		/// Keeps only the arguments of the most recent report call.
		/// </summary>
		sealed class Reporter : Java.Lang.Object, IPushBaseAnalytics {
			public (Context?, string?, Bundle?) Received;
			public void Report (Context? p0, string? p1, Bundle? p2) => Received = (p0, p1, p2);
		}

		/// <summary>
		/// Creates the Java object and returns its .NET peer; TransferLocalRef hands the local
		/// reference from NewObject over to the peer.
		/// </summary>
		static T Wrap<T> (string className, Dictionary<string, Func<object?[], object?>> methods) where T : class, IJavaObject
			=> Java.Lang.Object.GetObject<T> (JavaHost.NewObject (className, methods), JniHandleOwnership.TransferLocalRef)!;

		/// <summary>
		/// Resolves a handle owned elsewhere without taking it over; the tests show that a handle
		/// which already has a peer yields that same .NET object.
		/// </summary>
		static T Peer<T> (object? handle) where T : class, IJavaObject
			=> Java.Lang.Object.GetObject<T> ((IntPtr) handle!, JniHandleOwnership.DoNotTransfer)!;

		/// <summary>
		/// A Java task whose getResult returns the given value.
		/// </summary>
		static IntPtr NewTask (object result)
			=> JavaHost.NewObject ("com/galvorio/hmf/tasks/Task", new () { ["getResult.()Ljava/lang/Object;"] = a => result });

		/// <summary>
		/// The fixed times 1, 2 and 3 are checked later through the binding's IssuedAt, NotBefore
		/// and Expiration.
		/// </summary>
		static IntPtr NewToken (string text) => JavaHost.NewObject (Auth + "Token", new () {
			["getTokenString.()Ljava/lang/String;"] = a => text,
			["getIssuedAt.()J"] = a => 1L,
			["getNotBefore.()J"] = a => 2L,
			["getExpiration.()J"] = a => 3L,
		});

		/// <summary>
		/// Reads the task's result through the binding and views it as a token.
		/// </summary>
		static IToken TokenOf (Task? task) => Peer<IToken> (task!.Result!.Handle);

		// A Java auth or credentials provider, which keeps its listeners.
		static T Provider<T> (string className, List<IntPtr> listeners) where T : class, IJavaObject => Wrap<T> (Auth + className, new () {
			// The parameterless getTokens always yields "cached"; the boolean overload yields
			// "forced" for true.
			["getTokens.()" + TaskType] = a => NewTask (NewToken ("cached")),
			["getTokens.(Z)" + TaskType] = a => NewTask (NewToken ((bool) a [0]! ? "forced" : "cached")),
			["getUid.()Ljava/lang/String;"] = a => "uid",
			["addTokenListener.(L" + Auth + "OnTokenListener;)V"] = a => { listeners.Add ((IntPtr) a [0]!); return null; },
			["removeTokenListener.(L" + Auth + "OnTokenListener;)V"] = a => listeners.Remove ((IntPtr) a [0]!),
		});

		/// <summary>
		/// Plays the Java side firing a token change: it builds a snapshot and calls onChanged on
		/// every stored listener handle.
		/// </summary>
		static void TokenChanged (List<IntPtr> listeners, object state, string token)
		{
			var snapshot = JavaHost.NewObject (Auth + "TokenSnapshot", new () {
				["getState.()L" + Auth + "TokenSnapshot$State;"] = a => state,
				["getToken.()Ljava/lang/String;"] = a => token,
			});
			// Iterating over a copy keeps the loop valid if a listener is added or removed while
			// it runs.
			foreach (var listener in listeners.ToArray ())
				JavaHost.Call (listener, "onChanged", OnChanged, snapshot);
		}

		[Fact]
		public void AnalyticsObjectsOfJavaAreUsedThroughTheBinding ()
		{
			// bc() is reached through InvokeBc, because C# forbids a member with the same name as
			// its enclosing type Bc.
			var bc = Wrap<Bc> ("com/galvorio/hianalytics/ab/cd/bc/bc", new () {
				["ab.()Ljava/lang/String;"] = a => "ab",
				["ab.(Ljava/lang/String;)Ljava/lang/String;"] = a => "ab " + JavaHost.Text (a [0]),
				["bc.()Ljava/lang/String;"] = a => "bc",
				["cd.()Ljava/lang/String;"] = a => "cd",
				["de.()I"] = a => 7,
			});
			var runs = 0;
			var job = Wrap<IAb> ("com/galvorio/hianalytics/ab/bc/ik/cd/ab", new () { ["run.()V"] = a => ++runs });

			job.Run ();

			// The two ab overloads reach separate lambdas, and "x" arrives in Java as a string.
			Assert.Equal (["ab", "ab x", "bc", "cd"], new [] { bc.Ab (), bc.Ab ("x"), bc.InvokeBc (), bc.Cd () });
			Assert.Equal (7, bc.De ());
			Assert.Equal (1, runs);
		}

		[Fact]
		public void StringArgumentsCrossAsJavaStringsAndNullAsANullReference ()
		{
			var seen = new List<string?> ();
			// Records the Java class of the argument, or null for a null reference, and returns
			// the same reference back.
			object? Echo (object?[] a)
			{
				seen.Add ((IntPtr) a [0]! == IntPtr.Zero ? null : JNIEnv.GetClassNameFromInstance ((IntPtr) a [0]!));
				return a [0];
			}
			var bc = Wrap<Bc> ("com/galvorio/hianalytics/ab/cd/bc/bc", new () { ["ab.(Ljava/lang/String;)Ljava/lang/String;"] = Echo });
			var options = Wrap<IAGConnectOptions> ("com/galvorio/agconnect/AGConnectOptions", new () { ["getString.(Ljava/lang/String;)Ljava/lang/String;"] = Echo });
			using var reporter = new Reporter ();
			// Starts from a non-null value, so that the later null check proves report really ran.
			reporter.Received.Item2 = "not called";

			Assert.Equal ("café", bc.Ab ("café"));
			Assert.Null (bc.Ab (null));
			Assert.Null (options.GetString (null));
			// Java passes null references for all three arguments, including the string.
			JavaHost.Call (reporter.Handle, "report", Report, IntPtr.Zero, null, IntPtr.Zero);

			// One entry for each Echo call: "café" arrived as a java.lang.String, and both null
			// arguments arrived as null references.
			Assert.Equal (["java.lang.String", null, null], seen);
			Assert.Equal ((null, null, null), reporter.Received);
		}

		[Fact]
		public void AJavaObjectOfAnotherClassIsRefusedByTheInvokersCheck ()
		{
			// A Java object with no methods, of a class none of the interfaces below belong to.
			var other = JavaHost.NewObject ("com/galvorio/hianalytics/ab/cd/bc/de", new ());

			// Asking for a peer of the wrong interface throws, and the message names the Java
			// class in dotted form.
			var e = Assert.Throws<InvalidCastException> (() => Peer<IAb> (other));
			Assert.Contains ("'com.galvorio.hianalytics.ab.cd.bc.de'", e.Message);
			Assert.Throws<InvalidCastException> (() => Peer<IAGConnectOptions> (other));
			Assert.Throws<InvalidCastException> (() => Peer<IPushBaseAnalytics> (other));
		}

		[Fact]
		public void JavaCallingRunReachesTheDotNetImplementation ()
		{
			using var runner = new Runner ();

			// Java invokes run on the .NET object's Java handle, which must land in Runner.Run.
			JavaHost.Call (runner.Handle, "run", "()V");

			Assert.Equal (1, runner.Runs);
		}

		[Fact]
		public void TheBuildConfigConstructorCreatesItsJavaObject ()
		{
			// Constructing the .NET class creates its Java instance, and Peer resolves that handle
			// back to the same .NET object.
			using var config = new BuildConfig ();

			Assert.Equal ("com.galvorio.torrelio.stats.BuildConfig", JNIEnv.GetClassNameFromInstance (config.Handle));
			Assert.Same (config, Peer<BuildConfig> (config.Handle));
		}

		[Fact]
		public void AgconnectOptionsAndServicesAreReadFromJava ()
		{
			// Objects with no methods serve only as identities to compare peers against.
			var context = JavaHost.NewObject ("android/content/Context", new ());
			var policy = JavaHost.NewObject ("com/galvorio/agconnect/AGCRoutePolicy", new ());
			var service = JavaHost.NewObject ("com/galvorio/agconnect/core/AgcService", new ());
			var options = Wrap<IAGConnectOptions> ("com/galvorio/agconnect/AGConnectOptions", new () {
				["getContext.()Landroid/content/Context;"] = a => context,
				["getIdentifier.()Ljava/lang/String;"] = a => "id",
				["getPackageName.()Ljava/lang/String;"] = a => "com.example",
				["getRoutePolicy.()Lcom/galvorio/agconnect/AGCRoutePolicy;"] = a => policy,
			});
			var endpoint = Wrap<IEndpointService> ("com/galvorio/agconnect/core/service/EndpointService", new () {
				["getEndpointDomain.(Z)" + TaskType] = a => NewTask ((bool) a [0]! ? "fresh.example" : "cached.example"),
			});
			Context? initialized = null;
			// initialize stores the peer of the context it was handed, so the test can compare it
			// with what options.Context gave.
			var registrar = Wrap<IServiceRegistrar> ("com/galvorio/agconnect/core/ServiceRegistrar", new () {
				["getServices.(Landroid/content/Context;)Ljava/util/List;"] = a => JavaHost.NewList (service),
				["initialize.(Landroid/content/Context;)V"] = a => initialized = Peer<Context> (a [0]),
			});

			registrar.Initialize (options.Context);

			// Peers for one Java handle resolve to the same .NET object, which is why Assert.Same
			// holds.
			Assert.Same (Peer<Context> (context), options.Context);
			Assert.Same (options.Context, initialized);
			Assert.Equal (("id", "com.example"), (options.Identifier, options.PackageName));
			Assert.Same (Peer<AGCRoutePolicy> (policy), options.RoutePolicy);
			// true selects "fresh.example"; the task's result is a Java string, read through
			// ToString.
			Assert.Equal ("fresh.example", endpoint.GetEndpointDomain (true)!.Result!.ToString ());
			Assert.Same (Peer<AgcService> (service), Assert.Single (registrar.GetServices (options.Context)!));
		}

		[Fact]
		public void OverloadsReachTheirOwnJavaMethodsAndTheDefaultReachesJava ()
		{
			// Each overload has its own key, so a call that reached the wrong overload would
			// return the other value.
			var options = Wrap<IAGConnectOptions> ("com/galvorio/agconnect/AGConnectOptions", new () {
				["getString.(Ljava/lang/String;)Ljava/lang/String;"] = a => "1 " + JavaHost.Text (a [0]),
				["getString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;"] = a => "2 " + JavaHost.Text (a [0]) + " " + JavaHost.Text (a [1]),
				["getInt.(Ljava/lang/String;)I"] = a => 1,
				["getInt.(Ljava/lang/String;I)I"] = a => 2000 + (int) a [1]!,
				["getBoolean.(Ljava/lang/String;)Z"] = a => false,
				["getBoolean.(Ljava/lang/String;Z)Z"] = a => a [1],
			});

			Assert.Equal (("1 k", "2 k d"), (options.GetString ("k"), options.GetString ("k", "d")));
			// The two-argument getInt adds 2000 to its second argument: 2000 + 7 = 2007.
			Assert.Equal ((1, 2007), (options.GetInt ("k"), options.GetInt ("k", 7)));
			// The default passed in reaches Java and is returned as given.
			Assert.Equal ((false, true), (options.GetBoolean ("k"), options.GetBoolean ("k", true)));
		}

		[Fact]
		public void TokensComeInJavaTasksAndJavaCallsTheDotNetAuthCode ()
		{
			var listeners = new List<IntPtr> ();
			var auth = Provider<IAuthProvider> ("AuthProvider", listeners);
			// The sdk provider gets a throwaway listener list, because only auth's listeners are
			// fired.
			var sdk = Provider<ICredentialsProvider> ("CredentialsProvider", new ());
			var state = JavaHost.NewObject (Auth + "TokenSnapshot$State", new ());
			using var listener = new Listener ();
			using var custom = new Custom (sdk);

			// Java's addTokenListener stores the listener's handle in listeners, so TokenChanged
			// can reach it.
			auth.AddTokenListener (listener);
			TokenChanged (listeners, state, "changed");
			// Java calls Custom.GetTokens(true), which asks sdk for fresh tokens and hands back
			// the Java task; getResult then yields the "forced" token.
			var javaTask = JavaHost.Call (custom.Handle, "getTokens", "(Z)" + TaskType, true);
			var javaToken = JavaHost.Call ((IntPtr) javaTask!, "getResult", "()Ljava/lang/Object;");

			var token = TokenOf (auth.Tokens);
			Assert.Equal (("cached", 1L, 2L, 3L), (token.TokenString, token.IssuedAt, token.NotBefore, token.Expiration));
			Assert.Equal ("forced", TokenOf (auth.GetTokens (true)).TokenString);
			Assert.Equal ("cached", TokenOf (sdk.Tokens).TokenString);
			Assert.Equal ("uid", auth.Uid);
			// One TokenChanged call delivers exactly one snapshot.
			var snapshot = Assert.Single (listener.Snapshots)!;
			Assert.Equal ("changed", snapshot.Token);
			Assert.Same (Peer<TokenSnapshotState> (state), snapshot.State);
			// The token Java received from the .NET code is readable on the Java side.
			Assert.Equal ("forced", JavaHost.Text (JavaHost.Call ((IntPtr) javaToken!, "getTokenString", "()Ljava/lang/String;")));
		}

		[Fact]
		public void ARemovedListenerGetsNoFurtherCalls ()
		{
			var listeners = new List<IntPtr> ();
			var auth = Provider<IAuthProvider> ("AuthProvider", listeners);
			var state = JavaHost.NewObject (Auth + "TokenSnapshot$State", new ());
			using var kept = new Listener ();
			using var removed = new Listener ();

			auth.AddTokenListener (kept);
			auth.AddTokenListener (removed);
			// Removal matches by handle value, so the assertions below also show that the same
			// listener crosses as the same handle on both calls.
			auth.RemoveTokenListener (removed);
			TokenChanged (listeners, state, "changed");

			Assert.Single (kept.Snapshots);
			Assert.Empty (removed.Snapshots);
		}

		[Fact]
		public void PushReportsCrossFromJavaToDotNetAndBack ()
		{
			var context = JavaHost.NewObject ("android/content/Context", new ());
			var bundle = JavaHost.NewObject ("android/os/Bundle", new ());
			object?[]? javaReceived = null;
			// Stores peers of the context and bundle and the Java string's text, for comparison
			// with what .NET sent.
			var java = Wrap<IPushBaseAnalytics> ("com/galvorio/torrelio/push/utils/ha/PushBaseAnalytics", new () {
				["report." + Report] = a => javaReceived = [Peer<Context> (a [0]), JavaHost.Text (a [1]), Peer<Bundle> (a [2])],
			});
			using var reporter = new Reporter ();

			// Java to .NET: the Reporter records the arguments.
			JavaHost.Call (reporter.Handle, "report", Report, context, "opened", bundle);
			// .NET to Java: the binding's Report reaches the lambda above.
			java.Report (Peer<Context> (context), "received", Peer<Bundle> (bundle));

			Assert.Equal ((Peer<Context> (context), "opened", Peer<Bundle> (bundle)), reporter.Received);
			Assert.Equal ([Peer<Context> (context), "received", Peer<Bundle> (bundle)], javaReceived);
		}
	}
}

/*
 * Declares the C# side of several Java interfaces so that managed code can call Java objects
 * through them, and Java can call managed objects that implement them. Each interface and member
 * carries a Register attribute. It names the Java type or method, its JNI signature and the
 * connector that links the two runtimes. Every interface also extends IJavaObject, IJavaPeerable
 * and IDisposable, so each implementation is tied to a Java peer whose handle is released on
 * Dispose. The methods that return Task give no result type, so callers must read and cast the
 * task's result themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Galvorio.Hmf.Tasks;
using Java.Interop;
using Java.Lang;

namespace Galvorio.Agconnect
{
	/// <summary>
	/// The third Register argument names the invoker class. It wraps any Java object that
	/// implements AGConnectOptions when that object reaches managed code without a managed
	/// implementation.
	/// </summary>
	[Register ("com/galvorio/agconnect/AGConnectOptions", "", "Galvorio.Agconnect.IAGConnectOptionsInvoker")]
	public interface IAGConnectOptions : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		global::Android.Content.Context? Context {
			// Putting Register on the get accessor exposes the Java getter getContext as a
			// read-only C# property rather than a method.
			[Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		string? Identifier {
			[Register ("getIdentifier", "()Ljava/lang/String;", "GetGetIdentifierHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		string? PackageName {
			[Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		/// <summary>
		/// The JNI return type shows that this getter yields a Java AGCRoutePolicy object, which
		/// reaches managed code as the AGCRoutePolicy binding type.
		/// </summary>
		global::Galvorio.Agconnect.AGCRoutePolicy? RoutePolicy {
			[Register ("getRoutePolicy", "()Lcom/galvorio/agconnect/AGCRoutePolicy;", "GetGetRoutePolicyHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		/// <summary>
		/// Both getBoolean overloads share one Java name. They differ only in JNI signature:
		/// (Ljava/lang/String;) here and (Ljava/lang/String;Z) below. That signature, not the name,
		/// picks the Java method that gets called.
		/// </summary>
		[Register ("getBoolean", "(Ljava/lang/String;)Z", "GetGetBoolean_Ljava_lang_String_Handler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		bool GetBoolean (string? p0);

		/// <summary>
		/// Each connector string is written as "method:type, assembly". When Java calls a managed
		/// implementation, the runtime calls that method on the named invoker to get a delegate for
		/// the call.
		/// </summary>
		[Register ("getBoolean", "(Ljava/lang/String;Z)Z", "GetGetBoolean_Ljava_lang_String_ZHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		bool GetBoolean (string? p0, bool p1);

		[Register ("getInt", "(Ljava/lang/String;)I", "GetGetInt_Ljava_lang_String_Handler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		int GetInt (string? p0);

		[Register ("getInt", "(Ljava/lang/String;I)I", "GetGetInt_Ljava_lang_String_IHandler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		int GetInt (string? p0, int p1);

		[Register ("getString", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Handler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		string? GetString (string? p0);

		/// <summary>
		/// Both string parameters and the return value cross as java/lang/String and are converted
		/// to and from C# strings. They are nullable, matching Java references.
		/// </summary>
		[Register ("getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "GetGetString_Ljava_lang_String_Ljava_lang_String_Handler:Galvorio.Agconnect.IAGConnectOptionsInvoker, Galvorio.Agconnect.AgconnectCore")]
		string? GetString (string? p0, string? p1);

	}

	[Register ("com/galvorio/agconnect/CustomCredentialsProvider", "", "Galvorio.Agconnect.ICustomCredentialsProviderInvoker")]
	public interface ICustomCredentialsProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Z in the signature is a Java boolean, so p0 maps to a C# bool. The returned Task is
		/// untyped here.
		/// </summary>
		[Register ("getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;", "GetGetTokens_ZHandler:Galvorio.Agconnect.ICustomCredentialsProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
		global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0);

	}
}

namespace Galvorio.Agconnect.Core
{
	[Register ("com/galvorio/agconnect/core/ServiceRegistrar", "", "Galvorio.Agconnect.Core.IServiceRegistrarInvoker")]
	public interface IServiceRegistrar : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Java method returns java/util/List, which is converted to an IList of AgcService for
		/// managed callers.
		/// </summary>
		[Register ("getServices", "(Landroid/content/Context;)Ljava/util/List;", "GetGetServices_Landroid_content_Context_Handler:Galvorio.Agconnect.Core.IServiceRegistrarInvoker, Galvorio.Agconnect.AgconnectCore")]
		global::System.Collections.Generic.IList<global::Galvorio.Agconnect.Core.AgcService>? GetServices (global::Android.Content.Context? p0);

		/// <summary>
		/// The signature ends in V, so initialize returns nothing. Its only input is the Android
		/// Context.
		/// </summary>
		[Register ("initialize", "(Landroid/content/Context;)V", "GetInitialize_Landroid_content_Context_Handler:Galvorio.Agconnect.Core.IServiceRegistrarInvoker, Galvorio.Agconnect.AgconnectCore")]
		void Initialize (global::Android.Content.Context? p0);

	}
}

namespace Galvorio.Agconnect.Core.Service
{
	[Register ("com/galvorio/agconnect/core/service/EndpointService", "", "Galvorio.Agconnect.Core.Service.IEndpointServiceInvoker")]
	public interface IEndpointService : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Z in the signature is a Java boolean. The endpoint domain arrives later through the
		/// returned Task, not as a direct value.
		/// </summary>
		[Register ("getEndpointDomain", "(Z)Lcom/galvorio/hmf/tasks/Task;", "GetGetEndpointDomain_ZHandler:Galvorio.Agconnect.Core.Service.IEndpointServiceInvoker, Galvorio.Agconnect.AgconnectCore")]
		global::Galvorio.Hmf.Tasks.Task? GetEndpointDomain (bool p0);

	}
}

namespace Galvorio.Agconnect.Core.Service.Auth
{
	[Register ("com/galvorio/agconnect/core/service/auth/AuthProvider", "", "Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker")]
	public interface IAuthProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Java method getTokens() with no arguments becomes this property. The one-argument
		/// getTokens(Z) below stays a method, because its JNI signature differs.
		/// </summary>
		global::Galvorio.Hmf.Tasks.Task? Tokens {
			[Register ("getTokens", "()Lcom/galvorio/hmf/tasks/Task;", "GetGetTokensHandler:Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		string? Uid {
			[Register ("getUid", "()Ljava/lang/String;", "GetGetUidHandler:Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		/// <summary>
		/// The parameter crosses as a Java OnTokenListener, so a managed implementation of
		/// IOnTokenListener is passed to Java through its peer.
		/// </summary>
		[Register ("addTokenListener", "(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V", "GetAddTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_Handler:Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
		void AddTokenListener (global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener? p0);

		[Register ("getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;", "GetGetTokens_ZHandler:Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
		global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0);

		/// <summary>
		/// The JNI signature matches addTokenListener apart from the method name. Both take one
		/// OnTokenListener and return void.
		/// </summary>
		[Register ("removeTokenListener", "(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V", "GetRemoveTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_Handler:Galvorio.Agconnect.Core.Service.Auth.IAuthProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
		void RemoveTokenListener (global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener? p0);

	}

	/// <summary>
	/// Declares the same two getTokens forms as IAuthProvider, a property and a boolean overload,
	/// but without a user id or listeners.
	/// </summary>
	[Register ("com/galvorio/agconnect/core/service/auth/CredentialsProvider", "", "Galvorio.Agconnect.Core.Service.Auth.ICredentialsProviderInvoker")]
	public interface ICredentialsProvider : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		global::Galvorio.Hmf.Tasks.Task? Tokens {
			[Register ("getTokens", "()Lcom/galvorio/hmf/tasks/Task;", "GetGetTokensHandler:Galvorio.Agconnect.Core.Service.Auth.ICredentialsProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
			get;
		}

		[Register ("getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;", "GetGetTokens_ZHandler:Galvorio.Agconnect.Core.Service.Auth.ICredentialsProviderInvoker, Galvorio.Agconnect.AgconnectCore")]
		global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0);

	}

	/// <summary>
	/// A managed class that implements this interface can be handed to Java. Java then calls
	/// onChanged through the connector on IOnTokenListenerInvoker.
	/// </summary>
	[Register ("com/galvorio/agconnect/core/service/auth/OnTokenListener", "", "Galvorio.Agconnect.Core.Service.Auth.IOnTokenListenerInvoker")]
	public interface IOnTokenListener : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{
		/// <summary>
		/// The Java TokenSnapshot argument reaches managed code as an ITokenSnapshot, and it may be
		/// null.
		/// </summary>
		[Register ("onChanged", "(Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot;)V", "GetOnChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_Handler:Galvorio.Agconnect.Core.Service.Auth.IOnTokenListenerInvoker, Galvorio.Agconnect.AgconnectCore")]
		void OnChanged (global::Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshot? p0);

	}
}

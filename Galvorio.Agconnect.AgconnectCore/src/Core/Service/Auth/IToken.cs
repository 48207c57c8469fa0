/*
 * Exposes a Java token object to .NET through the Android binding runtime; each read-only property
 * maps to a Java getter reached through the registered invoker type.
 */
namespace Galvorio.Agconnect.Core.Service.Auth
{
[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/Token", "", "Galvorio.Agconnect.Core.Service.Auth.ITokenInvoker")]
public interface IToken : global::Android.Runtime.IJavaObject {
	long Expiration {
		// The JNI signature ()J marks a no-argument Java getter returning long, surfaced here as a
		// C# long.
		[global::Android.Runtime.Register ("getExpiration", "()J", "GetGetExpirationHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}

	long IssuedAt {
		[global::Android.Runtime.Register ("getIssuedAt", "()J", "GetGetIssuedAtHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}

	long NotBefore {
		[global::Android.Runtime.Register ("getNotBefore", "()J", "GetGetNotBeforeHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}

	string TokenString {
		// ()Ljava/lang/String; marks a getter returning a Java String, surfaced as a C# string.
		[global::Android.Runtime.Register ("getTokenString", "()Ljava/lang/String;", "GetGetTokenStringHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}
}
}

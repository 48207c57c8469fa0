/*
 * Binds a Java token snapshot, pairing a token string with its state, so managed code reads both
 * through the registered invoker type.
 */
namespace Galvorio.Agconnect.Core.Service.Auth
{
[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/TokenSnapshot", "", "Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshotInvoker")]
public interface ITokenSnapshot : global::Android.Runtime.IJavaObject {
	global::Galvorio.Agconnect.Core.Service.Auth.TokenSnapshotState State {
		// The $ in the JNI signature marks State as a nested Java type inside TokenSnapshot, bound
		// here as TokenSnapshotState.
		[global::Android.Runtime.Register ("getState", "()Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot$State;", "GetGetStateHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshotInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}

	string Token {
		[global::Android.Runtime.Register ("getToken", "()Ljava/lang/String;", "GetGetTokenHandler:Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshotInvoker, Galvorio.Agconnect.AgconnectCore")]
		get;
	}
}
}

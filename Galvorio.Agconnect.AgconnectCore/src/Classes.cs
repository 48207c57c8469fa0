/*
 * Declares sealed managed peers for three Java classes. Each holds only a Java object handle, adds
 * no members of its own, and is used where the interface wrappers return these types.
 */
using System;
using Android.Runtime;

namespace Galvorio.Agconnect {

	[global::Android.Runtime.Register ("com/galvorio/agconnect/AGCRoutePolicy", DoNotGenerateAcw=true)]
	public sealed class AGCRoutePolicy : global::Java.Lang.Object {
		/// <summary>
		/// This constructor is internal, so instances come only from the runtime wrapping an
		/// existing Java reference. The transfer argument tells the base class whether it takes
		/// over that reference.
		/// </summary>
		internal AGCRoutePolicy (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Agconnect.Core {

	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/AgcService", DoNotGenerateAcw=true)]
	public sealed class AgcService : global::Java.Lang.Object {
		internal AgcService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Agconnect.Core.Service.Auth {

	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/TokenSnapshot$State", DoNotGenerateAcw=true)]
	public sealed class TokenSnapshotState : global::Java.Lang.Object {
		internal TokenSnapshotState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

// Stand-in for Mono.Android (the Android runtime and its Java VM host), which no served package
// holds: Java.Lang.Object and the plain Java classes that the Galvorio bindings pass, over the
// in-process Java objects of JNIEnv.cs.
using System;
using System.Reflection;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {
	[global::Android.Runtime.Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IJavaPeerable, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>
		/// For .NET classes that implement a bound interface: the object gets a Java object of its
		/// own, so Java can call it.
		/// </summary>
		public Object ()
		{
			SetHandle (Vm.NewPeer (this), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		/// <summary>
		/// Holds its own reference to the Java object and ties this object to it as its peer, unless
		/// it has one already.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = JNIEnv.NewGlobalRef (value);
			JNIEnv.Release (value, transfer);
			System.Threading.Interlocked.CompareExchange (ref Vm.Get (Handle).Peer, this, null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			System.Threading.Interlocked.CompareExchange (ref Vm.Get (Handle).Peer, null, this);
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		/// <summary>
		/// The managed peer tied to the Java object, if it is a T; else a new wrapper: T itself or,
		/// where T is abstract or an interface, its invoker (named by the connector of its
		/// [Register], or T's name with "Invoker").
		/// </summary>
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (Vm.Get (handle).Peer is T peer) {
				JNIEnv.Release (handle, transfer);
				return peer;
			}
			var type = typeof (T);
			if (type.IsAbstract) {
				var invoker = type.GetCustomAttribute<RegisterAttribute> ()?.Connector;
				type = type.Assembly.GetType (string.IsNullOrEmpty (invoker) ? type.FullName + "Invoker" : invoker, true)!;
			}
			var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions;
			return (T) Activator.CreateInstance (type, flags, null, [handle, transfer], null)!;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		/// <summary>
		/// Java's toString() of the object.
		/// </summary>
		public override string? ToString ()
		{
			if (Handle == IntPtr.Zero)
				return base.ToString ();
			return JNIEnv.GetString ((IntPtr) Vm.Call (Handle, "toString.()Ljava/lang/String;", [])!, JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Android.Content {
	[global::Android.Runtime.Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : global::Java.Lang.Object {
		public Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.OS {
	[global::Android.Runtime.Register ("android/os/Bundle", DoNotGenerateAcw=true)]
	public sealed class Bundle : global::Java.Lang.Object {
		public Bundle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

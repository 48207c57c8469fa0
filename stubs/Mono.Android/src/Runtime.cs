// Stand-in for Mono.Android (the Android runtime and its Java VM host), which no served package
// holds: the Android.Runtime types that the Galvorio bindings call, over the in-process Java objects
// of JNIEnv.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// One JNI argument. JniArgumentValue has the same layout, so both are read the same way.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JValue {
		[FieldOffset (0)] bool z;
		[FieldOffset (0)] int i;
		[FieldOffset (0)] IntPtr l;

		public JValue (bool value) { this = default; z = value; }
		public JValue (int value) { this = default; i = value; }
		public JValue (IntPtr value) { this = default; l = value; }

		internal object Get (char kind) => kind switch {
			'Z' => z,
			'I' => i,
			'L' => l,
			_ => throw new NotSupportedException ($"JNI type '{kind}' is not carried by this stand-in"),
		};
	}

	public class XAPeerMembers : global::Java.Interop.JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		// On a phone this wraps the delegate to turn .NET exceptions into Java ones; here Java is in
		// the same process, so exceptions pass as they are.
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	/// <summary>
	/// A Java list read into .NET (a read-only copy of its elements, each as its managed peer), or
	/// built from .NET elements for Java.
	/// </summary>
	public static class JavaList<T> where T : class, IJavaObject {
		public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var items = Vm.Get (handle).Items ?? throw new InvalidCastException ($"'{JNIEnv.GetClassNameFromInstance (handle)}' is not a java.util.List");
			JNIEnv.Release (handle, transfer);
			return items.Select (o => global::Java.Lang.Object.GetObject<T> (o == null ? IntPtr.Zero : Vm.Ref (o), JniHandleOwnership.TransferLocalRef)!).ToList ().AsReadOnly ();
		}

		public static IntPtr ToLocalJniHandle (IList<T>? items) => items == null ? IntPtr.Zero : Vm.NewList (items.Select (i => i?.Handle ?? IntPtr.Zero));
	}
}

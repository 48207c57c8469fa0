// Stand-in for Mono.Android (the Android runtime and its Java VM host), which no served package
// holds: the Java.Interop types that the Galvorio bindings call, over the in-process Java objects
// of JNIEnv.cs.
using System;
using System.Runtime.InteropServices;
using Android.Runtime;

namespace Java.Interop {
	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Laid out as JValue, so the arguments of a call are read as JValues.
	/// </summary>
	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		[FieldOffset (0)] long j;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (IntPtr value) { this = default; l = value; }
	}

	public sealed class JniType {
		internal JniType (string name)
		{
			PeerReference = new JniObjectReference (Vm.Ref (Vm.Class (name)));
		}

		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		JniType? type;

		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => type ??= new JniType (JniPeerTypeName);
		public JniInstanceMethods InstanceMethods { get; } = new JniInstanceMethods ();
	}

	public sealed class JniInstanceMethods {
		internal JniInstanceMethods () {}

		public unsafe JniObjectReference InvokeAbstractObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> new JniObjectReference ((IntPtr) Vm.Call (self.PeerReference.Handle, encodedMember, (JValue*) parameters)!);

		public unsafe int InvokeAbstractInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
			=> (int) Vm.Call (self.PeerReference.Handle, encodedMember, (JValue*) parameters)!;

		/// <summary>
		/// Allocates the Java object of the class that declaringType is registered as.
		/// </summary>
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (Vm.Ref (new JavaObject (Vm.JavaName (declaringType))));

		/// <summary>
		/// Runs the Java constructor on the allocated object. The stand-in's objects hold no Java
		/// code, so there is no constructor body to run; the object must exist, tied to self.
		/// </summary>
		public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
		{
			if (Vm.Get (self.PeerReference.Handle).Peer != self)
				throw new InvalidOperationException ("FinishCreateInstance before SetHandle");
		}
	}
}

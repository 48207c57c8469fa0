/*
 * Binds Java classes and interfaces to managed types so that Java objects can be used from .NET.
 * Each invoker pairs a JNI class name with an XAPeerMembers table, which caches that class's
 * handle and method IDs. The runtime builds an invoker around a raw JNI handle when a Java
 * object's declared type is abstract or an interface. Calls then go from a managed override,
 * through a cached method ID, into the Java method, and any returned local reference is converted
 * and released. BuildConfig exposes Java build constants as C# constants and can create a new Java
 * instance through a two-step constructor.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Hianalytics.Ab.Cd.Bc {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type; it binds the
	/// existing Java class named in the attribute.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/cd/bc/bc", DoNotGenerateAcw=true)]
	internal class BcInvoker : Galvorio.Hianalytics.Ab.Cd.Bc.Bc {
		/// <summary>
		/// The runtime uses this handle constructor to wrap a Java object it received; transfer
		/// says whether the wrapper takes over the reference or copies it.
		/// </summary>
		public BcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Static and keyed by JNI class name, so every BcInvoker instance shares one lookup table
		/// and resolves each method ID once.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/cd/bc/bc", typeof (BcInvoker));

		/// <summary>
		/// The base class resolves members through this table, so overriding it sends lookups to
		/// this Java class and not to a parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the managed peer type from _members, which the base class compares against the
		/// instance's runtime type.
		/// </summary>
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.hianalytics.ab.cd.bc']/class[@name='bc']/method[@name='ab' and count(parameter)=0]"
		[Register ("ab", "()Ljava/lang/String;", "GetAbHandler")]
		public override unsafe string Ab ()
		{
			// The key is the Java method name plus its JNI signature, which separates this
			// overload from Ab(String).
			const string __id = "ab.()Ljava/lang/String;";
			// Dispatches virtually on the Java object with no arguments, so the concrete Java
			// subclass's implementation runs.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// TransferLocalRef converts the returned java.lang.String and then frees its local
			// reference; the ! only silences the nullability check and adds no runtime test.
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.hianalytics.ab.cd.bc']/class[@name='bc']/method[@name='ab' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("ab", "(Ljava/lang/String;)Ljava/lang/String;", "GetAb_Ljava_lang_String_Handler")]
		public override unsafe string Ab (string? p0)
		{
			// The signature differs from the zero-argument Ab only in its parameter list, so both
			// overloads share the Java name "ab".
			const string __id = "ab.(Ljava/lang/String;)Ljava/lang/String;";
			// Creates a JNI local reference to a Java copy of p0, which this method owns and must
			// free.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				// The argument array lives on the stack because it is only needed for the duration
				// of this single call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The result's local reference is released by GetString, separately from the
				// argument reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The finally block frees the argument reference even if the Java call throws, so
				// repeated calls do not use up the JNI local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.hianalytics.ab.cd.bc']/class[@name='bc']/method[@name='bc' and count(parameter)=0]"
		[Register ("bc", "()Ljava/lang/String;", "GetInvokeBcHandler")]
		public override unsafe string InvokeBc ()
		{
			// The managed name InvokeBc differs from the Java name "bc"; only the Java name and
			// signature in __id are used to find the method.
			const string __id = "bc.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.hianalytics.ab.cd.bc']/class[@name='bc']/method[@name='cd' and count(parameter)=0]"
		[Register ("cd", "()Ljava/lang/String;", "GetCdHandler")]
		public override unsafe string Cd ()
		{
			// Follows the same no-argument, string-returning pattern as Ab(), keyed to the Java
			// method "cd".
			const string __id = "cd.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.galvorio.hianalytics.ab.cd.bc']/class[@name='bc']/method[@name='de' and count(parameter)=0]"
		[Register ("de", "()I", "GetDeHandler")]
		public override unsafe int De ()
		{
			// The "()I" signature is a Java int, which maps to a C# int with no conversion step.
			const string __id = "de.()I";
			// A primitive result comes back by value, so no local reference has to be released.
			return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
		}

	}

	/// <summary>
	/// Has no methods of its own; it exists so a Java object of this abstract type can still be
	/// wrapped as a concrete managed instance.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/cd/bc/de", DoNotGenerateAcw=true)]
	internal class DeInvoker : Galvorio.Hianalytics.Ab.Cd.Bc.De {
		public DeInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A separate table from BcInvoker's, keyed to its own Java class name, so method IDs from
		/// the two classes never mix.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/cd/bc/de", typeof (DeInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Kl {

	/// <summary>
	/// Same wrapping role for another abstract Java type in a different package; only the JNI class
	/// name in the attribute and table changes.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/kl/ef", DoNotGenerateAcw=true)]
	internal class EfInvoker : Galvorio.Hianalytics.Ab.Bc.Kl.Ef {
		public EfInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/kl/ef", typeof (EfInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Ik.Cd {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.hianalytics.ab.bc.ik.cd']/interface[@name='ab']"
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/ik/cd/ab", DoNotGenerateAcw=true)]
	internal class IAbInvoker : global::Java.Lang.Object, IAb {
		/// <summary>
		/// Resolves the interface's own Java class, which Validate checks incoming handles against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/ik/cd/ab", typeof (IAbInvoker));

		/// <summary>
		/// Reads the interface class handle cached by _members; it is static and distinct from the
		/// per-instance class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the runtime class of the wrapped object, captured in the constructor, not the
		/// interface class.
		/// </summary>
		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref;  }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the wrapped object's concrete class; it stays valid across JNI
		/// calls and threads until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides the inherited GetObject so callers get the result typed as IAb; a zero handle can
		/// give null.
		/// </summary>
		public static new IAb? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAb> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of the wrong Java type is rejected before
		/// any wrapper state exists.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			// IsInstanceOf also accepts subclasses and implementers of the interface; only an
			// unrelated class throws, and the message names its actual class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.hianalytics.ab.bc.ik.cd.ab"}'.");
			return handle;
		}

		/// <summary>
		/// Frees the class global reference this wrapper created, then lets the base release the
		/// object reference itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The zero check lets Dispose run more than once without deleting a reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Clearing the field marks the reference as released, which is what makes a second
			// Dispose a no-op.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs in the base-constructor argument, so the type check happens before Handle
		/// is stored.
		/// </summary>
		public IAbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference valid only for the current native frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference so it outlives this call; Dispose deletes it.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			// The local reference is no longer needed once the global one exists, so it is freed
			// straight away.
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Builds the native callback for Java's run() on first request and returns the same
		/// delegate after that.
		/// </summary>
		static Delegate GetRunHandler ()
		{
			// Caching the delegate in a static field also keeps it reachable, so it is not
			// collected while native code may still call it.
			if (cb_run == null)
				cb_run = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Run);
			return cb_run;
		}

		/// <summary>
		/// Entry point when Java calls run() on an object whose implementation is managed; it finds
		/// the managed peer and forwards the call.
		/// </summary>
		static void n_Run (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves ownership of the incoming reference with the Java caller, which
			// frees it itself.
			global::Galvorio.Hianalytics.Ab.Bc.Ik.Cd.IAb __this = global::Java.Lang.Object.GetObject<global::Galvorio.Hianalytics.Ab.Bc.Ik.Cd.IAb> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Run ();
		}

		/// <summary>
		/// Shared by all instances because the native callback is the same for every object.
		/// </summary>
		static Delegate? cb_run;
		/// <summary>
		/// Per instance, because it is looked up on class_ref, the concrete class of this
		/// particular object.
		/// </summary>
		IntPtr id_run;

		/// <summary>
		/// Managed callers reach the Java object's run() through this method.
		/// </summary>
		public unsafe void Run ()
		{
			// The first call resolves the method ID and later calls reuse it; zero means it has
			// not been looked up yet.
			if (id_run == IntPtr.Zero)
				id_run = JNIEnv.GetMethodID (class_ref, "run", "()V");
			// CallVoidMethod dispatches virtually, so the object's own run() override runs.
			JNIEnv.CallVoidMethod (Handle,  id_run);
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Fg {

	/// <summary>
	/// Wrapper for an abstract Java type with no bound methods; the runtime creates it when a Java
	/// reference must appear as this managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/fg/ab", DoNotGenerateAcw=true)]
	internal class AbInvoker : Galvorio.Hianalytics.Ab.Bc.Fg.Ab {
		public AbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/fg/ab", typeof (AbInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Cd.Bc {

	/// <summary>
	/// One of three invokers in this namespace, each tied to one Java class through its own
	/// attribute and static table.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/ab", DoNotGenerateAcw=true)]
	internal class AbInvoker : Galvorio.Hianalytics.Ab.Bc.Cd.Bc.Ab {
		public AbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/cd/bc/ab", typeof (AbInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// Same structure as the invoker above it; its class name differs from the one in the first
	/// namespace, so the two bind different Java classes.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/bc", DoNotGenerateAcw=true)]
	internal class BcInvoker : Galvorio.Hianalytics.Ab.Bc.Cd.Bc.Bc {
		public BcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/cd/bc/bc", typeof (BcInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// Completes the set of abstract-type wrappers for this package; it adds nothing beyond the
	/// handle constructor and member table.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/cd", DoNotGenerateAcw=true)]
	internal class CdInvoker : Galvorio.Hianalytics.Ab.Bc.Cd.Bc.Cd {
		public CdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/cd/bc/cd", typeof (CdInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.galvorio.hianalytics.ab.bc.cd.bc']/interface[@name='fg']"
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/fg", DoNotGenerateAcw=true)]
	internal class IFgInvoker : global::Java.Lang.Object, IFg {
		/// <summary>
		/// Keyed to the interface's JNI name; Validate uses its class handle to check the instance
		/// type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/cd/bc/fg", typeof (IFgInvoker));

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref;  }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// A global reference to the concrete class, owned by this wrapper until Dispose runs.
		/// </summary>
		IntPtr class_ref;

		public static new IFg? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IFg> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before construction when the Java object does not implement
		/// the fg interface.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.hianalytics.ab.bc.cd.bc.fg"}'.");
			return handle;
		}

		/// <summary>
		/// Releases class_ref before the base dispose, and resets it so a repeated call skips the
		/// delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Captures the instance's class as a global reference, exactly as IAbInvoker does, even
		/// though no method here uses it yet.
		/// </summary>
		public IFgInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Bc {

	/// <summary>
	/// Wrapper for an abstract Java type in another package; the runtime builds it around a JNI
	/// handle through the constructor below.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/bc/ab", DoNotGenerateAcw=true)]
	internal class AbInvoker : Galvorio.Hianalytics.Ab.Bc.Bc.Ab {
		public AbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/bc/ab", typeof (AbInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// Same pattern as AbInvoker just above; only the JNI class name ties it to a different Java
	/// type.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/bc/bc", DoNotGenerateAcw=true)]
	internal class BcInvoker : Galvorio.Hianalytics.Ab.Bc.Bc.Bc {
		public BcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/bc/bc/bc", typeof (BcInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
namespace Galvorio.Hianalytics.Ab.Ab {

	/// <summary>
	/// First of three wrappers for the ab.ab package, each mapping one abstract Java class to a
	/// concrete managed type.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/ab", DoNotGenerateAcw=true)]
	internal class AbInvoker : Galvorio.Hianalytics.Ab.Ab.Ab {
		public AbInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/ab/ab", typeof (AbInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// A handle-only wrapper; any members it reaches come from the abstract base it extends.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/bc", DoNotGenerateAcw=true)]
	internal class BcInvoker : Galvorio.Hianalytics.Ab.Ab.Bc {
		public BcInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/ab/bc", typeof (BcInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}

	/// <summary>
	/// The last of this package's wrappers; its table is keyed to the "cd" class and shares no
	/// state with the other two.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/cd", DoNotGenerateAcw=true)]
	internal class CdInvoker : Galvorio.Hianalytics.Ab.Ab.Cd {
		public CdInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hianalytics/ab/ab/cd", typeof (CdInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
namespace Com.Galvorio.Torrelio.Stats {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']"
	[global::Android.Runtime.Register ("com/galvorio/torrelio/stats/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		/// <summary>
		/// The lookup table for the Java build-config class; instance creation below goes through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/stats/BuildConfig", typeof (BuildConfig));

		/// <summary>
		/// Declared new and internal to hide the inherited member, so code in this assembly can
		/// reach the Java class handle directly.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reads the class handle straight from _members, since this type wraps exactly this
			// Java class and no subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when wrapping an existing Java instance; unlike the public constructor it never
		/// creates a new Java object.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = "com.galvorio.torrelio.stats";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = "";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = -1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = "";
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.galvorio.torrelio.stats']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, this peer is already bound to a Java object, and
			// creating another one would replace it.
			if (Handle != IntPtr.Zero)
				return;

			// Starts creating a Java object with the no-argument "()V" constructor for the runtime
			// type returned by GetType.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is attached between the two steps so the managed object is bound to its
			// Java object before construction finishes.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Finishes construction once the handle is set; this call has to come after SetHandle.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

	}
}

internal delegate void _JniMarshal_PPLILLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, long p4);

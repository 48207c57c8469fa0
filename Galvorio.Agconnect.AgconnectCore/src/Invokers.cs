/*
 * Wraps Java objects that implement nine Java interfaces so managed code can call them, and lets
 * Java call back into managed implementations of the same interfaces. Each invoker checks the
 * handle's type before the base constructor stores it, then keeps a global reference to the
 * object's concrete class. Every forwarding member resolves its JNI method ID on first use against
 * that class and caches it per instance. It converts arguments to JValues, deletes any temporary
 * Java strings in a finally block, and hands returned local references to the wrapping call with
 * TransferLocalRef. The static n_ methods run the reverse path, and the delegate types at the end
 * describe their native signatures.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Agconnect {

	/// <summary>
	/// Stands in for a Java object implementing the options interface when no managed
	/// implementation exists. Context, Identifier, PackageName and RoutePolicy forward to Java
	/// getters, and typed lookups by string key come in one- and two-argument overloads.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/AGConnectOptions", DoNotGenerateAcw=true)]
	internal class IAGConnectOptionsInvoker : global::Java.Lang.Object, IAGConnectOptions {
		/// <summary>
		/// One peer-member table per invoker type, shared by all instances. Its class name must
		/// match the Register attribute above, because it supplies both the Java class handle and
		/// the managed peer type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/AGConnectOptions", typeof (IAGConnectOptionsInvoker));

		/// <summary>
		/// This is the handle of the interface's Java class, held by _members and used only by
		/// Validate for the instanceof test. Nothing here deletes it, unlike class_ref.
		/// </summary>
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the shared table, so base-class lookups resolve against the interface's Java
		/// name and not against Java.Lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This field holds a global reference to the wrapped object's runtime class. It is created
		/// once in the constructor and released in Dispose. Every GetMethodID below looks up
		/// against it, so method IDs resolve on the class that actually implements the interface.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The static new modifier hides the inherited GetObject and narrows its return to this
		/// interface. transfer decides whether the caller's reference is consumed or only borrowed.
		/// </summary>
		public static new IAGConnectOptions? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAGConnectOptions> (handle, transfer);
		}

		/// <summary>
		/// Validate runs inside the base(...) argument, so the type check happens before the base
		/// constructor stores the handle. A handle whose object is not an instance of the interface
		/// throws InvalidCastException, and the message names the object's real Java class next to
		/// the expected one.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.AGConnectOptions"}'.");
			return handle;
		}

		/// <summary>
		/// Setting class_ref to zero after deleting it makes a second Dispose skip DeleteGlobalRef.
		/// base.Dispose runs last, so the object handle is released after the class reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Handle is usable only once the base constructor has run, so the class lookup sits in the
		/// body. GetObjectClass yields a local reference, which is promoted to a global one so it
		/// outlives the current native frame. The local copy is then deleted so repeated
		/// construction does not fill the local reference table.
		/// </summary>
		public IAGConnectOptionsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// This static delegate cache is shared by every instance and stays null until the runtime
		/// first asks for the handler.
		/// </summary>
		static Delegate? cb_getContext;
		/// <summary>
		/// Builds the delegate once and then returns the cached one. The cast to _JniMarshal_PP_L
		/// fixes the native shape (env, this) returning an object reference.
		/// JNINativeWrapper.CreateDelegate wraps n_GetContext so it can serve as the native body of
		/// getContext.
		/// </summary>
		static Delegate GetGetContextHandler ()
		{
			if (cb_getContext == null)
				cb_getContext = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetContext);
			return cb_getContext;
		}

		/// <summary>
		/// Java-to-managed path: native__this stays owned by the Java caller, hence DoNotTransfer.
		/// The managed Context is returned as a new local reference that the JNI caller then owns.
		/// </summary>
		static IntPtr n_GetContext (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Context);
		}

		/// <summary>
		/// Per-instance method-ID cache, where IntPtr.Zero means not yet looked up. The ID is tied
		/// to class_ref, so it is not shared with other invokers.
		/// </summary>
		IntPtr id_getContext;
		/// <summary>
		/// Calls getContext with signature "()Landroid/content/Context;". CallObjectMethod returns
		/// a local reference, and TransferLocalRef lets GetObject take and release it, so each read
		/// leaves no reference behind.
		/// </summary>
		public unsafe global::Android.Content.Context? Context {
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = JNIEnv.GetMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (JNIEnv.CallObjectMethod (Handle, id_getContext), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handler cache for getIdentifier. It follows the same lazy, static pattern as
		/// cb_getContext but with its own delegate instance.
		/// </summary>
		static Delegate? cb_getIdentifier;
		static Delegate GetGetIdentifierHandler ()
		{
			if (cb_getIdentifier == null)
				cb_getIdentifier = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetIdentifier);
			return cb_getIdentifier;
		}

		/// <summary>
		/// NewString turns the managed identifier into a fresh Java string reference for the Java
		/// caller to own.
		/// </summary>
		static IntPtr n_GetIdentifier (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Identifier);
		}

		IntPtr id_getIdentifier;
		/// <summary>
		/// GetString copies the Java characters into a .NET string and, with TransferLocalRef,
		/// deletes the Java reference afterward. A Java null comes back as null.
		/// </summary>
		public unsafe string? Identifier {
			get {
				if (id_getIdentifier == IntPtr.Zero)
					id_getIdentifier = JNIEnv.GetMethodID (class_ref, "getIdentifier", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getIdentifier), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getPackageName;
		static Delegate GetGetPackageNameHandler ()
		{
			if (cb_getPackageName == null)
				cb_getPackageName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPackageName);
			return cb_getPackageName;
		}

		/// <summary>
		/// Same shape as n_GetIdentifier, returning the package name as a new Java string
		/// reference.
		/// </summary>
		static IntPtr n_GetPackageName (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PackageName);
		}

		IntPtr id_getPackageName;
		/// <summary>
		/// This getter resolves getPackageName on first use and converts the returned Java string
		/// the same way Identifier does.
		/// </summary>
		public unsafe string? PackageName {
			get {
				if (id_getPackageName == IntPtr.Zero)
					id_getPackageName = JNIEnv.GetMethodID (class_ref, "getPackageName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getPackageName), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getRoutePolicy;
		static Delegate GetGetRoutePolicyHandler ()
		{
			if (cb_getRoutePolicy == null)
				cb_getRoutePolicy = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRoutePolicy);
			return cb_getRoutePolicy;
		}

		/// <summary>
		/// Returns the managed route policy to Java as a new local reference, so Java owns the
		/// handle it receives.
		/// </summary>
		static IntPtr n_GetRoutePolicy (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.RoutePolicy);
		}

		IntPtr id_getRoutePolicy;
		/// <summary>
		/// AGCRoutePolicy has only an internal handle constructor, so GetObject either finds an
		/// existing peer for the returned reference or wraps it in a new one.
		/// </summary>
		public unsafe global::Galvorio.Agconnect.AGCRoutePolicy? RoutePolicy {
			get {
				if (id_getRoutePolicy == IntPtr.Zero)
					id_getRoutePolicy = JNIEnv.GetMethodID (class_ref, "getRoutePolicy", "()Lcom/galvorio/agconnect/AGCRoutePolicy;");
				return global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.AGCRoutePolicy> (JNIEnv.CallObjectMethod (Handle, id_getRoutePolicy), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The suffix encodes the Java parameter list (a single String), so this overload and the
		/// (String, boolean) one keep separate delegate caches.
		/// </summary>
		static Delegate? cb_getBoolean_Ljava_lang_String_;
		static Delegate GetGetBoolean_Ljava_lang_String_Handler ()
		{
			if (cb_getBoolean_Ljava_lang_String_ == null)
				cb_getBoolean_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetBoolean_Ljava_lang_String_);
			return cb_getBoolean_Ljava_lang_String_;
		}

		/// <summary>
		/// The key is read with DoNotTransfer because the Java caller still owns native_p0. The
		/// bool result goes back as a plain value, so no reference is created.
		/// </summary>
		static bool n_GetBoolean_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetBoolean (p0);
		}

		/// <summary>
		/// This ID is kept apart from id_getBoolean_Ljava_lang_String_Z because the two JNI
		/// signatures differ, and an ID resolved for one overload cannot call the other.
		/// </summary>
		IntPtr id_getBoolean_Ljava_lang_String_;
		/// <summary>
		/// For example, GetBoolean("k") creates one Java string for "k", passes it as argument 0 to
		/// getBoolean "(Ljava/lang/String;)Z", returns the Java result, and deletes the string on
		/// the way out.
		/// </summary>
		public unsafe bool GetBoolean (string? p0)
		{
			if (id_getBoolean_Ljava_lang_String_ == IntPtr.Zero)
				id_getBoolean_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getBoolean", "(Ljava/lang/String;)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The finally block deletes the key's local reference even if the Java method throws.
			try {
				// A one-slot JValue array on the stack lives only for this call. Slot 0 must match
				// the first parameter in the signature.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallBooleanMethod (Handle, id_getBoolean_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getBoolean_Ljava_lang_String_Z;
		static Delegate GetGetBoolean_Ljava_lang_String_ZHandler ()
		{
			if (cb_getBoolean_Ljava_lang_String_Z == null)
				cb_getBoolean_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLZ_Z) n_GetBoolean_Ljava_lang_String_Z);
			return cb_getBoolean_Ljava_lang_String_Z;
		}

		/// <summary>
		/// p1 arrives from Java as a bool and is passed to the managed overload unchanged. Only the
		/// String needs converting.
		/// </summary>
		static bool n_GetBoolean_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetBoolean (p0, p1);
		}

		IntPtr id_getBoolean_Ljava_lang_String_Z;
		/// <summary>
		/// The argument order follows "(Ljava/lang/String;Z)Z": the string goes in slot 0 and the
		/// bool in slot 1. Swapping them would hand Java the wrong types. Only slot 0 owns a
		/// reference that needs deleting.
		/// </summary>
		public unsafe bool GetBoolean (string? p0, bool p1)
		{
			if (id_getBoolean_Ljava_lang_String_Z == IntPtr.Zero)
				id_getBoolean_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "getBoolean", "(Ljava/lang/String;Z)Z");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallBooleanMethod (Handle, id_getBoolean_Ljava_lang_String_Z, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getInt_Ljava_lang_String_;
		static Delegate GetGetInt_Ljava_lang_String_Handler ()
		{
			if (cb_getInt_Ljava_lang_String_ == null)
				cb_getInt_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetInt_Ljava_lang_String_);
			return cb_getInt_Ljava_lang_String_;
		}

		/// <summary>
		/// Java-side entry for getInt(String). The int result needs no conversion on the way back.
		/// </summary>
		static int n_GetInt_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetInt (p0);
		}

		IntPtr id_getInt_Ljava_lang_String_;
		/// <summary>
		/// This method mirrors GetBoolean(string) but calls CallIntMethod against
		/// "(Ljava/lang/String;)I". The key string is freed in finally.
		/// </summary>
		public unsafe int GetInt (string? p0)
		{
			if (id_getInt_Ljava_lang_String_ == IntPtr.Zero)
				id_getInt_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getInt", "(Ljava/lang/String;)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.CallIntMethod (Handle, id_getInt_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getInt_Ljava_lang_String_I;
		static Delegate GetGetInt_Ljava_lang_String_IHandler ()
		{
			if (cb_getInt_Ljava_lang_String_I == null)
				cb_getInt_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_I) n_GetInt_Ljava_lang_String_I);
			return cb_getInt_Ljava_lang_String_I;
		}

		/// <summary>
		/// Both arguments come from Java. Only the String key is converted; the int p1 passes
		/// through as is.
		/// </summary>
		static int n_GetInt_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetInt (p0, p1);
		}

		IntPtr id_getInt_Ljava_lang_String_I;
		/// <summary>
		/// The int goes in slot 1 as a primitive JValue. As with GetBoolean, slot 0 is the only
		/// reference this call creates and must delete.
		/// </summary>
		public unsafe int GetInt (string? p0, int p1)
		{
			if (id_getInt_Ljava_lang_String_I == IntPtr.Zero)
				id_getInt_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "getInt", "(Ljava/lang/String;I)I");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (p1);
				return JNIEnv.CallIntMethod (Handle, id_getInt_Ljava_lang_String_I, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getString_Ljava_lang_String_;
		static Delegate GetGetString_Ljava_lang_String_Handler ()
		{
			if (cb_getString_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetString_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_;
		}

		/// <summary>
		/// Two conversions happen here: the incoming Java key becomes a managed string, and the
		/// managed result becomes a new Java string for the caller.
		/// </summary>
		static IntPtr n_GetString_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetString (p0));
		}

		IntPtr id_getString_Ljava_lang_String_;
		/// <summary>
		/// Each call touches two Java references. The argument string is deleted in finally, and
		/// the result reference is consumed by GetString through TransferLocalRef.
		/// </summary>
		public unsafe string? GetString (string? p0)
		{
			if (id_getString_Ljava_lang_String_ == IntPtr.Zero)
				id_getString_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getString", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getString_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_getString_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetGetString_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_getString_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_getString_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_GetString_Ljava_lang_String_Ljava_lang_String_);
			return cb_getString_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming Java strings are borrowed with DoNotTransfer, and only the returned string
		/// is a new reference.
		/// </summary>
		static IntPtr n_GetString_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.IAGConnectOptions> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetString (p0, p1));
		}

		IntPtr id_getString_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Two argument strings are created in order, and both are deleted in the same finally
		/// block after the call.
		/// </summary>
		public unsafe string? GetString (string? p0, string? p1)
		{
			if (id_getString_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_getString_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getString", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getString_Ljava_lang_String_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the custom credentials interface, whose single member
	/// getTokens(boolean) returns a Task.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/CustomCredentialsProvider", DoNotGenerateAcw=true)]
	internal class ICustomCredentialsProviderInvoker : global::Java.Lang.Object, ICustomCredentialsProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/CustomCredentialsProvider", typeof (ICustomCredentialsProviderInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's class. It is used for the getTokens lookup and
		/// released in Dispose.
		/// </summary>
		IntPtr class_ref;

		public static new ICustomCredentialsProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICustomCredentialsProvider> (handle, transfer);
		}

		/// <summary>
		/// Rejects handles whose object does not implement the custom credentials interface before
		/// the base constructor keeps them.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.CustomCredentialsProvider"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Captures the object's concrete class after the base constructor has validated and stored
		/// the handle.
		/// </summary>
		public ICustomCredentialsProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getTokens_Z;
		static Delegate GetGetTokens_ZHandler ()
		{
			if (cb_getTokens_Z == null)
				cb_getTokens_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetTokens_Z);
			return cb_getTokens_Z;
		}

		/// <summary>
		/// The boolean arrives as a plain value, and the managed Task result goes back to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_GetTokens_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.ICustomCredentialsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTokens (p0));
		}

		IntPtr id_getTokens_Z;
		/// <summary>
		/// GetTokens needs no try/finally because the only argument is a primitive bool, so no Java
		/// reference is created. The returned Task reference is handed to GetObject with
		/// TransferLocalRef.
		/// </summary>
		public unsafe global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0)
		{
			if (id_getTokens_Z == IntPtr.Zero)
				id_getTokens_Z = JNIEnv.GetMethodID (class_ref, "getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getTokens_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
namespace Galvorio.Agconnect.Core {

	/// <summary>
	/// Wraps a Java object implementing the registrar interface, with two members that both take an
	/// Android Context: initialize and getServices.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/ServiceRegistrar", DoNotGenerateAcw=true)]
	internal class IServiceRegistrarInvoker : global::Java.Lang.Object, IServiceRegistrar {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/ServiceRegistrar", typeof (IServiceRegistrarInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IServiceRegistrar? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceRegistrar> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.ServiceRegistrar"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Stores the validated handle, then caches the object's class as a global reference for
		/// both method lookups below.
		/// </summary>
		public IServiceRegistrarInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getServices_Landroid_content_Context_;
		static Delegate GetGetServices_Landroid_content_Context_Handler ()
		{
			if (cb_getServices_Landroid_content_Context_ == null)
				cb_getServices_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetServices_Landroid_content_Context_);
			return cb_getServices_Landroid_content_Context_;
		}

		/// <summary>
		/// The Context is borrowed with DoNotTransfer. JavaList&lt;AgcService&gt;.ToLocalJniHandle
		/// converts the managed IList back into a Java list reference for the caller.
		/// </summary>
		static IntPtr n_GetServices_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.IServiceRegistrar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<global::Galvorio.Agconnect.Core.AgcService>.ToLocalJniHandle (__this.GetServices (p0));
		}

		IntPtr id_getServices_Landroid_content_Context_;
		/// <summary>
		/// A null context is sent as IntPtr.Zero, which is a Java null. A non-null one must be a
		/// Java.Lang.Object, or the cast throws. The returned java.util.List reference is wrapped
		/// by JavaList.FromJniHandle, which takes ownership through TransferLocalRef.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<global::Galvorio.Agconnect.Core.AgcService>? GetServices (global::Android.Content.Context? p0)
		{
			if (id_getServices_Landroid_content_Context_ == IntPtr.Zero)
				id_getServices_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getServices", "(Landroid/content/Context;)Ljava/util/List;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			return global::Android.Runtime.JavaList<global::Galvorio.Agconnect.Core.AgcService>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getServices_Landroid_content_Context_, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_initialize_Landroid_content_Context_;
		static Delegate GetInitialize_Landroid_content_Context_Handler ()
		{
			if (cb_initialize_Landroid_content_Context_ == null)
				cb_initialize_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Initialize_Landroid_content_Context_);
			return cb_initialize_Landroid_content_Context_;
		}

		/// <summary>
		/// Java-to-managed path for initialize: it wraps the borrowed Context and calls the managed
		/// Initialize, with nothing returned to Java.
		/// </summary>
		static void n_Initialize_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.IServiceRegistrar> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Initialize (p0);
		}

		IntPtr id_initialize_Landroid_content_Context_;
		/// <summary>
		/// CallVoidMethod with "(Landroid/content/Context;)V". No result comes back, and the
		/// context handle is borrowed, so nothing is freed here.
		/// </summary>
		public unsafe void Initialize (global::Android.Content.Context? p0)
		{
			if (id_initialize_Landroid_content_Context_ == IntPtr.Zero)
				id_initialize_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Landroid/content/Context;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_initialize_Landroid_content_Context_, __args);
		}

	}
}
namespace Galvorio.Agconnect.Core.Service {

	/// <summary>
	/// Wraps a Java object implementing the endpoint interface. Its only member,
	/// getEndpointDomain(boolean), returns a Task.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/EndpointService", DoNotGenerateAcw=true)]
	internal class IEndpointServiceInvoker : global::Java.Lang.Object, IEndpointService {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/EndpointService", typeof (IEndpointServiceInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IEndpointService? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IEndpointService> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.EndpointService"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Same construction as the other invokers: validate the handle first, then keep a global
		/// reference to its class.
		/// </summary>
		public IEndpointServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getEndpointDomain_Z;
		static Delegate GetGetEndpointDomain_ZHandler ()
		{
			if (cb_getEndpointDomain_Z == null)
				cb_getEndpointDomain_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetEndpointDomain_Z);
			return cb_getEndpointDomain_Z;
		}

		/// <summary>
		/// Passes the boolean straight to the managed implementation and returns its Task as a new
		/// local reference.
		/// </summary>
		static IntPtr n_GetEndpointDomain_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.IEndpointService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetEndpointDomain (p0));
		}

		IntPtr id_getEndpointDomain_Z;
		/// <summary>
		/// Resolves "(Z)Lcom/galvorio/hmf/tasks/Task;" on first use. The bool is the only argument,
		/// so only the returned reference has to be released, which TransferLocalRef does.
		/// </summary>
		public unsafe global::Galvorio.Hmf.Tasks.Task? GetEndpointDomain (bool p0)
		{
			if (id_getEndpointDomain_Z == IntPtr.Zero)
				id_getEndpointDomain_Z = JNIEnv.GetMethodID (class_ref, "getEndpointDomain", "(Z)Lcom/galvorio/hmf/tasks/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getEndpointDomain_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

	}
}
namespace Galvorio.Agconnect.Core.Service.Auth {

	/// <summary>
	/// Wraps a Java object implementing the auth-provider interface, with five members: the Tokens
	/// property, GetTokens(bool), Uid, and adding and removing token listeners.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/AuthProvider", DoNotGenerateAcw=true)]
	internal class IAuthProviderInvoker : global::Java.Lang.Object, IAuthProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/auth/AuthProvider", typeof (IAuthProviderInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IAuthProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAuthProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.auth.AuthProvider"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The class reference captured here serves all five method lookups of this invoker.
		/// </summary>
		public IAuthProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cache for the no-argument getTokens handler. The boolean overload below keeps its own
		/// cb_getTokens_Z.
		/// </summary>
		static Delegate? cb_getTokens;
		static Delegate GetGetTokensHandler ()
		{
			if (cb_getTokens == null)
				cb_getTokens = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTokens);
			return cb_getTokens;
		}

		static IntPtr n_GetTokens (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IAuthProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Tokens);
		}

		IntPtr id_getTokens;
		/// <summary>
		/// Tokens maps the no-argument getTokens "()...Task;", which has a different method ID from
		/// GetTokens(bool), even though both reach Java methods named getTokens.
		/// </summary>
		public unsafe global::Galvorio.Hmf.Tasks.Task? Tokens {
			get {
				if (id_getTokens == IntPtr.Zero)
					id_getTokens = JNIEnv.GetMethodID (class_ref, "getTokens", "()Lcom/galvorio/hmf/tasks/Task;");
				return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getTokens), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getUid;
		static Delegate GetGetUidHandler ()
		{
			if (cb_getUid == null)
				cb_getUid = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetUid);
			return cb_getUid;
		}

		static IntPtr n_GetUid (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IAuthProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Uid);
		}

		IntPtr id_getUid;
		/// <summary>
		/// Reads getUid and copies the result into a managed string. A Java null becomes null.
		/// </summary>
		public unsafe string? Uid {
			get {
				if (id_getUid == IntPtr.Zero)
					id_getUid = JNIEnv.GetMethodID (class_ref, "getUid", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getUid), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		static Delegate GetAddTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_Handler ()
		{
			if (cb_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ == null)
				cb_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_);
			return cb_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		}

		/// <summary>
		/// Resolves the borrowed Java listener to an IOnTokenListener so the managed
		/// AddTokenListener receives a typed object.
		/// </summary>
		static void n_AddTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IAuthProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTokenListener (p0);
		}

		IntPtr id_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		/// <summary>
		/// A null listener is sent as a Java null. Any other listener must be a Java.Lang.Object,
		/// since the cast to reach Handle throws otherwise.
		/// </summary>
		public unsafe void AddTokenListener (global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener? p0)
		{
			if (id_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ == IntPtr.Zero)
				id_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ = JNIEnv.GetMethodID (class_ref, "addTokenListener", "(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_addTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_, __args);
		}

		static Delegate? cb_getTokens_Z;
		static Delegate GetGetTokens_ZHandler ()
		{
			if (cb_getTokens_Z == null)
				cb_getTokens_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetTokens_Z);
			return cb_getTokens_Z;
		}

		static IntPtr n_GetTokens_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IAuthProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTokens (p0));
		}

		IntPtr id_getTokens_Z;
		/// <summary>
		/// This is the boolean overload of getTokens, using signature "(Z)...Task;" and its own
		/// cached ID.
		/// </summary>
		public unsafe global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0)
		{
			if (id_getTokens_Z == IntPtr.Zero)
				id_getTokens_Z = JNIEnv.GetMethodID (class_ref, "getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getTokens_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		static Delegate GetRemoveTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_Handler ()
		{
			if (cb_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ == null)
				cb_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_);
			return cb_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		}

		/// <summary>
		/// Mirrors the add path: the Java listener is borrowed, wrapped as IOnTokenListener, and
		/// passed to the managed RemoveTokenListener.
		/// </summary>
		static void n_RemoveTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IAuthProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveTokenListener (p0);
		}

		IntPtr id_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_;
		/// <summary>
		/// Passes the listener's existing handle to removeTokenListener, using the same null and
		/// cast rules as AddTokenListener.
		/// </summary>
		public unsafe void RemoveTokenListener (global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener? p0)
		{
			if (id_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ == IntPtr.Zero)
				id_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_ = JNIEnv.GetMethodID (class_ref, "removeTokenListener", "(Lcom/galvorio/agconnect/core/service/auth/OnTokenListener;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_removeTokenListener_Lcom_galvorio_agconnect_core_service_auth_OnTokenListener_, __args);
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the credentials interface. It carries the same pair of
	/// getTokens overloads as the auth provider, without Uid or listeners.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/CredentialsProvider", DoNotGenerateAcw=true)]
	internal class ICredentialsProviderInvoker : global::Java.Lang.Object, ICredentialsProvider {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/auth/CredentialsProvider", typeof (ICredentialsProviderInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new ICredentialsProvider? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ICredentialsProvider> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.auth.CredentialsProvider"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validates the handle and captures its class for the two getTokens lookups.
		/// </summary>
		public ICredentialsProviderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getTokens;
		static Delegate GetGetTokensHandler ()
		{
			if (cb_getTokens == null)
				cb_getTokens = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTokens);
			return cb_getTokens;
		}

		/// <summary>
		/// The no-argument Java-to-managed path, which reads the managed Tokens property and
		/// returns the Task as a new local reference.
		/// </summary>
		static IntPtr n_GetTokens (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.ICredentialsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Tokens);
		}

		IntPtr id_getTokens;
		public unsafe global::Galvorio.Hmf.Tasks.Task? Tokens {
			get {
				if (id_getTokens == IntPtr.Zero)
					id_getTokens = JNIEnv.GetMethodID (class_ref, "getTokens", "()Lcom/galvorio/hmf/tasks/Task;");
				return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getTokens), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate? cb_getTokens_Z;
		static Delegate GetGetTokens_ZHandler ()
		{
			if (cb_getTokens_Z == null)
				cb_getTokens_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_L) n_GetTokens_Z);
			return cb_getTokens_Z;
		}

		static IntPtr n_GetTokens_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.ICredentialsProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetTokens (p0));
		}

		IntPtr id_getTokens_Z;
		/// <summary>
		/// Boolean overload with its own method ID. The Task result is wrapped through
		/// TransferLocalRef.
		/// </summary>
		public unsafe global::Galvorio.Hmf.Tasks.Task? GetTokens (bool p0)
		{
			if (id_getTokens_Z == IntPtr.Zero)
				id_getTokens_Z = JNIEnv.GetMethodID (class_ref, "getTokens", "(Z)Lcom/galvorio/hmf/tasks/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			return global::Java.Lang.Object.GetObject<global::Galvorio.Hmf.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_getTokens_Z, __args), JniHandleOwnership.TransferLocalRef);
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the token listener interface, whose single callback
	/// onChanged receives a TokenSnapshot.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/OnTokenListener", DoNotGenerateAcw=true)]
	internal class IOnTokenListenerInvoker : global::Java.Lang.Object, IOnTokenListener {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/auth/OnTokenListener", typeof (IOnTokenListenerInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IOnTokenListener? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IOnTokenListener> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.auth.OnTokenListener"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IOnTokenListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_;
		static Delegate GetOnChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_Handler ()
		{
			if (cb_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_ == null)
				cb_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_);
			return cb_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_;
		}

		/// <summary>
		/// The snapshot reference is borrowed from the Java caller and wrapped as ITokenSnapshot
		/// before the managed OnChanged runs.
		/// </summary>
		static void n_OnChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IOnTokenListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshot> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnChanged (p0);
		}

		IntPtr id_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_;
		/// <summary>
		/// A null snapshot is sent as a Java null. A non-null one must be a Java.Lang.Object so its
		/// Handle can be passed.
		/// </summary>
		public unsafe void OnChanged (global::Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshot? p0)
		{
			if (id_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_ == IntPtr.Zero)
				id_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_ = JNIEnv.GetMethodID (class_ref, "onChanged", "(Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onChanged_Lcom_galvorio_agconnect_core_service_auth_TokenSnapshot_, __args);
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the token interface: three long-valued getters and the
	/// token string.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/Token", DoNotGenerateAcw=true)]
	internal class ITokenInvoker : global::Java.Lang.Object, IToken {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/auth/Token", typeof (ITokenInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new IToken? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IToken> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.auth.Token"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITokenInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getExpiration;
		static Delegate GetGetExpirationHandler ()
		{
			if (cb_getExpiration == null)
				cb_getExpiration = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetExpiration);
			return cb_getExpiration;
		}

		/// <summary>
		/// A Java long maps directly to a C# long, so the value passes through with no conversion
		/// or reference handling.
		/// </summary>
		static long n_GetExpiration (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Expiration;
		}

		IntPtr id_getExpiration;
		/// <summary>
		/// CallLongMethod with "()J" returns the primitive directly, so there is no reference to
		/// release.
		/// </summary>
		public unsafe long Expiration {
			get {
				if (id_getExpiration == IntPtr.Zero)
					id_getExpiration = JNIEnv.GetMethodID (class_ref, "getExpiration", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getExpiration);
			}
		}

		static Delegate? cb_getIssuedAt;
		static Delegate GetGetIssuedAtHandler ()
		{
			if (cb_getIssuedAt == null)
				cb_getIssuedAt = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetIssuedAt);
			return cb_getIssuedAt;
		}

		static long n_GetIssuedAt (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IssuedAt;
		}

		IntPtr id_getIssuedAt;
		/// <summary>
		/// Same path as Expiration but for getIssuedAt. Each getter caches its own method ID.
		/// </summary>
		public unsafe long IssuedAt {
			get {
				if (id_getIssuedAt == IntPtr.Zero)
					id_getIssuedAt = JNIEnv.GetMethodID (class_ref, "getIssuedAt", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getIssuedAt);
			}
		}

		static Delegate? cb_getNotBefore;
		static Delegate GetGetNotBeforeHandler ()
		{
			if (cb_getNotBefore == null)
				cb_getNotBefore = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNotBefore);
			return cb_getNotBefore;
		}

		static long n_GetNotBefore (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NotBefore;
		}

		IntPtr id_getNotBefore;
		/// <summary>
		/// Same path as Expiration but for getNotBefore, returning the Java long unchanged.
		/// </summary>
		public unsafe long NotBefore {
			get {
				if (id_getNotBefore == IntPtr.Zero)
					id_getNotBefore = JNIEnv.GetMethodID (class_ref, "getNotBefore", "()J");
				return JNIEnv.CallLongMethod (Handle, id_getNotBefore);
			}
		}

		static Delegate? cb_getTokenString;
		static Delegate GetGetTokenStringHandler ()
		{
			if (cb_getTokenString == null)
				cb_getTokenString = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTokenString);
			return cb_getTokenString;
		}

		static IntPtr n_GetTokenString (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.IToken> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Converts the managed token string into a new Java string reference owned by the
			// caller.
			return JNIEnv.NewString (__this.TokenString);
		}

		IntPtr id_getTokenString;
		/// <summary>
		/// TokenString is declared non-nullable, but the ! only suppresses nullable analysis and
		/// does no runtime check. A null from Java would still come back as null.
		/// </summary>
		public unsafe string TokenString {
			get {
				if (id_getTokenString == IntPtr.Zero)
					id_getTokenString = JNIEnv.GetMethodID (class_ref, "getTokenString", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTokenString), JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}

	/// <summary>
	/// Wraps a Java object implementing the token snapshot interface, exposing its State and Token.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/agconnect/core/service/auth/TokenSnapshot", DoNotGenerateAcw=true)]
	internal class ITokenSnapshotInvoker : global::Java.Lang.Object, ITokenSnapshot {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/agconnect/core/service/auth/TokenSnapshot", typeof (ITokenSnapshotInvoker));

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
			get { return class_ref; }
		}

		[EditorBrowsableAttribute (EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		IntPtr class_ref;

		public static new ITokenSnapshot? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITokenSnapshot> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.agconnect.core.service.auth.TokenSnapshot"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITokenSnapshotInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_getState;
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Returns the managed State as a new local reference to Java.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.State);
		}

		IntPtr id_getState;
		/// <summary>
		/// State returns a TokenSnapshotState peer for the nested Java class TokenSnapshot$State;
		/// the $ in the JNI name marks the nesting. Like TokenString, the ! adds no null check.
		/// </summary>
		public unsafe global::Galvorio.Agconnect.Core.Service.Auth.TokenSnapshotState State {
			get {
				if (id_getState == IntPtr.Zero)
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()Lcom/galvorio/agconnect/core/service/auth/TokenSnapshot$State;");
				return global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.TokenSnapshotState> (JNIEnv.CallObjectMethod (Handle, id_getState), JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate? cb_getToken;
		static Delegate GetGetTokenHandler ()
		{
			if (cb_getToken == null)
				cb_getToken = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetToken);
			return cb_getToken;
		}

		static IntPtr n_GetToken (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Agconnect.Core.Service.Auth.ITokenSnapshot> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Token);
		}

		IntPtr id_getToken;
		/// <summary>
		/// Token reads getToken and converts it the same way TokenString does, so a null from Java
		/// still passes through the ! unchecked.
		/// </summary>
		public unsafe string Token {
			get {
				if (id_getToken == IntPtr.Zero)
					id_getToken = JNIEnv.GetMethodID (class_ref, "getToken", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getToken), JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}

internal delegate int _JniMarshal_PPLI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
/// <summary>
/// PPLZ_Z is (env, this, object, bool) returning bool, which matches getBoolean(String, boolean).
/// </summary>
internal delegate bool _JniMarshal_PPLZ_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, bool p1);
internal delegate int _JniMarshal_PPL_I (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// PPZ_L takes a bool and returns an object reference, the shape of getTokens(boolean) and
/// getEndpointDomain(boolean).
/// </summary>
internal delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
/// <summary>
/// PP_J takes only the environment and this pointer and returns a long, as the three Token getters
/// do.
/// </summary>
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
/// <summary>
/// PP_L is the no-argument getter shape returning an object reference, used by Context, the string
/// getters, Tokens and State.
/// </summary>
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);

/*
 * Wraps Java objects of PushBaseAnalytics so .NET code can use them as IPushBaseAnalytics, and
 * lets Java call report on a .NET implementation. Construction checks the handle's class, then
 * keeps a global reference to that class, from which Report looks up and caches its method ID.
 * Dispose releases that reference. Calls from .NET go through Report to JNI, while calls from Java
 * arrive at n_Report, which wraps the raw arguments and forwards them to the managed object's
 * Report.
 */
using System;
using System.ComponentModel;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Torrelio.Push.Utils.Ha {

	[global::Android.Runtime.Register ("com/galvorio/torrelio/push/utils/ha/PushBaseAnalytics", DoNotGenerateAcw=true)]
	internal class IPushBaseAnalyticsInvoker : global::Java.Lang.Object, IPushBaseAnalytics {
		/// <summary>
		/// Looked up by Java class name; java_class_ref, JniPeerMembers and ThresholdType all read
		/// from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/torrelio/push/utils/ha/PushBaseAnalytics", typeof (IPushBaseAnalyticsInvoker));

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

		public static new IPushBaseAnalytics? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IPushBaseAnalytics> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle of another Java class fails with
		/// InvalidCastException before any wrapper takes it over.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException ($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type '{"com.galvorio.torrelio.push.utils.ha.PushBaseAnalytics"}'.");
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroed so that a second Dispose skips the delete instead of freeing the same global
			// reference twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IPushBaseAnalyticsInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class reference comes back local, so it is promoted to a global one that stays
			// valid for the wrapper's lifetime, and the local copy is freed at once.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
		static Delegate GetReport_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_Handler ()
		{
			// Built once and kept in a static field, so every request gets the same delegate and
			// it is not collected while native code holds it.
			if (cb_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ == null)
				cb_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_);
			return cb_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
		}

		static void n_Report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Every handle belongs to the Java caller, hence DoNotTransfer; the Java string is
			// copied into a .NET string.
			var __this = global::Java.Lang.Object.GetObject<global::Galvorio.Torrelio.Push.Utils.Ha.IPushBaseAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			var p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			var p2 = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.Report (p0, p1, p2);
		}

		IntPtr id_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_;
		public unsafe void Report (global::Android.Content.Context? p0, string? p1, global::Android.OS.Bundle? p2)
		{
			// Looked up against this instance's class on the first call and then cached per
			// instance.
			if (id_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ == IntPtr.Zero)
				id_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "report", "(Landroid/content/Context;Ljava/lang/String;Landroid/os/Bundle;)V");
			// NewString makes a local reference, which is freed in finally even when the Java call
			// throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [3];
				// Arguments go in Java parameter order; a null object becomes IntPtr.Zero, which
				// JNI treats as Java null.
				__args [0] = new JValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				JNIEnv.CallVoidMethod (Handle, id_report_Landroid_content_Context_Ljava_lang_String_Landroid_os_Bundle_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

	}
}

internal delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);

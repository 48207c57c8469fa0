// Stand-in for the binding of the SDK's task library (Galvorio.Hmf.Tasks), another library of the
// SDK that no served package holds: its Task with the one member that its callers read, the result.
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Hmf.Tasks {
	[global::Android.Runtime.Register ("com/galvorio/hmf/tasks/Task", DoNotGenerateAcw=true)]
	public class Task : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galvorio/hmf/tasks/Task", typeof (Task));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected Task (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Java.Lang.Object? Result {
			get {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getResult.()Ljava/lang/Object;", this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

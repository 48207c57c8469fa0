/*
 * Binds managed types to Java classes of the hianalytics library, so that .NET code can hold and
 * call Java objects of those classes. Each abstract class names its Java class in a Register
 * attribute with DoNotGenerateAcw=true, so no Java wrapper class is generated for it. Each one
 * keeps only the handle-and-ownership constructor used to wrap a Java object that already exists.
 * Bc in Ab.Cd.Bc is the one class with methods, each abstract and tied to a Java name and a JNI
 * signature. IAb and IFg name the invoker types that wrap Java instances of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Galvorio.Hianalytics.Ab.Cd.Bc {

	/// <summary>
	/// Every method below is abstract, so only a subclass can be instantiated; the registered names
	/// let the runtime route each call by Java name and JNI signature.
	/// </summary>
	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/cd/bc/bc", DoNotGenerateAcw=true)]
	public abstract class Bc : global::Java.Lang.Object {
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes over the
		/// caller's local or global reference or leaves it alone.
		/// </summary>
		protected Bc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("ab", "()Ljava/lang/String;", "GetAbHandler")]
		public abstract string Ab ();

		/// <summary>
		/// Has the same Java name as the overload above and is told apart only by its JNI
		/// signature: one String argument and a String result.
		/// </summary>
		[Register ("ab", "(Ljava/lang/String;)Ljava/lang/String;", "GetAb_Ljava_lang_String_Handler")]
		public abstract string Ab (string? p0);

		/// <summary>
		/// The Java method bc surfaces as InvokeBc because C# forbids a member with the same name
		/// as its enclosing class Bc.
		/// </summary>
		[Register ("bc", "()Ljava/lang/String;", "GetInvokeBcHandler")]
		public abstract string InvokeBc ();

		[Register ("cd", "()Ljava/lang/String;", "GetCdHandler")]
		public abstract string Cd ();

		[Register ("de", "()I", "GetDeHandler")]
		public abstract int De ();
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/cd/bc/de", DoNotGenerateAcw=true)]
	public abstract class De : global::Java.Lang.Object {
		protected De (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Kl {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/kl/ef", DoNotGenerateAcw=true)]
	public abstract class Ef : global::Java.Lang.Object {
		protected Ef (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Ik.Cd {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/ik/cd/ab", "", "Galvorio.Hianalytics.Ab.Bc.Ik.Cd.IAbInvoker")]
	public partial interface IAb : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
		/// <summary>
		/// The text after the colon names the invoker type and the assembly that holds the handler
		/// getter; ()V means no arguments and no result.
		/// </summary>
		[Register ("run", "()V", "GetRunHandler:Galvorio.Hianalytics.Ab.Bc.Ik.Cd.IAbInvoker, Galvorio.Hianalytics")]
		void Run ();
	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Fg {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/fg/ab", DoNotGenerateAcw=true)]
	public abstract class Ab : global::Java.Lang.Object {
		protected Ab (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Cd.Bc {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/ab", DoNotGenerateAcw=true)]
	public abstract class Ab : global::Java.Lang.Object {
		protected Ab (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/bc", DoNotGenerateAcw=true)]
	public abstract class Bc : global::Java.Lang.Object {
		protected Bc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/cd", DoNotGenerateAcw=true)]
	public abstract class Cd : global::Java.Lang.Object {
		protected Cd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/cd/bc/fg", "", "Galvorio.Hianalytics.Ab.Bc.Cd.Bc.IFgInvoker")]
	public partial interface IFg : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
	}
}
namespace Galvorio.Hianalytics.Ab.Bc.Bc {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/bc/ab", DoNotGenerateAcw=true)]
	public abstract class Ab : global::Java.Lang.Object {
		protected Ab (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/bc/bc/bc", DoNotGenerateAcw=true)]
	public abstract class Bc : global::Java.Lang.Object {
		protected Bc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
namespace Galvorio.Hianalytics.Ab.Ab {

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/ab", DoNotGenerateAcw=true)]
	public abstract class Ab : global::Java.Lang.Object {
		protected Ab (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/bc", DoNotGenerateAcw=true)]
	public abstract class Bc : global::Java.Lang.Object {
		protected Bc (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}

	[global::Android.Runtime.Register ("com/galvorio/hianalytics/ab/ab/cd", DoNotGenerateAcw=true)]
	public abstract class Cd : global::Java.Lang.Object {
		protected Cd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/// <summary>
/// Callback shape for a Java method that takes nothing and returns void: the JNI environment
/// pointer and the object or class handle.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

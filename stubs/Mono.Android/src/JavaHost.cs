// Stand-in only: the part that the Java VM and the SDK's Java classes play on a phone. The bindings
// example and the tests use it to be the SDK: they create Java objects and lists, and call methods
// on any handle as Java would (on a .NET object, through its [Register] connectors).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;

namespace StandIn {
	public static class JavaHost {
		/// <summary>
		/// A Java object of the JNI class className. Its methods are handlers keyed "name.signature";
		/// they get handles (objects, strings) or bool/int/long values, and may return a .NET string
		/// for a Java string.
		/// </summary>
		public static IntPtr NewObject (string className, Dictionary<string, Func<object?[], object?>> methods)
			=> Vm.Ref (new JavaObject (className) { Methods = methods });

		public static IntPtr NewList (params IntPtr[] items) => Vm.NewList (items);

		/// <summary>
		/// Calls a method as Java would; a .NET string argument goes as a new Java string.
		/// </summary>
		public static object? Call (IntPtr self, string name, string signature, params object?[] args)
			=> Vm.Call (self, name + "." + signature, args.Select (a => a is string s ? JNIEnv.NewString (s) : a ?? IntPtr.Zero).ToArray ());

		public static string? Text (object? handle) => JNIEnv.GetString ((IntPtr) (handle ?? IntPtr.Zero), JniHandleOwnership.DoNotTransfer);
	}
}

// Stand-in for Mono.Android (the Android runtime and its Java VM host), which no served package
// holds: JNIEnv over an in-process table of Java objects instead of a Java VM. A handle is a
// reference in that table; a Java object's methods are handlers keyed "name.signature".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Android.Runtime {
	public static class JNIEnv {
		public static IntPtr NewString (string? text)
			=> text == null ? IntPtr.Zero : Vm.Ref (new JavaObject ("java/lang/String") { Text = text });

		public static string? GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var text = Vm.Get (handle).Text ?? throw new InvalidCastException ($"'{GetClassNameFromInstance (handle)}' is not a java.lang.String");
			Release (handle, transfer);
			return text;
		}

		public static IntPtr NewGlobalRef (IntPtr handle) => handle == IntPtr.Zero ? IntPtr.Zero : Vm.Ref (Vm.Get (handle));

		public static void DeleteGlobalRef (IntPtr handle) => Vm.Delete (handle);

		public static void DeleteLocalRef (IntPtr handle) => Vm.Delete (handle);

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		public static IntPtr GetObjectClass (IntPtr handle) => Vm.Ref (Vm.Class (Vm.Get (handle).Class));

		/// <summary>
		/// True where the object was created with the class, or declared to implement it.
		/// </summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass)
		{
			var o = Vm.Get (handle);
			var name = Vm.Get (klass).ClassOf ?? throw new ArgumentException ("not a java.lang.Class reference", nameof (klass));
			return o.Class == name || o.Interfaces.Contains (name);
		}

		public static string GetClassNameFromInstance (IntPtr handle) => Vm.Get (handle).Class.Replace ('/', '.');

		public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
		{
			if (Vm.Get (klass).ClassOf == null)
				throw new ArgumentException ("not a java.lang.Class reference", nameof (klass));
			return Vm.MethodId (name + "." + signature);
		}

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* args = null) => Vm.Call (jobject, Vm.Key (jmethod), args);

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* args = null) => (IntPtr) Vm.Call (jobject, Vm.Key (jmethod), args)!;

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* args = null) => (bool) Vm.Call (jobject, Vm.Key (jmethod), args)!;

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* args = null) => (int) Vm.Call (jobject, Vm.Key (jmethod), args)!;

		public static unsafe long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* args = null) => (long) Vm.Call (jobject, Vm.Key (jmethod), args)!;

		internal static void Release (IntPtr handle, JniHandleOwnership transfer)
		{
			if (transfer != JniHandleOwnership.DoNotTransfer)
				Vm.Delete (handle);
		}
	}

	/// <summary>
	/// A Java object of the table: the class it was created with, the interfaces it was declared to
	/// implement, and what it holds.
	/// </summary>
	sealed class JavaObject {
		public JavaObject (string @class, params string[] interfaces)
		{
			Class = @class;
			Interfaces = interfaces;
		}

		public readonly string Class;
		public readonly string[] Interfaces;
		public IReadOnlyDictionary<string, Func<object?[], object?>>? Methods;
		public string? Text;
		public JavaObject?[]? Items;
		public string? ClassOf;
		public object? Peer;
		// Made for a .NET object: Java's calls reach it through the [Register] connectors.
		public bool Managed;
	}

	static class Vm {
		static readonly ConcurrentDictionary<IntPtr, JavaObject> refs = new ();
		static readonly ConcurrentDictionary<string, JavaObject> classes = new ();
		static readonly ConcurrentDictionary<string, IntPtr> ids = new ();
		static readonly ConcurrentDictionary<IntPtr, string> keys = new ();
		static long last;

		static IntPtr Next () => new IntPtr (Interlocked.Increment (ref last));

		public static IntPtr Ref (JavaObject o)
		{
			var handle = Next ();
			refs [handle] = o;
			return handle;
		}

		public static JavaObject Get (IntPtr handle)
			=> refs.TryGetValue (handle, out var o) ? o : throw new ArgumentException ($"JNI: invalid reference 0x{handle:x}", nameof (handle));

		public static void Delete (IntPtr handle) => refs.TryRemove (handle, out _);

		public static JavaObject Class (string name) => classes.GetOrAdd (name, n => new JavaObject ("java/lang/Class") { ClassOf = n });

		public static IntPtr MethodId (string key) => ids.GetOrAdd (key, k => { var id = Next (); keys [id] = k; return id; });

		public static string Key (IntPtr methodId) => keys.TryGetValue (methodId, out var key) ? key : throw new ArgumentException ($"JNI: invalid method id 0x{methodId:x}");

		public static IntPtr NewList (IEnumerable<IntPtr> items)
			=> Ref (new JavaObject ("java/util/ArrayList", "java/util/List") { Items = items.Select (h => h == IntPtr.Zero ? null : Get (h)).ToArray () });

		public static string JavaName (Type type)
			=> type.GetCustomAttribute<RegisterAttribute> ()?.Name ?? type.FullName!.Replace ('.', '/');

		/// <summary>
		/// The Java object of a .NET object that implements bound interfaces, with their Java names.
		/// </summary>
		public static IntPtr NewPeer (object peer)
		{
			var interfaces = peer.GetType ().GetInterfaces ().Select (i => i.GetCustomAttribute<RegisterAttribute> ()?.Name).OfType<string> ();
			return Ref (new JavaObject (JavaName (peer.GetType ()), interfaces.ToArray ()) { Peer = peer, Managed = true });
		}

		public static unsafe object? Call (IntPtr self, string key, JValue* args)
		{
			var kinds = Parameters (key);
			var values = new object? [kinds.Count];
			for (int i = 0; i < values.Length; i++)
				values [i] = args [i].Get (kinds [i]);
			return Call (self, key, values);
		}

		/// <summary>
		/// Calls a method on a Java object as Java would. Arguments are handles (objects, strings)
		/// or bool/int/long values; so is the result, per the signature's return type.
		/// </summary>
		public static object? Call (IntPtr self, string key, object?[] args)
		{
			var o = Get (self);
			if (o.Methods != null && o.Methods.TryGetValue (key, out var method))
				return Result (key, method (args));
			if (o.Text != null && key == "toString.()Ljava/lang/String;")
				return Ref (o);
			if (o.Managed && o.Peer is { } peer && Connector (peer, key) is Delegate handler)
				return handler.Method.Invoke (handler.Target, BindingFlags.DoNotWrapExceptions, null, [IntPtr.Zero, self, .. args], null);
			throw new MissingMethodException ($"java.lang.NoSuchMethodError: no method {key} in class {o.Class.Replace ('/', '.')}");
		}

		/// <summary>
		/// The delegate that Java calls for the .NET member registered as key: the connector
		/// "GetXHandler:Type, Assembly" of its [Register] names the method that returns it.
		/// </summary>
		static Delegate? Connector (object peer, string key)
		{
			foreach (var type in peer.GetType ().GetInterfaces ())
				foreach (var member in type.GetMethods ()) {
					var r = member.GetCustomAttribute<RegisterAttribute> ();
					if (r?.Connector == null || r.Name + "." + r.Signature != key)
						continue;
					var connector = r.Connector.Split (':', 2);
					var declaring = connector.Length > 1 ? Type.GetType (connector [1], true)! : type;
					var getHandler = declaring.GetMethod (connector [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
						?? throw new MissingMethodException (declaring.FullName, connector [0]);
					return (Delegate) getHandler.Invoke (null, null)!;
				}
			return null;
		}

		static object? Result (string key, object? value) => key [key.IndexOf (')') + 1] switch {
			'V' => null,
			'Z' => Convert.ToBoolean (value),
			'I' => Convert.ToInt32 (value),
			'J' => Convert.ToInt64 (value),
			_ => value switch {
				null => IntPtr.Zero,
				string text => JNIEnv.NewString (text),
				IntPtr handle => JNIEnv.NewGlobalRef (handle),
				_ => throw new InvalidCastException ($"{key} returned a {value.GetType ()}, not a handle or a string"),
			},
		};

		static List<char> Parameters (string key)
		{
			var kinds = new List<char> ();
			for (int i = key.IndexOf ('(') + 1; key [i] != ')'; i++) {
				char kind = key [i];
				while (key [i] == '[')
					i++;
				if (key [i] == 'L')
					i = key.IndexOf (';', i);
				kinds.Add (kind == '[' ? 'L' : kind);
			}
			return kinds;
		}
	}
}

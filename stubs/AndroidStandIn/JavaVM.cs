// Stand-in for the Java VM and the JNI layer of .NET for Android: Mono.Android's Android.Runtime and
// Java.Lang.Object, and Java.Interop. Every JNI reference is a key in one table of Java-side objects; a call
// runs the method of that name on a Java object of this stand-in, or calls a caller's class back through the
// [Register] connector of its binding, as Java calls a native method of an Android callable wrapper.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using Android.Runtime;
using Java.Interop;

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;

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

	/// <summary>
	/// Has only two of the values of Mono.Android's enum, which also has TransferGlobalRef and
	/// DoNotRegister.
	/// </summary>
	public enum JniHandleOwnership {
		DoNotTransfer,
		TransferLocalRef,
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Takes only references, ints and floats in this stub; Mono.Android's JValue also has
	/// constructors for bool, short, long, double and other kinds.
	/// </summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] internal readonly IntPtr l;
		[FieldOffset (0)] internal readonly int i;
		[FieldOffset (0)] internal readonly float f;

		public JValue (IntPtr value) => l = value;
		public JValue (int value) => i = value;
		public JValue (float value) => f = value;
	}

	public class XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : JniPeerMembers (jniPeerTypeName, managedPeerType);

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged in this stub, unlike Mono.Android, which wraps it so that
		/// an exception thrown in managed code is passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	// A class reference stands for the JNI name of the class.
	sealed record JavaClass (string Name);

	public static class JNIEnv {
		static long last;
		static readonly ConcurrentDictionary<IntPtr, object> references = new ();
		static readonly ConcurrentDictionary<string, IntPtr> methods = new ();
		static readonly Dictionary<string, Type> classes = typeof (JNIEnv).Assembly.GetTypes ()
			.Where (t => t.IsDefined (typeof (RegisterAttribute), false))
			.ToDictionary (t => t.GetCustomAttribute<RegisterAttribute> (false)!.Name);
		internal static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ();

		internal static IntPtr Ref (object? value)
		{
			if (value == null)
				return IntPtr.Zero;
			var handle = (IntPtr) Interlocked.Increment (ref last);
			references [handle] = value;
			return handle;
		}

		internal static object? Get (IntPtr handle) => handle == IntPtr.Zero ? null : references [handle];

		public static IntPtr NewGlobalRef (IntPtr jobject) => Ref (Get (jobject));

		public static void DeleteGlobalRef (IntPtr jobject) => references.TryRemove (jobject, out _);

		/// <summary>
		/// Local and global references are the same kind of entry in this stub's one table, where
		/// JNI keeps them apart.
		/// </summary>
		public static void DeleteLocalRef (IntPtr jobject) => references.TryRemove (jobject, out _);

		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);

		public static IntPtr GetObjectClass (IntPtr jobject) => Ref (new JavaClass (ClassName (Get (jobject)!.GetType ())));

		public static string GetClassNameFromInstance (IntPtr jobject) => ClassName (Get (jobject)!.GetType ()).Replace ('/', '.');

		static string ClassName (Type type) => type.GetCustomAttribute<RegisterAttribute> (false)?.Name ?? type.FullName!;

		/// <summary>
		/// A null object reference throws here, while JNI's IsInstanceOf returns true for null.
		/// </summary>
		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			var name = ((JavaClass) Get (jclass)!).Name;
			var types = new List<Type> ();
			for (var type = Get (jobject)!.GetType (); type != null; type = type.BaseType)
				types.Add (type);
			return types.Concat (types [0].GetInterfaces ()).Any (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
		}

		/// <summary>
		/// The class is ignored and nothing is looked up: the ID is a handle to the text
		/// "name.signature", so an unknown method fails only when it is called, whereas
		/// Mono.Android's GetMethodID throws NoSuchMethodError at once.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => methods.GetOrAdd (name + "." + signature, Ref);

		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod) => Invoke (jobject, (string) Get (jmethod)!, null);

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) => CallObjectMethod (jobject, jmethod, null);

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (IntPtr) Invoke (jobject, (string) Get (jmethod)!, parms)!;

		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod) => (int) Invoke (jobject, (string) Get (jmethod)!, null)!;

		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool) Invoke (jobject, (string) Get (jmethod)!, parms)!;

		public static IntPtr NewArray<T> (T[]? array) => Ref (array?.Clone ());

		public static Array? GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			if (Get (array_ptr) is not Array source)
				return null;
			var array = Array.CreateInstance (element_type, source.Length);
			Array.Copy (source, array, source.Length);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (array_ptr);
			return array;
		}

		public static void CopyArray (Array src, IntPtr dest) => Array.Copy (src, (Array) Get (dest)!, src.Length);

		public static void CopyArray (IntPtr src, Array dest) => Array.Copy ((Array) Get (src)!, dest, dest.Length);

		// member is "name.signature"; "<init>" on a class allocates the object, on the object runs its constructor.
		// Returns the raw JNI value: bool, int, float, or a new local reference.
		internal static unsafe object? Invoke (IntPtr jobject, string member, void* args)
		{
			var name = member [..member.IndexOf ('.')];
			var signature = member [(name.Length + 1)..];
			var kinds = new List<char> ();
			for (int i = 1; signature [i] != ')'; i++) {
				kinds.Add (signature [i]);
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
			}
			var raw = new object [kinds.Count];
			for (int i = 0; i < raw.Length; i++) {
				var arg = (byte*) args + 8 * i;
				raw [i] = kinds [i] switch { 'Z' => *arg != 0, 'I' => *(int*) arg, 'F' => *(float*) arg, _ => *(IntPtr*) arg };
			}
			var target = Get (jobject)!;
			if (target is not JavaClass && target.GetType ().Assembly != typeof (JNIEnv).Assembly)
				return CallBack (target, jobject, name, signature, raw);
			var type = target is JavaClass jclass ? classes [jclass.Name] : target.GetType ();
			if (target is JavaClass && name == "<init>")
				return Ref (RuntimeHelpers.GetUninitializedObject (type));
			var values = raw.Select (v => v is IntPtr handle ? Get (handle) : v).ToArray ();
			var method = (name == "<init>" ? type.GetConstructors () : (IEnumerable<MethodBase>) type.GetMethods (BindingFlags.Public | (target is JavaClass ? BindingFlags.Static : BindingFlags.Instance)))
				.First (m => (name == "<init>" || m.Name == char.ToUpperInvariant (name [0]) + name [1..]) && Takes (m.GetParameters (), values));
			var result = method.Invoke (target is JavaClass ? null : target, BindingFlags.DoNotWrapExceptions, null, values, null);
			return signature [signature.IndexOf (')') + 1] is 'L' or '[' ? Ref (result) : result;
		}

		static bool Takes (ParameterInfo[] parameters, object?[] values) =>
			parameters.Length == values.Length && parameters.Zip (values).All (p => p.Second == null ? !p.First.ParameterType.IsValueType : p.First.ParameterType.IsInstanceOfType (p.Second));

		// Java calls a method of a caller's class: the marshal delegate of its binding runs it.
		static object? CallBack (object target, IntPtr jobject, string name, string signature, object[] raw)
		{
			var register = target.GetType ().GetInterfaces ().Prepend (target.GetType ())
				.SelectMany (t => t.GetMethods ())
				.Select (m => m.GetCustomAttribute<RegisterAttribute> ())
				.First (r => r?.Name == name && r.Signature == signature)!;
			var connector = register.Connector!.Split (':');
			var handler = (Delegate) Type.GetType (connector [1].Replace ('/', '+'), true)!
				.GetMethod (connector [0], BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)!.Invoke (null, null)!;
			return handler.DynamicInvoke ([IntPtr.Zero, jobject, .. raw]);
		}
	}
}

namespace Java.Interop {
	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference (IntPtr handle) {
		public IntPtr Handle { get; } = handle;
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] internal readonly IntPtr l;
		[FieldOffset (0)] internal readonly int i;
		[FieldOffset (0)] internal readonly float f;

		public JniArgumentValue (IntPtr value) => l = value;
		public JniArgumentValue (int value) => i = value;
		public JniArgumentValue (float value) => f = value;
	}

	public sealed class JniType (string name) {
		public JniObjectReference PeerReference { get; } = new (JNIEnv.Ref (new JavaClass (name)));
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerType = new JniType (jniPeerTypeName);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (JniPeerType);
			StaticMethods = new JniStaticMethods (JniPeerType);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }

		static unsafe JniObjectReference Reference (IntPtr self, string member, JniArgumentValue* parameters) => new ((IntPtr) JNIEnv.Invoke (self, member, parameters)!);

		public sealed class JniInstanceMethods (JniType type) {
			/// <summary>
			/// declaringType is ignored in this stub, which always starts an instance of the class
			/// named by these peer members; Java.Interop uses it to choose the Java class to
			/// create.
			/// </summary>
			public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters) => Reference (type.PeerReference.Handle, "<init>." + constructorSignature, parameters);

			public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) => JNIEnv.Invoke (self.PeerReference.Handle, "<init>." + constructorSignature, parameters);

			public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (self.PeerReference.Handle, encodedMember, parameters);

			/// <summary>
			/// No class takes part: the method is found by name on the object's own runtime type,
			/// so a nonvirtual call here runs the same override a virtual one would, unlike JNI's
			/// nonvirtual calls.
			/// </summary>
			public unsafe JniObjectReference InvokeNonvirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => Reference (self.PeerReference.Handle, encodedMember, parameters);

			public unsafe int InvokeNonvirtualInt32Method (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (int) JNIEnv.Invoke (self.PeerReference.Handle, encodedMember, parameters)!;

			public unsafe bool InvokeNonvirtualBooleanMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (bool) JNIEnv.Invoke (self.PeerReference.Handle, encodedMember, parameters)!;

			public unsafe float InvokeNonvirtualSingleMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => (float) JNIEnv.Invoke (self.PeerReference.Handle, encodedMember, parameters)!;
		}

		public sealed class JniStaticMethods (JniType type) {
			public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters) => Reference (type.PeerReference.Handle, encodedMember, parameters);
		}
	}
}

namespace Java.Lang {
	public class Object : IJavaObject, IJavaPeerable, IDisposable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// A stand-in type or a caller's class is its own Java object.
		public Object () => Handle = JNIEnv.Ref (this);

		public Object (IntPtr handle, JniHandleOwnership transfer) => SetHandle (handle, transfer);

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => _members.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			Handle = JNIEnv.NewGlobalRef (value);
			JNIEnv.peers.AddOrUpdate (JNIEnv.Get (value)!, this);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				JNIEnv.DeleteLocalRef (value);
		}

		public void Dispose () => Dispose (true);

		protected virtual void Dispose (bool disposing)
		{
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject => GetObject<T> (handle, transfer);

		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var java = JNIEnv.Get (handle)!;
			try {
				if (JNIEnv.peers.TryGetValue (java, out var peer) && peer is T known)
					return known;
				if (java is T self)
					return self;
				var type = typeof (T).IsInterface ? typeof (T).Assembly.GetType (typeof (T).GetCustomAttribute<RegisterAttribute> ()!.Connector!.Replace ('/', '+'), true)! : typeof (T);
				return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DoNotWrapExceptions, null, [handle, JniHandleOwnership.DoNotTransfer], null)!;
			} finally {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
			}
		}
	}
}

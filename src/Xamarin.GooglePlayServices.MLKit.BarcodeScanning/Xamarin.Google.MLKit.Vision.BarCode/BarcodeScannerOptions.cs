/*
 * Wraps the Java ML Kit barcode scanner options class and its nested builder so managed code can
 * reach them through JNI. Every member looks up its Java method by a name-plus-signature __id
 * string in a static _members table shared by all instances of its type. Each passes arguments as
 * JniArgumentValue and wraps any returned local reference in a managed peer that takes over that
 * reference. The builder's methods are virtual and name handler getters in their Register
 * attributes, so Java callers can reach managed overrides through the static n_ methods. Typical
 * use is to construct a Builder, chain setters, call Build, then pass the result to
 * BarcodeScanning.GetClient.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.MLKit.Vision.BarCode;

[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions", DoNotGenerateAcw=true)]
public class BarcodeScannerOptions : Java.Lang.Object {

	/// <summary>
	/// Caches the Java class and resolved method IDs for this type; all members below resolve
	/// through it by their __id strings, so an __id that does not match the Java signature only
	/// shows up when that member is first called.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/BarcodeScannerOptions", typeof (BarcodeScannerOptions));

	internal static nint class_ref {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override nint ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Binds a wrapper to an existing Java object; transfer says whether the wrapper takes over the
	/// reference. There is no public constructor, so instances come from Builder.Build or from
	/// Java.
	/// </summary>
	protected BarcodeScannerOptions (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	[Register ("zza", "()I", "")]
	public unsafe int Zza ()
	{
		const string __id = "zza.()I";
		// Nonvirtual invoke with no arguments (null args): the Java method declared on this class
		// runs, even if the Java object is a subclass that overrides it.
		return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
	}

	[Register ("zzb", "()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;", "")]
	public unsafe global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions Zzb ()
	{
		const string __id = "zzb.()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;";
		// TransferLocalRef lets the new wrapper own the local reference the call returned, so it
		// is not leaked or freed twice.
		return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("zzc", "()Ljava/util/concurrent/Executor;", "")]
	public unsafe global::Java.Util.Concurrent.IExecutor Zzc ()
	{
		const string __id = "zzc.()Ljava/util/concurrent/Executor;";
		return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}

	[Register ("zzd", "()Z", "")]
	public unsafe bool Zzd ()
	{
		const string __id = "zzd.()Z";
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
	}

	[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder", DoNotGenerateAcw=true)]
	public class Builder : Java.Lang.Object {

		/// <summary>
		/// Separate table from the outer class's _members, keyed to the nested Java class; the
		/// builder's __id strings are resolved only against this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder", typeof (Builder));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds a wrapper to a builder that already exists on the Java side, such as the one each
		/// setter returns.
		/// </summary>
		protected Builder (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe Builder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when Java created the object first and the runtime is
			// binding this managed peer to it; creating a second Java instance then would leave
			// one of them unpaired.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// GetType() is passed so that a managed subclass of Builder gets its own Java type's
			// constructor rather than this class's.
			var __jobj = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor, so the
			// peer is already registered for any callback made during construction.
			SetHandle (__jobj.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Filled lazily by GetBuildHandler and then reused for every later request.
		/// </summary>
		static Delegate? cb_build;
#pragma warning disable 0169
		/// <summary>
		/// Named by the third Register argument on Build; the runtime asks for this delegate when a
		/// managed subclass overrides Build, so Java calls to build reach n_Build.
		/// </summary>
		static Delegate GetBuildHandler ()
		{
			if (cb_build == null)
				cb_build = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_Build);
			return cb_build;
		}

		/// <summary>
		/// JNI entry point: maps native__this to its managed peer without taking the reference
		/// (DoNotTransfer, the caller still owns it), calls the virtual Build so any override runs,
		/// and returns a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Build ());
		}
#pragma warning restore 0169

		[Register ("build", "()Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions;", "GetBuildHandler")]
		public virtual unsafe global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions? Build ()
		{
			const string __id = "build.()Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions;";
			// Virtual invoke, so a Java-side override of build runs; the setters below follow the
			// same pattern and return a builder so calls can be chained.
			return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_enableAllPotentialBarcodes;
#pragma warning disable 0169
		static Delegate GetEnableAllPotentialBarcodesHandler ()
		{
			if (cb_enableAllPotentialBarcodes == null)
				cb_enableAllPotentialBarcodes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_EnableAllPotentialBarcodes);
			return cb_enableAllPotentialBarcodes;
		}

		static IntPtr n_EnableAllPotentialBarcodes (nint jnienv, nint native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.EnableAllPotentialBarcodes ());
		}
#pragma warning restore 0169

		[Register ("enableAllPotentialBarcodes", "()Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;", "GetEnableAllPotentialBarcodesHandler")]
		public virtual unsafe global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder? EnableAllPotentialBarcodes ()
		{
			const string __id = "enableAllPotentialBarcodes.()Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;";
			return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate? cb_setBarcodeFormats_IarrayI;
#pragma warning disable 0169
		static Delegate GetSetBarcodeFormats_IarrayIHandler ()
		{
			if (cb_setBarcodeFormats_IarrayI == null)
				cb_setBarcodeFormats_IarrayI = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_L) n_SetBarcodeFormats_IarrayI);
			return cb_setBarcodeFormats_IarrayI;
		}

		/// <summary>
		/// Copies the Java int array into a managed array, runs the possibly overridden
		/// SetBarcodeFormats, then copies the managed array back so any changes the override made
		/// reach the Java caller.
		/// </summary>
		static IntPtr n_SetBarcodeFormats_IarrayI (IntPtr jnienv, IntPtr native__this, int format, IntPtr native_moreFormats)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			int[]? moreFormats = (int[]?) JNIEnv.GetArray (native_moreFormats, JniHandleOwnership.DoNotTransfer, typeof (int));
			var __ret = JNIEnv.ToLocalJniHandle (__this.SetBarcodeFormats (format, moreFormats!));
			if (moreFormats != null) JNIEnv.CopyArray (moreFormats, native_moreFormats);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// With params, SetBarcodeFormats(a, b, c) sends format = a and moreFormats = [b, c];
		/// SetBarcodeFormats(a) sends an empty array.
		/// </summary>
		[Register ("setBarcodeFormats", "(I[I)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;", "GetSetBarcodeFormats_IarrayIHandler")]
		public virtual unsafe global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder? SetBarcodeFormats (int format, params int[] moreFormats)
		{
			// Makes a Java int[] holding a copy of moreFormats; this local reference must be
			// released in the finally block.
			var native_moreFormats = JNIEnv.NewArray (moreFormats);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (format);
				__args [1] = new JniArgumentValue (native_moreFormats);
				const string __id = "setBarcodeFormats.(I[I)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Copies the Java array back into the managed one, in case the Java method wrote
				// to it, and then frees the local reference; both steps run only when moreFormats
				// is non-null.
				if (moreFormats != null) {
					JNIEnv.CopyArray (native_moreFormats, moreFormats);
					JNIEnv.DeleteLocalRef (native_moreFormats);
				}
				// Keeps the managed array reachable until the JNI call and the copy-back have
				// finished.
				GC.KeepAlive (moreFormats);
			}
		}

		static Delegate? cb_setExecutor_Ljava_util_concurrent_Executor_;
#pragma warning disable 0169
		static Delegate GetSetExecutor_Ljava_util_concurrent_Executor_Handler ()
		{
			if (cb_setExecutor_Ljava_util_concurrent_Executor_ == null)
				cb_setExecutor_Ljava_util_concurrent_Executor_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetExecutor_Ljava_util_concurrent_Executor_);
			return cb_setExecutor_Ljava_util_concurrent_Executor_;
		}

		static IntPtr n_SetExecutor_Ljava_util_concurrent_Executor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_executor)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Wraps the incoming executor reference without taking ownership, since it belongs to
			// the Java caller.
			var executor = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (native_executor, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetExecutor (executor));
		}
#pragma warning restore 0169

		[Register ("setExecutor", "(Ljava/util/concurrent/Executor;)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;", "GetSetExecutor_Ljava_util_concurrent_Executor_Handler")]
		public virtual unsafe global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder? SetExecutor (global::Java.Util.Concurrent.IExecutor? executor)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null executor is sent as a null Java reference; any other value is cast to
				// Java.Lang.Object to reach its Handle, so an IExecutor implementation that is not
				// a Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((executor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) executor).Handle);
				const string __id = "setExecutor.(Ljava/util/concurrent/Executor;)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the executor's peer alive until the call returns, so its handle cannot be
				// released by the garbage collector mid-call.
				GC.KeepAlive (executor);
			}
		}

		static Delegate? cb_setZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_;
#pragma warning disable 0169
		static Delegate GetSetZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_Handler ()
		{
			if (cb_setZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_ == null)
				cb_setZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_SetZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_);
			return cb_setZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_;
		}

		static IntPtr n_SetZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_zoomSuggestionOptions)
		{
			var __this = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var zoomSuggestionOptions = global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions> (native_zoomSuggestionOptions, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.SetZoomSuggestionOptions (zoomSuggestionOptions));
		}
#pragma warning restore 0169

		[Register ("setZoomSuggestionOptions", "(Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;", "GetSetZoomSuggestionOptions_Lcom_google_mlkit_vision_barcode_ZoomSuggestionOptions_Handler")]
		public virtual unsafe global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder? SetZoomSuggestionOptions (global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions? zoomSuggestionOptions)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null argument is sent as a null Java reference; otherwise the wrapper's own
				// Handle is passed.
				__args [0] = new JniArgumentValue (zoomSuggestionOptions == null ? IntPtr.Zero : zoomSuggestionOptions.Handle);
				const string __id = "setZoomSuggestionOptions.(Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;)Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (zoomSuggestionOptions);
			}
		}

	}
}

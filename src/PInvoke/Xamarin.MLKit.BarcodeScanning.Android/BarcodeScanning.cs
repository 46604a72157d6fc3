/*
 * Lets managed code drive a Java barcode scanner and build zoom suggestion options through JNI,
 * and lets Java call back into managed implementations of the same interfaces. Managed calls go
 * through the invoker classes. Each invoker validates and wraps a Java object handle, looks up a
 * Java method ID on first use and caches it per instance, then packs arguments into a stack array,
 * calls the method and wraps the returned reference. Calls from Java take the opposite path
 * through the static n_ methods, whose delegates the Get…Handler methods create once and cache in
 * static fields. The builder creates its Java object in three ordered steps, and the delegate
 * types at the end give the native shape of each callback.
 */
using System;
using System.Linq;
using AndroidX.Lifecycle;
using Android.Gms.Common.Apis;
using Android.Runtime;
using Java.IO;
using Java.Interop;
using Java.Lang;
using Java.Nio;
using Java.Util;
using Android.Gms.Common;
using Android.Gms.Tasks;
using Xamarin.Google.MLKit.Vision.Common;
using Xamarin.Google.MLKit.Vision.Interfaces;
using Xamarin.Google.Android.Odml.Image;

namespace Xamarin.Google.MLKit.Vision.BarCode {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.mlkit.vision.barcode']/interface[@name='BarcodeScanner']"
	[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/BarcodeScanner", "", "Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScannerInvoker")]
	public partial interface IBarcodeScanner : global::Android.Gms.Common.Apis.IOptionalModuleApi, global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable, IDetector, global::AndroidX.Lifecycle.ILifecycleObserver, global::Java.IO.ICloseable {
		// This method hides "close" from com.google.mlkit.vision.interfaces.Detector.
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.barcode']/interface[@name='BarcodeScanner']/method[@name='close' and count(parameter)=0]"
		[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler:Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScannerInvoker, Xamarin.GooglePlayServices.MLKit.BarcodeScanning")]
		new void Close ();

		// This method hides "process" from com.google.mlkit.vision.interfaces.Detector.
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.barcode']/interface[@name='BarcodeScanner']/method[@name='process' and count(parameter)=1 and parameter[1][@type='com.google.android.odml.image.MlImage']]"
		[global::Android.Runtime.Register ("process", "(Lcom/google/android/odml/image/MlImage;)Lcom/google/android/gms/tasks/Task;", "GetProcess_Lcom_google_android_odml_image_MlImage_Handler:Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScannerInvoker, Xamarin.GooglePlayServices.MLKit.BarcodeScanning")]
		new global::Android.Gms.Tasks.Task Process (global::Xamarin.Google.Android.Odml.Image.MlImage p0);
		// This method hides "process" from com.google.mlkit.vision.interfaces.Detector.
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.mlkit.vision.barcode']/interface[@name='BarcodeScanner']/method[@name='process' and count(parameter)=1 and parameter[1][@type='com.google.mlkit.vision.common.InputImage']]"
		[global::Android.Runtime.Register ("process", "(Lcom/google/mlkit/vision/common/InputImage;)Lcom/google/android/gms/tasks/Task;", "GetProcess_Lcom_google_mlkit_vision_common_InputImage_Handler:Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScannerInvoker, Xamarin.GooglePlayServices.MLKit.BarcodeScanning")]
		new global::Android.Gms.Tasks.Task Process (global::Xamarin.Google.MLKit.Vision.Common.InputImage p0);
	}

	[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/BarcodeScanner", DoNotGenerateAcw=true)]
	internal partial class IBarcodeScannerInvoker : global::Java.Lang.Object, IBarcodeScanner {
		/// <summary>
		/// Resolves the Java interface by its JNI name and binds it to this invoker type;
		/// java_class_ref, JniPeerMembers and ThresholdType all read from this one shared static.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/BarcodeScanner", typeof (IBarcodeScannerInvoker));

		/// <summary>
		/// Handle of the Java interface class itself, used only by Validate for the instance-of
		/// test; method IDs are looked up on the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, the concrete class of the wrapped object, rather
		/// than the interface class held in _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the concrete Java class of the wrapped object, created in the
		/// constructor and released in Dispose; every method ID lookup below uses it, so it must be
		/// non-zero whenever a method is called.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Wraps a raw handle as IBarcodeScanner; transfer says whether the wrapper takes over the
		/// caller's reference or leaves it with the caller.
		/// </summary>
		public static new IBarcodeScanner? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IBarcodeScanner> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before any peer exists, so an object that does
		/// not implement the Java interface is rejected with an InvalidCastException naming its
		/// actual Java class instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.google.mlkit.vision.barcode.BarcodeScanner"));
			return handle;
		}

		/// <summary>
		/// Releases the global class reference first, then lets the base release the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			// Zeroing after release makes a second Dispose skip DeleteGlobalRef, so the same
			// global reference is never freed twice.
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IBarcodeScannerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame; it is promoted to a global one so later calls from other frames can use it,
			// and the local one is deleted at once so it does not hold a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		/// <summary>
		/// Static cache for the delegate that runs when Java calls close on a managed
		/// implementation; null until first requested.
		/// </summary>
		static Delegate? cb_close;
#pragma warning restore 0169
		/// <summary>
		/// Named in the Register attribute on IBarcodeScanner.Close; creates the wrapping delegate
		/// on the first request and returns that same instance on every later one.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point when Java calls close on a managed object: native__this is wrapped without
		/// taking ownership, because that reference belongs to the calling JNI frame, and the call
		/// is forwarded to the managed Close.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		/// <summary>
		/// Method ID cache for this instance; IntPtr.Zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_close;
		// This method hides "close" from com.google.mlkit.vision.interfaces.Detector.
		public void Close ()
		{
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			// CallVoidMethod dispatches virtually, so the Java object's own close implementation
			// runs.
			JNIEnv.CallVoidMethod (Handle, id_close);
		}

#pragma warning disable 0169
		static Delegate? cb_process_Lcom_google_android_odml_image_MlImage_;
#pragma warning restore 0169
		/// <summary>
		/// Same lazy caching as GetCloseHandler; the _JniMarshal_PPL_L shape fits one object
		/// argument and an object result.
		/// </summary>
		static Delegate GetProcess_Lcom_google_android_odml_image_MlImage_Handler ()
		{
			if (cb_process_Lcom_google_android_odml_image_MlImage_ == null)
				cb_process_Lcom_google_android_odml_image_MlImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Process_Lcom_google_android_odml_image_MlImage_);
			return cb_process_Lcom_google_android_odml_image_MlImage_;
		}

		/// <summary>
		/// Java passes the MlImage as a raw reference. It is wrapped without ownership, the managed
		/// Process runs, and the returned Task goes back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Process_Lcom_google_android_odml_image_MlImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.Google.Android.Odml.Image.MlImage? p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Google.Android.Odml.Image.MlImage> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Process (p0));
		}

		IntPtr id_process_Lcom_google_android_odml_image_MlImage_;
		// This method hides "process" from com.google.mlkit.vision.interfaces.Detector.
		public unsafe global::Android.Gms.Tasks.Task Process (global::Xamarin.Google.Android.Odml.Image.MlImage p0)
		{
			// Lookup happens only on the first call; the full descriptor selects this exact
			// overload, since the Java interface has several process methods.
			if (id_process_Lcom_google_android_odml_image_MlImage_ == IntPtr.Zero)
				id_process_Lcom_google_android_odml_image_MlImage_ = JNIEnv.GetMethodID (class_ref, "process", "(Lcom/google/android/odml/image/MlImage;)Lcom/google/android/gms/tasks/Task;");
			// One argument slot allocated on the stack for the duration of the call.
			JValue* __args = stackalloc JValue [1];
			// A null image is sent as a zero handle, which Java receives as null.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef makes the wrapper take over the returned local reference and
			// release it; the trailing ! only silences the nullable warning and adds no runtime
			// check.
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Lcom_google_android_odml_image_MlImage_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_process_Lcom_google_mlkit_vision_common_InputImage_;
#pragma warning restore 0169
		static Delegate GetProcess_Lcom_google_mlkit_vision_common_InputImage_Handler ()
		{
			if (cb_process_Lcom_google_mlkit_vision_common_InputImage_ == null)
				cb_process_Lcom_google_mlkit_vision_common_InputImage_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Process_Lcom_google_mlkit_vision_common_InputImage_);
			return cb_process_Lcom_google_mlkit_vision_common_InputImage_;
		}

		/// <summary>
		/// Same path as the MlImage callback, but wraps an InputImage argument instead.
		/// </summary>
		static IntPtr n_Process_Lcom_google_mlkit_vision_common_InputImage_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.Google.MLKit.Vision.Common.InputImage? p0 = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.Common.InputImage> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Process (p0));
		}

		IntPtr id_process_Lcom_google_mlkit_vision_common_InputImage_;
		// This method hides "process" from com.google.mlkit.vision.interfaces.Detector.
		public unsafe global::Android.Gms.Tasks.Task Process (global::Xamarin.Google.MLKit.Vision.Common.InputImage p0)
		{
			// The descriptor differs from the MlImage overload only in the argument class; using
			// the other one here would look up the wrong Java method.
			if (id_process_Lcom_google_mlkit_vision_common_InputImage_ == IntPtr.Zero)
				id_process_Lcom_google_mlkit_vision_common_InputImage_ = JNIEnv.GetMethodID (class_ref, "process", "(Lcom/google/mlkit/vision/common/InputImage;)Lcom/google/android/gms/tasks/Task;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Lcom_google_mlkit_vision_common_InputImage_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_getOptionalFeatures;
#pragma warning restore 0169
		static Delegate GetGetOptionalFeaturesHandler ()
		{
			if (cb_getOptionalFeatures == null)
				cb_getOptionalFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOptionalFeatures);
			return cb_getOptionalFeatures;
		}

		static IntPtr n_GetOptionalFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed Feature array into a new Java array and returns that
			// array's reference to Java.
			return JNIEnv.NewArray (__this.GetOptionalFeatures ());
		}

		IntPtr id_getOptionalFeatures;
		public global::Android.Gms.Common.Feature[] GetOptionalFeatures ()
		{
			if (id_getOptionalFeatures == IntPtr.Zero)
				id_getOptionalFeatures = JNIEnv.GetMethodID (class_ref, "getOptionalFeatures", "()[Lcom/google/android/gms/common/Feature;");
			// The Java array comes back as a local reference; GetArray converts it to Feature[]
			// with Feature as the element type, and TransferLocalRef lets it release that
			// reference afterwards.
			return (global::Android.Gms.Common.Feature[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getOptionalFeatures), JniHandleOwnership.TransferLocalRef, typeof (global::Android.Gms.Common.Feature));
		}

#pragma warning disable 0169
		static Delegate? cb_getDetectorType;
#pragma warning restore 0169
		static Delegate GetGetDetectorTypeHandler ()
		{
			if (cb_getDetectorType == null)
				cb_getDetectorType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDetectorType);
			return cb_getDetectorType;
		}

		/// <summary>
		/// The int result crosses JNI as a plain value, so no reference is created or released.
		/// </summary>
		static int n_GetDetectorType (IntPtr jnienv, IntPtr native__this)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.DetectorType;
		}

		IntPtr id_getDetectorType;
		public unsafe int DetectorType {
			get {
				if (id_getDetectorType == IntPtr.Zero)
					id_getDetectorType = JNIEnv.GetMethodID (class_ref, "getDetectorType", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getDetectorType);
			}
		}

#pragma warning disable 0169
		static Delegate? cb_process_Landroid_graphics_Bitmap_I;
#pragma warning restore 0169
		static Delegate GetProcess_Landroid_graphics_Bitmap_IHandler ()
		{
			if (cb_process_Landroid_graphics_Bitmap_I == null)
				cb_process_Landroid_graphics_Bitmap_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Process_Landroid_graphics_Bitmap_I);
			return cb_process_Landroid_graphics_Bitmap_I;
		}

		static IntPtr n_Process_Landroid_graphics_Bitmap_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Bitmap? p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (native_p0, JniHandleOwnership.DoNotTransfer);
			// IBarcodeScanner redeclares only Close and two Process overloads, so this Bitmap
			// overload is reached by casting to IDetector and calling through it.
			return JNIEnv.ToLocalJniHandle (((global::Xamarin.Google.MLKit.Vision.Interfaces.IDetector) __this).Process (p0, p1));
		}

		IntPtr id_process_Landroid_graphics_Bitmap_I;
		/// <summary>
		/// p1 travels as a plain Java int next to the bitmap reference; for example, Process(bmp,
		/// 90) puts bmp's handle in slot 0 and 90 in slot 1.
		/// </summary>
		public unsafe global::Android.Gms.Tasks.Task Process (global::Android.Graphics.Bitmap p0, int p1)
		{
			if (id_process_Landroid_graphics_Bitmap_I == IntPtr.Zero)
				id_process_Landroid_graphics_Bitmap_I = JNIEnv.GetMethodID (class_ref, "process", "(Landroid/graphics/Bitmap;I)Lcom/google/android/gms/tasks/Task;");
			// Two slots, matching the two parameters in (Landroid/graphics/Bitmap;I); slot order
			// must follow the descriptor order.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Landroid_graphics_Bitmap_I, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_process_Landroid_media_Image_I;
#pragma warning restore 0169
		static Delegate GetProcess_Landroid_media_Image_IHandler ()
		{
			if (cb_process_Landroid_media_Image_I == null)
				cb_process_Landroid_media_Image_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_Process_Landroid_media_Image_I);
			return cb_process_Landroid_media_Image_I;
		}

		static IntPtr n_Process_Landroid_media_Image_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.Image? p0 = global::Java.Lang.Object.GetObject<global::Android.Media.Image> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Xamarin.Google.MLKit.Vision.Interfaces.IDetector) __this).Process (p0, p1));
		}

		IntPtr id_process_Landroid_media_Image_I;
		/// <summary>
		/// Same packing as the Bitmap overload, with an android.media.Image reference in slot 0.
		/// </summary>
		public unsafe global::Android.Gms.Tasks.Task Process (global::Android.Media.Image p0, int p1)
		{
			if (id_process_Landroid_media_Image_I == IntPtr.Zero)
				id_process_Landroid_media_Image_I = JNIEnv.GetMethodID (class_ref, "process", "(Landroid/media/Image;I)Lcom/google/android/gms/tasks/Task;");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Landroid_media_Image_I, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_process_Landroid_media_Image_ILandroid_graphics_Matrix_;
#pragma warning restore 0169
		static Delegate GetProcess_Landroid_media_Image_ILandroid_graphics_Matrix_Handler ()
		{
			if (cb_process_Landroid_media_Image_ILandroid_graphics_Matrix_ == null)
				cb_process_Landroid_media_Image_ILandroid_graphics_Matrix_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIL_L) n_Process_Landroid_media_Image_ILandroid_graphics_Matrix_);
			return cb_process_Landroid_media_Image_ILandroid_graphics_Matrix_;
		}

		/// <summary>
		/// Three raw arguments arrive from Java: the image and the matrix are wrapped without
		/// ownership, and the int passes through unchanged.
		/// </summary>
		static IntPtr n_Process_Landroid_media_Image_ILandroid_graphics_Matrix_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, IntPtr native_p2)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Media.Image? p0 = global::Java.Lang.Object.GetObject<global::Android.Media.Image> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Graphics.Matrix? p2 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Matrix> (native_p2, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Xamarin.Google.MLKit.Vision.Interfaces.IDetector) __this).Process (p0, p1, p2));
		}

		IntPtr id_process_Landroid_media_Image_ILandroid_graphics_Matrix_;
		public unsafe global::Android.Gms.Tasks.Task Process (global::Android.Media.Image p0, int p1, global::Android.Graphics.Matrix p2)
		{
			if (id_process_Landroid_media_Image_ILandroid_graphics_Matrix_ == IntPtr.Zero)
				id_process_Landroid_media_Image_ILandroid_graphics_Matrix_ = JNIEnv.GetMethodID (class_ref, "process", "(Landroid/media/Image;ILandroid/graphics/Matrix;)Lcom/google/android/gms/tasks/Task;");
			// Slot order mirrors (Landroid/media/Image;ILandroid/graphics/Matrix;): reference,
			// int, reference; either reference may be null and is then sent as zero.
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Landroid_media_Image_ILandroid_graphics_Matrix_, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

#pragma warning disable 0169
		static Delegate? cb_process_Ljava_nio_ByteBuffer_IIII;
#pragma warning restore 0169
		static Delegate GetProcess_Ljava_nio_ByteBuffer_IIIIHandler ()
		{
			if (cb_process_Ljava_nio_ByteBuffer_IIII == null)
				cb_process_Ljava_nio_ByteBuffer_IIII = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIII_L) n_Process_Ljava_nio_ByteBuffer_IIII);
			return cb_process_Ljava_nio_ByteBuffer_IIII;
		}

		static IntPtr n_Process_Ljava_nio_ByteBuffer_IIII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2, int p3, int p4)
		{
			global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Nio.ByteBuffer? p0 = global::Java.Lang.Object.GetObject<global::Java.Nio.ByteBuffer> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (((global::Xamarin.Google.MLKit.Vision.Interfaces.IDetector) __this).Process (p0, p1, p2, p3, p4));
		}

		IntPtr id_process_Ljava_nio_ByteBuffer_IIII;
		public unsafe global::Android.Gms.Tasks.Task Process (global::Java.Nio.ByteBuffer p0, int p1, int p2, int p3, int p4)
		{
			if (id_process_Ljava_nio_ByteBuffer_IIII == IntPtr.Zero)
				id_process_Ljava_nio_ByteBuffer_IIII = JNIEnv.GetMethodID (class_ref, "process", "(Ljava/nio/ByteBuffer;IIII)Lcom/google/android/gms/tasks/Task;");
			// Five slots: the buffer reference followed by p1 to p4 in order. The four ints share
			// a type, so swapping two of them would still reach Java, just in the wrong positions,
			// with no error.
			JValue* __args = stackalloc JValue [5];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			__args [3] = new JValue (p3);
			__args [4] = new JValue (p4);
			global::Android.Gms.Tasks.Task __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Tasks.Task> (JNIEnv.CallObjectMethod (Handle, id_process_Ljava_nio_ByteBuffer_IIII, __args), JniHandleOwnership.TransferLocalRef)!;
			return __ret;
		}

	}

	[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions", DoNotGenerateAcw=true)]
	public partial class ZoomSuggestionOptions : global::Java.Lang.Object {

		/// <summary>
		/// Static class handle read from _members; new hides the inherited class_ref, so references
		/// from this type resolve to the ZoomSuggestionOptions class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions", typeof (ZoomSuggestionOptions));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$Builder", DoNotGenerateAcw=true)]
		public partial class Builder : global::Java.Lang.Object {
			/// <summary>
			/// The nested Java class has its own peer members, named with $ as JNI requires for a
			/// nested class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$Builder", typeof (Builder));

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Used when wrapping a Java builder that already exists; no Java constructor runs.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Creates the Java builder around a callback. The base call sets up the managed side
			/// with no Java object, and the body then creates one and attaches it.
			/// </summary>
			[global::Android.Runtime.Register (".ctor", "(Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback;)V", "")]
			public unsafe Builder (global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.IZoomCallback zoomCallback) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If a handle is already attached when the body runs, a Java object already exists
				// for this peer, so creating another would duplicate it and construction stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback;)V";
				try {
					// The callback is sent as its handle, or as zero when it is null, in the
					// single slot the descriptor requires.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((zoomCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) zoomCallback).Handle);
					// StartCreateInstance receives the runtime type, so a managed subclass is
					// created as its own peer type rather than as Builder; it returns the new
					// object's reference.
					var __jobj = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					// The handle must be attached before FinishCreateInstance, which runs the Java
					// constructor against this peer; TransferLocalRef lets the wrapper take over
					// the local reference.
					SetHandle (__jobj.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					// Keeps the managed callback reachable until the Java calls have used its raw
					// handle, whether or not construction threw, so collection cannot reclaim it
					// mid-call.
					global::System.GC.KeepAlive (zoomCallback);
				}
			}

			[global::Android.Runtime.Register ("setMaxSupportedZoomRatio", "(F)Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$Builder;", "")]
			public unsafe global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.Builder SetMaxSupportedZoomRatio (float p0)
			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Nonvirtual call keyed by method name and descriptor joined with a dot; the
				// returned builder is wrapped with ownership of its local reference, so calls can
				// be chained.
				return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.Builder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("setMaxSupportedZoomRatio.(F)Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$Builder;", this, __args).Handle, JniHandleOwnership.TransferLocalRef)!;
			}

			[global::Android.Runtime.Register ("build", "()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;", "")]
			public unsafe global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions Build ()
			{
				// build takes no arguments, so null is passed in place of an argument array.
				return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("build.()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback", "", "Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions/IZoomCallbackInvoker")]
		public partial interface IZoomCallback : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable {
			/// <summary>
			/// Java calls setZoom with a float and expects a boolean back; for a managed
			/// implementation the call arrives through the handler named here.
			/// </summary>
			[global::Android.Runtime.Register ("setZoom", "(F)Z", "GetSetZoom_FHandler:Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions/IZoomCallbackInvoker, Xamarin.GooglePlayServices.MLKit.BarcodeScanning")]
			bool SetZoom (float p0);
		}

		[global::Android.Runtime.Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback", DoNotGenerateAcw=true)]
		internal partial class IZoomCallbackInvoker : global::Java.Lang.Object, IZoomCallback {
			/// <summary>
			/// Same structure as IBarcodeScannerInvoker, applied to the one-method callback
			/// interface: the same validation, class reference lifetime and method ID cache.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback", typeof (IZoomCallbackInvoker));

			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			IntPtr class_ref;

			public static IZoomCallback? GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IZoomCallback> (handle, transfer);
			}

			/// <summary>
			/// Rejects a handle whose object does not implement ZoomCallback before the base
			/// constructor keeps it.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.mlkit.vision.barcode.ZoomSuggestionOptions.ZoomCallback"));
				return handle;
			}

			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			public IZoomCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}
#pragma warning disable 0169
			static Delegate? cb_setZoom_F;
#pragma warning restore 0169
			static Delegate GetSetZoom_FHandler ()
			{
				if (cb_setZoom_F == null)
					cb_setZoom_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_Z) n_SetZoom_F);
				return cb_setZoom_F;
			}

			/// <summary>
			/// Java's call into a managed callback: the float arrives unchanged and the managed
			/// boolean is returned directly, matching _JniMarshal_PPF_Z.
			/// </summary>
			static bool n_SetZoom_F (IntPtr jnienv, IntPtr native__this, float p0)
			{
				global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.IZoomCallback __this = global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.IZoomCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.SetZoom (p0);
			}

			IntPtr id_setZoom_F;
			/// <summary>
			/// Calls the Java callback's setZoom virtually and returns its boolean; for example,
			/// SetZoom(2.5f) places 2.5 in the single float slot.
			/// </summary>
			public unsafe bool SetZoom (float p0)
			{
				if (id_setZoom_F == IntPtr.Zero)
					id_setZoom_F = JNIEnv.GetMethodID (class_ref, "setZoom", "(F)Z");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				return JNIEnv.CallBooleanMethod (Handle, id_setZoom_F, __args);
			}

		}

		/// <summary>
		/// This type has no public constructor here; instances are obtained by wrapping existing
		/// Java objects, such as the one returned by Builder.Build.
		/// </summary>
		protected ZoomSuggestionOptions (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::Android.Runtime.Register ("zza", "()F", "")]
		public unsafe float Zza ()
		{
			// Invokes zza nonvirtually on this object and returns its Java float, read through
			// InvokeNonvirtualSingleMethod as a C# float.
			return _members.InstanceMethods.InvokeNonvirtualSingleMethod ("zza.()F", this, null);
		}

		[global::Android.Runtime.Register ("zzb", "()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback;", "")]
		public unsafe global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.IZoomCallback? Zzb ()
		{
			// Wraps the returned callback and takes ownership of its local reference; unlike Build
			// there is no !, so a null from Java reaches the caller as null.
			return global::Java.Lang.Object.GetObject<global::Xamarin.Google.MLKit.Vision.BarCode.ZoomSuggestionOptions.IZoomCallback> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("zzb.()Lcom/google/mlkit/vision/barcode/ZoomSuggestionOptions$ZoomCallback;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}

internal delegate bool _JniMarshal_PPF_Z (IntPtr jnienv, IntPtr klass, float p0);
internal delegate IntPtr _JniMarshal_PPIL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1);
/// <summary>
/// For example, _JniMarshal_PPLIIII_L is environment, this, one reference, four ints and a
/// reference result, which is the shape of n_Process_Ljava_nio_ByteBuffer_IIII.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLIIII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4);
internal delegate IntPtr _JniMarshal_PPLIL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Environment and this only, with no return value; this is the shape n_Close uses.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

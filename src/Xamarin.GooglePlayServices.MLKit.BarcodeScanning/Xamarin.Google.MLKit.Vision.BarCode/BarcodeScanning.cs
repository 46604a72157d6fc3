/*
 * Exposes the Java factory for barcode scanner clients: a static property for a scanner with no
 * options passed, and a static method that takes a BarcodeScannerOptions such as one made by
 * BarcodeScannerOptions.Builder.Build. Both call static Java methods through the shared _members
 * table and wrap the result as an IBarcodeScanner that takes over the returned local reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Google.MLKit.Vision.BarCode;

[Register ("com/google/mlkit/vision/barcode/BarcodeScanning", DoNotGenerateAcw=true)]
public class BarcodeScanning : Java.Lang.Object {

	static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/mlkit/vision/barcode/BarcodeScanning", typeof (BarcodeScanning));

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
	/// Binds a wrapper to an existing Java object; no public constructor is exposed, so the class
	/// is used only through its static members.
	/// </summary>
	protected BarcodeScanning (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	public static unsafe global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner Client {
		[Register ("getClient", "()Lcom/google/mlkit/vision/barcode/BarcodeScanner;", "")]
		get {
			const string __id = "getClient.()Lcom/google/mlkit/vision/barcode/BarcodeScanner;";
			// No caching happens here: every read of Client makes a new static JNI call and wraps
			// whatever reference it returns.
			return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

	}

	[Register ("getClient", "(Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions;)Lcom/google/mlkit/vision/barcode/BarcodeScanner;", "")]
	public static unsafe global::Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner GetClient (global::Xamarin.Google.MLKit.Vision.BarCode.BarcodeScannerOptions? options)
	{
		const string __id = "getClient.(Lcom/google/mlkit/vision/barcode/BarcodeScannerOptions;)Lcom/google/mlkit/vision/barcode/BarcodeScanner;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null options is sent as a null Java reference, and how that is handled is left to
			// the Java getClient method.
			__args [0] = new JniArgumentValue ((options == null) ? IntPtr.Zero : options.Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<Xamarin.Google.MLKit.Vision.BarCode.IBarcodeScanner> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			// Keeps options reachable until the static call returns, so its Java handle stays
			// valid for the duration of the call.
			GC.KeepAlive (options);
		}
	}

}

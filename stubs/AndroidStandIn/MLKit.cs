// Stand-in for Google's ML Kit barcode scanning Java classes (package com.google.mlkit.vision.barcode): the Java
// objects that the binding reaches through JNI, registered under their JNI names. The scanner hands the decoding
// on to ZXing.Net.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Common;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Java.Lang;
using Java.Nio;
using Java.Util.Concurrent;
using Xamarin.Google.Android.Odml.Image;
using Xamarin.Google.MLKit.Vision.Common;
using ZXing;
using ZXing.Common;
using ZXing.Multi;
using ZXing.QrCode.Internal;
using static Xamarin.Google.MLKit.Vision.Barcode.Common.Barcode;
using Task = Android.Gms.Tasks.Task;

namespace Com.Google.Mlkit.Vision.Barcode {
	[Register ("com/google/mlkit/vision/barcode/BarcodeScanning")]
	static class BarcodeScanning {
		public static BarcodeScanner GetClient () => new (new BarcodeScannerOptions.Builder ().Build ());

		public static BarcodeScanner GetClient (BarcodeScannerOptions options) => new (options);
	}

	[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions")]
	sealed class BarcodeScannerOptions (int formats, ZoomSuggestionOptions? zoomSuggestionOptions, IExecutor? executor, bool allPotentialBarcodes) {
		public int Zza () => formats;

		public ZoomSuggestionOptions? Zzb () => zoomSuggestionOptions;

		public IExecutor? Zzc () => executor;

		public bool Zzd () => allPotentialBarcodes;

		[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder")]
		public sealed class Builder {
			int formats;
			bool allPotentialBarcodes;
			IExecutor? executor;
			ZoomSuggestionOptions? zoomSuggestionOptions;

			public Builder SetBarcodeFormats (int format, int[] moreFormats)
			{
				formats = moreFormats.Aggregate (format, (all, more) => all | more);
				return this;
			}

			public Builder EnableAllPotentialBarcodes ()
			{
				allPotentialBarcodes = true;
				return this;
			}

			public Builder SetExecutor (IExecutor executor)
			{
				this.executor = executor;
				return this;
			}

			public Builder SetZoomSuggestionOptions (ZoomSuggestionOptions zoomSuggestionOptions)
			{
				this.zoomSuggestionOptions = zoomSuggestionOptions;
				return this;
			}

			public BarcodeScannerOptions Build () => new (formats, zoomSuggestionOptions, executor, allPotentialBarcodes);
		}
	}

	[Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions")]
	sealed class ZoomSuggestionOptions (Java.Lang.Object zoomCallback, float maxSupportedZoomRatio) {
		public float Zza () => maxSupportedZoomRatio;

		public Java.Lang.Object Zzb () => zoomCallback;

		[Register ("com/google/mlkit/vision/barcode/ZoomSuggestionOptions$Builder")]
		public sealed class Builder (Java.Lang.Object zoomCallback) {
			float maxSupportedZoomRatio = 1;

			public Builder SetMaxSupportedZoomRatio (float ratio)
			{
				maxSupportedZoomRatio = ratio;
				return this;
			}

			public ZoomSuggestionOptions Build () => new (zoomCallback, maxSupportedZoomRatio);
		}
	}

	[Register ("com/google/mlkit/vision/barcode/BarcodeScanner")]
	sealed class BarcodeScanner (BarcodeScannerOptions options) {
		static readonly (int MlKit, BarcodeFormat ZXing)[] formats = [
			(FormatCode128, BarcodeFormat.CODE_128), (FormatCode39, BarcodeFormat.CODE_39), (FormatCode93, BarcodeFormat.CODE_93),
			(FormatCodabar, BarcodeFormat.CODABAR), (FormatDataMatrix, BarcodeFormat.DATA_MATRIX), (FormatEan13, BarcodeFormat.EAN_13),
			(FormatEan8, BarcodeFormat.EAN_8), (FormatItf, BarcodeFormat.ITF), (FormatQrCode, BarcodeFormat.QR_CODE),
			(FormatUpcA, BarcodeFormat.UPC_A), (FormatUpcE, BarcodeFormat.UPC_E), (FormatPdf417, BarcodeFormat.PDF_417),
			(FormatAztec, BarcodeFormat.AZTEC),
		];
		volatile bool closed;

		public Task Process (InputImage image) => Run (image);

		/// <summary>
		/// Always scans at rotation 0, since this stub's MlImage carries no rotation, unlike the
		/// MlImage of the ODML image library, whose builder can set one.
		/// </summary>
		public Task Process (MlImage image) => Run (InputImage.FromBitmap (image.Bitmap, 0));

		public Task Process (Bitmap bitmap, int rotationDegrees) => Run (InputImage.FromBitmap (bitmap, rotationDegrees));

		public Task Process (Image image, int rotationDegrees) => Run (new InputImage (image.YPlane, image.Width, image.Height, rotationDegrees));

		// Barcodes carry no coordinates here, so nothing is mapped through the matrix.
		public Task Process (Image image, int rotationDegrees, Matrix matrix) => Process (image, rotationDegrees);

		public Task Process (ByteBuffer byteBuffer, int width, int height, int rotationDegrees, int format) =>
			Run (InputImage.FromByteBuffer (byteBuffer, width, height, rotationDegrees, format));

		public void Close () => closed = true;

		public int GetDetectorType () => 1;

		public Feature[] GetOptionalFeatures () => [new ("barcode", 1)];

		Task Run (InputImage image)
		{
			var task = new Task ();
			void Work ()
			{
				try {
					if (closed)
						throw new InvalidOperationException ("This detector is already closed!");
					task.Source.SetResult (new JavaList (Scan (image)));
				} catch (Exception e) {
					task.Source.SetException (e);
				}
			}
			if (options.Zzc () is { } executor)
				executor.Execute (new Runnable (Work));
			else
				System.Threading.Tasks.Task.Run (Work);
			return task;
		}

		List<global::Xamarin.Google.MLKit.Vision.Barcode.Common.Barcode> Scan (InputImage image)
		{
			var (luminance, width, height) = Upright (image);
			var bitmap = new BinaryBitmap (new HybridBinarizer (new RGBLuminanceSource (luminance, width, height, RGBLuminanceSource.BitmapFormat.Gray8)));
			var wanted = formats.Where (f => options.Zza () == FormatAllFormats || (options.Zza () & f.MlKit) != 0).ToList ();
			var hints = new Dictionary<DecodeHintType, object> { [DecodeHintType.POSSIBLE_FORMATS] = wanted.Select (f => f.ZXing).ToList () };
			var results = new GenericMultipleBarcodeReader (new MultiFormatReader ()).decodeMultiple (bitmap, hints) ?? [];
			var barcodes = results.Select (r => new global::Xamarin.Google.MLKit.Vision.Barcode.Common.Barcode (formats.First (f => f.ZXing == r.BarcodeFormat).MlKit, r.Text)).ToList ();
			// All potential barcodes: a QR code that is located but does not decode comes back without its value.
			if (options.Zzd () && wanted.Any (f => f.MlKit == FormatQrCode) && barcodes.All (b => b.Format != FormatQrCode) && new Detector (bitmap.BlackMatrix).detect () != null)
				barcodes.Add (new (FormatQrCode, null));
			// Zoom suggestion: a barcode narrower than half the image asks for the zoom that makes it half as wide.
			if (options.Zzb () is { } zoom && results.Length > 0) {
				var span = results.Max (r => r.ResultPoints.Max (p => p.X) - r.ResultPoints.Min (p => p.X));
				if (span < width / 2f)
					SetZoom (zoom.Zzb (), Math.Min (width / 2f / span, zoom.Zza ()));
			}
			return barcodes;
		}

		// ML Kit calls the caller's callback through JNI.
		static unsafe void SetZoom (Java.Lang.Object zoomCallback, float zoomRatio)
		{
			var callback = JNIEnv.ToLocalJniHandle (zoomCallback);
			var callbackClass = JNIEnv.GetObjectClass (callback);
			var ratio = new JValue (zoomRatio);
			JNIEnv.CallBooleanMethod (callback, JNIEnv.GetMethodID (callbackClass, "setZoom", "(F)Z"), &ratio);
			JNIEnv.DeleteLocalRef (callbackClass);
			JNIEnv.DeleteLocalRef (callback);
		}

		// The luminance turned clockwise by the rotation, which makes the image upright.
		static (byte[], int, int) Upright (InputImage image)
		{
			int width = image.Width, height = image.Height, rotation = image.RotationDegrees;
			int w = rotation % 180 == 0 ? width : height, h = rotation % 180 == 0 ? height : width;
			var upright = new byte [w * h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					upright [y * w + x] = image.Luminance [rotation switch {
						90 => (height - 1 - x) * width + y,
						180 => (height - 1 - y) * width + width - 1 - x,
						270 => x * width + width - 1 - y,
						_ => y * width + x,
					}];
			return (upright, w, h);
		}
	}
}

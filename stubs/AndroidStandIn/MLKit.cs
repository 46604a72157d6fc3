// Stand-in for Google's ML Kit barcode scanning Java classes (package com.google.mlkit.vision.barcode): the Java
// objects that the binding reaches through JNI, registered under their JNI names.
using System.Linq;
using Android.Runtime;
using Java.Util.Concurrent;

namespace Com.Google.Mlkit.Vision.Barcode {
	[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions")]
	sealed class BarcodeScannerOptions (int formats, IExecutor? executor, bool allPotentialBarcodes) {
		public int Zza () => formats;

		public IExecutor? Zzc () => executor;

		public bool Zzd () => allPotentialBarcodes;

		[Register ("com/google/mlkit/vision/barcode/BarcodeScannerOptions$Builder")]
		public sealed class Builder {
			int formats;
			bool allPotentialBarcodes;
			IExecutor? executor;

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

			public BarcodeScannerOptions Build () => new (formats, executor, allPotentialBarcodes);
		}
	}
}

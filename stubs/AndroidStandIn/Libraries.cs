// Stand-in for the managed bindings of the Android, Java, Play services, AndroidX and ML Kit libraries that the
// binding names (Mono.Android, Xamarin.GooglePlayServices.*, Xamarin.AndroidX.Lifecycle, Xamarin.Google.MLKit.*):
// each type is its own Java object, with only the members that the binding, its callers and this stand-in use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.Runtime {
	public class JavaList : global::Java.Lang.Object, IEnumerable {
		readonly List<object> items;

		internal JavaList (IEnumerable<object> items) => this.items = [.. items];

		public int Count => items.Count;

		public object this [int index] => items [index];

		public IEnumerator GetEnumerator () => items.GetEnumerator ();
	}
}

namespace Java.Lang {
	public interface IRunnable : IJavaObject {
		void Run ();
	}

	public sealed class Runnable (Action handler) : Object, IRunnable {
		public void Run () => handler ();
	}
}

namespace Java.Util.Concurrent {
	public interface IExecutor : IJavaObject {
		void Execute (global::Java.Lang.IRunnable command);
	}
}

namespace Java.IO {
	public interface ICloseable : IJavaObject {
		void Close ();
	}
}

namespace Java.Nio {
	public class ByteBuffer : global::Java.Lang.Object {
		internal readonly byte[] Bytes;

		ByteBuffer (byte[] bytes) => Bytes = bytes;

		public static ByteBuffer Wrap (byte[] array) => new (array);
	}
}

namespace AndroidX.Lifecycle {
	public interface ILifecycleObserver : IJavaObject {
	}
}

namespace Android.Graphics {
	public class Bitmap : global::Java.Lang.Object {
		public enum Config {
			Argb8888,
		}

		internal readonly int[] Colors;
		internal readonly int Width, Height;

		Bitmap (int[] colors, int width, int height)
		{
			Colors = colors;
			Width = width;
			Height = height;
		}

		/// <summary>
		/// No check that width and height are positive or that colors holds width × height values;
		/// Android's createBitmap throws in both cases.
		/// </summary>
		public static Bitmap CreateBitmap (int[] colors, int width, int height, Config config) => new ((int[]) colors.Clone (), width, height);
	}

	public class Matrix : global::Java.Lang.Object {
	}
}

namespace Android.Media {
	// A camera frame, built from its size and its Y (luminance) plane.
	public class Image (int width, int height, byte[] yPlane) : global::Java.Lang.Object {
		internal readonly int Width = width, Height = height;
		internal readonly byte[] YPlane = yPlane;
	}
}

namespace Android.Gms.Tasks {
	public class Task : global::Java.Lang.Object {
		internal readonly TaskCompletionSource<global::Java.Lang.Object> Source = new (TaskCreationOptions.RunContinuationsAsynchronously);

		internal Task ()
		{
		}
	}
}

namespace Android.Gms.Extensions {
	public static class TasksExtensions {
		public static async Task<TResult> AsAsync<TResult> (this global::Android.Gms.Tasks.Task task) where TResult : class, IJavaObject => (TResult) (object) await task.Source.Task;
	}
}

namespace Android.Gms.Common {
	public class Feature (string name, long version) : global::Java.Lang.Object {
		public string Name => name;

		public long Version => version;
	}
}

namespace Android.Gms.Common.Apis {
	public interface IOptionalModuleApi : IJavaObject {
		global::Android.Gms.Common.Feature[] GetOptionalFeatures ();
	}
}

namespace Xamarin.Google.Android.Odml.Image {
	public class MlImage : global::Java.Lang.Object {
		internal readonly global::Android.Graphics.Bitmap Bitmap;

		internal MlImage (global::Android.Graphics.Bitmap bitmap) => Bitmap = bitmap;
	}

	public class BitmapMlImageBuilder (global::Android.Graphics.Bitmap bitmap) : global::Java.Lang.Object {
		public MlImage Build () => new (bitmap);
	}
}

namespace Xamarin.Google.MLKit.Vision.Common {
	public class InputImage : global::Java.Lang.Object {
		public const int ImageFormatNv21 = 17;
		public const int ImageFormatYv12 = 842094169;

		internal readonly byte[] Luminance;
		internal readonly int Width, Height, RotationDegrees;

		internal InputImage (byte[] luminance, int width, int height, int rotationDegrees)
		{
			Luminance = luminance;
			Width = width;
			Height = height;
			RotationDegrees = rotationDegrees;
		}

		/// <summary>
		/// Keeps only one grey byte per pixel, weighted 299, 587 and 114 per thousand (pure red 255
		/// gives 76), while ML Kit's InputImage keeps the bitmap.
		/// </summary>
		public static InputImage FromBitmap (global::Android.Graphics.Bitmap bitmap, int rotationDegrees) =>
			new ([.. bitmap.Colors.Select (c => (byte) ((((c >> 16) & 255) * 299 + ((c >> 8) & 255) * 587 + (c & 255) * 114) / 1000))], bitmap.Width, bitmap.Height, rotationDegrees);

		// NV21 and YV12 both begin with the Y plane.
		public static InputImage FromByteBuffer (global::Java.Nio.ByteBuffer byteBuffer, int width, int height, int rotationDegrees, int format) =>
			new (byteBuffer.Bytes [..(width * height)], width, height, rotationDegrees);
	}
}

namespace Xamarin.Google.MLKit.Vision.Interfaces {
	public interface IDetector : IJavaObject {
		int DetectorType { get; }
		global::Android.Gms.Tasks.Task Process (global::Android.Graphics.Bitmap p0, int p1);
		global::Android.Gms.Tasks.Task Process (global::Android.Media.Image p0, int p1);
		global::Android.Gms.Tasks.Task Process (global::Android.Media.Image p0, int p1, global::Android.Graphics.Matrix p2);
		global::Android.Gms.Tasks.Task Process (global::Java.Nio.ByteBuffer p0, int p1, int p2, int p3, int p4);
	}
}

namespace Xamarin.Google.MLKit.Vision.Barcode.Common {
	/// <summary>
	/// Holds only a format and a raw value; ML Kit's Barcode also has a bounding box, corner
	/// points, a display value, a value type and FORMAT_UNKNOWN.
	/// </summary>
	public class Barcode : global::Java.Lang.Object {
		public const int FormatAllFormats = 0;
		public const int FormatCode128 = 1;
		public const int FormatCode39 = 2;
		public const int FormatCode93 = 4;
		public const int FormatCodabar = 8;
		public const int FormatDataMatrix = 16;
		public const int FormatEan13 = 32;
		public const int FormatEan8 = 64;
		public const int FormatItf = 128;
		public const int FormatQrCode = 256;
		public const int FormatUpcA = 512;
		public const int FormatUpcE = 1024;
		public const int FormatPdf417 = 2048;
		public const int FormatAztec = 4096;

		internal Barcode (int format, string? rawValue)
		{
			Format = format;
			RawValue = rawValue;
		}

		public int Format { get; }

		public string? RawValue { get; }
	}
}

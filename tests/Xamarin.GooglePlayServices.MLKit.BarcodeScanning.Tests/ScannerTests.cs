/*
 * Tests the ML Kit barcode scanner bindings against pictures drawn with ZXing. Picture draws the
 * codes into an ARGB array, Bitmap and Luminance turn that array into the inputs the scanner
 * takes, and Read awaits the scanner's task and reduces its barcodes to sorted "format:value"
 * strings, which the tests compare with QrAndCode128. Executor and ZoomCallback record what the
 * scanner hands them, so a test can inspect it and, for the executor, run the queued work itself.
 */
using Android.Gms.Extensions;
using Android.Graphics;
using Android.Media;
using Android.Runtime;
using Java.Nio;
using Java.Util.Concurrent;
using Xamarin.Google.Android.Odml.Image;
using Xamarin.Google.MLKit.Vision.Barcode.Common;
using Xamarin.Google.MLKit.Vision.BarCode;
using Xamarin.Google.MLKit.Vision.Common;
using Xunit;
using ZXing;

namespace BarcodeScannerTests;

public class ScannerTests {
	const int Width = 400, Height = 200;
	/// <summary>
	/// Format 1 is what the scanner reports for the Code 128 text and 256 for the QR text; the
	/// entries are in the same order as Read's sorted output.
	/// </summary>
	static readonly string[] QrAndCode128 = ["1:CODE128-TEST", "256:QR-TEST"];

	/// <summary>
	/// Queues each command instead of running it, so a test decides when the scanning work happens.
	/// </summary>
	sealed class Executor : Java.Lang.Object, IExecutor {
		public readonly List<Java.Lang.IRunnable> Commands = [];

		public void Execute (Java.Lang.IRunnable command) => Commands.Add (command);
	}

	sealed class ZoomCallback : Java.Lang.Object, ZoomSuggestionOptions.IZoomCallback {
		public readonly List<float> Ratios = [];

		/// <summary>
		/// Records every suggested ratio and returns true for each.
		/// </summary>
		public bool SetZoom (float p0)
		{
			Ratios.Add (p0);
			return true;
		}
	}

	// A white picture with a QR code (damage inverts some of its pixels) and a Code 128 barcode, drawn by ZXing's
	// writer, as ARGB colours.
	static int[] Picture (int width = Width, int qrSize = 150, bool code128 = true, Func<int, int, bool>? damage = null)
	{
		// -1 is opaque white (0xFFFFFFFF). Rows use the given width, which may differ from Width.
		var colors = Enumerable.Repeat (-1, width * Height).ToArray ();
		void Draw (BarcodeFormat format, string text, int left, int top, int codeWidth, int codeHeight)
		{
			// With no margin the writer adds no quiet zone; the white background around each
			// placement provides it.
			var matrix = new BarcodeWriterGeneric { Format = format, Options = { Width = codeWidth, Height = codeHeight, Margin = 0 } }.Encode (text);
			for (int y = 0; y < matrix.Height; y++)
				for (int x = 0; x < matrix.Width; x++)
					if (matrix [x, y] != (damage?.Invoke (x, y) ?? false))
						colors [(top + y) * width + left + x] = unchecked ((int) 0xFF000000);
		}
		// The QR code is centred vertically: with qrSize 150, top is (200 - 150) / 2 = 25.
		Draw (BarcodeFormat.QR_CODE, "QR-TEST", 10, (Height - qrSize) / 2, qrSize, qrSize);
		if (code128)
			Draw (BarcodeFormat.CODE_128, "CODE128-TEST", 190, 50, 190, 100);
		return colors;
	}

	static Bitmap Bitmap (int[] colors, int width = Width, int height = Height) => Android.Graphics.Bitmap.CreateBitmap (colors, width, height, Android.Graphics.Bitmap.Config.Argb8888);

	/// <summary>
	/// The cast keeps the lowest byte, the blue channel. In these black-and-white pictures that
	/// byte equals the grey level, 0 or 255.
	/// </summary>
	static byte[] Luminance (int[] colors) => [.. colors.Select (c => (byte) c)];

	/// <summary>
	/// Sorting makes the result independent of the order in which the scanner returns barcodes.
	/// </summary>
	static async Task<string[]> Read (Android.Gms.Tasks.Task task) =>
		[.. (await task.AsAsync<JavaList> ()).Cast<Barcode> ().Select (b => $"{b.Format}:{b.RawValue}").Order ()];

	static BarcodeScannerOptions.Builder Formats (int format, params int[] moreFormats) => new BarcodeScannerOptions.Builder ().SetBarcodeFormats (format, moreFormats)!;

	[Fact]
	public void BuilderConfiguresTheOptions ()
	{
		var executor = new Executor ();
		// The formats, the flag and the executor set here are read back through the built options.
		var options = Formats (Barcode.FormatQrCode, Barcode.FormatEan13).EnableAllPotentialBarcodes ()!.SetExecutor (executor)!.Build ()!;
		Assert.Equal (Barcode.FormatQrCode | Barcode.FormatEan13, options.Zza ());
		Assert.True (options.Zzd ());
		Assert.Same (executor, options.Zzc ());

		var defaults = new BarcodeScannerOptions.Builder ().Build ()!;
		Assert.Equal (Barcode.FormatAllFormats, defaults.Zza ());
		Assert.False (defaults.Zzd ());
		Assert.Null (defaults.Zzc ());
	}

	[Fact]
	public async Task ScannerReadsOnlyTheConfiguredFormats ()
	{
		var image = InputImage.FromBitmap (Bitmap (Picture ()), 0);
		Assert.Equal (QrAndCode128, await Read (BarcodeScanning.GetClient (Formats (Barcode.FormatQrCode, Barcode.FormatCode128).Build ()).Process (image)));
		Assert.Empty (await Read (BarcodeScanning.GetClient (Formats (Barcode.FormatEan13).Build ()).Process (image)));
		Assert.Equal (QrAndCode128, await Read (BarcodeScanning.Client.Process (image)));
	}

	[Fact]
	public async Task EveryInputReadsTheSameCodes ()
	{
		var colors = Picture ();
		// The picture turned a quarter to the left: a quarter to the right makes it upright.
		var turned = new int [colors.Length];
		// turned is Height wide and Width tall. For y = 0, x = 0 it takes colors[399], the
		// top-right pixel, and puts it at the top left.
		for (int y = 0; y < Width; y++)
			for (int x = 0; x < Height; x++)
				turned [y * Height + x] = colors [x * Width + Width - 1 - y];
		var frame = new Image (Width, Height, Luminance (colors));
		// An NV21 buffer is the luminance plane followed by Width * Height / 2 chroma bytes;
		// zeroed chroma leaves the luminance to carry the codes.
		var nv21 = ByteBuffer.Wrap ([.. Luminance (colors), .. new byte [Width * Height / 2]]);
		var scanner = BarcodeScanning.Client;
		Assert.Equal (QrAndCode128, await Read (scanner.Process (new BitmapMlImageBuilder (Bitmap (colors)).Build ())));
		// The width and height are swapped for the turned picture, and a rotation of 90 makes it
		// upright.
		Assert.Equal (QrAndCode128, await Read (scanner.Process (Bitmap (turned, Height, Width), 90)));
		Assert.Equal (QrAndCode128, await Read (scanner.Process (frame, 0)));
		Assert.Equal (QrAndCode128, await Read (scanner.Process (frame, 0, new Matrix ())));
		Assert.Equal (QrAndCode128, await Read (scanner.Process (nv21, Width, Height, 0, InputImage.ImageFormatNv21)));
	}

	[Fact]
	public async Task AllPotentialBarcodesReturnsAQrCodeThatDoesNotDecode ()
	{
		// The data area is inverted; the three finder patterns stand.
		var image = InputImage.FromBitmap (Bitmap (Picture (code128: false, damage: (x, y) => x is >= 54 and < 138 && y is >= 54 and < 138)), 0);
		// The code is located but not decoded, so the raw value adds nothing after the colon.
		// Without the flag, nothing is returned.
		Assert.Equal (["256:"], await Read (BarcodeScanning.GetClient (Formats (Barcode.FormatQrCode).EnableAllPotentialBarcodes ()!.Build ()).Process (image)));
		Assert.Empty (await Read (BarcodeScanning.GetClient (Formats (Barcode.FormatQrCode).Build ()).Process (image)));
	}

	[Fact]
	public async Task WorkRunsOnTheExecutor ()
	{
		var executor = new Executor ();
		var scanning = BarcodeScanning.GetClient (new BarcodeScannerOptions.Builder ().SetExecutor (executor)!.Build ()).Process (InputImage.FromBitmap (Bitmap (Picture ()), 0));
		// Processing queues exactly one command on the executor and leaves it unrun.
		var command = Assert.Single (executor.Commands);
		var result = Read (scanning);
		// The task cannot complete until the queued command runs.
		Assert.False (result.IsCompleted);
		command.Run ();
		Assert.Equal (QrAndCode128, await result);
	}

	[Fact]
	public async Task ScannerTellsItsFactsAndFailsAfterClose ()
	{
		var scanner = BarcodeScanning.Client;
		Assert.Equal (1, scanner.DetectorType);
		Assert.Equal ("barcode", Assert.Single (scanner.GetOptionalFeatures ()).Name);
		scanner.Close ();
		// After Close, processing fails with a message that mentions "closed".
		var error = await Assert.ThrowsAsync<InvalidOperationException> (() => Read (scanner.Process (InputImage.FromBitmap (Bitmap (Picture ()), 0))));
		Assert.Contains ("closed", error.Message);
	}

	[Fact]
	public void AnObjectOfAnotherClassIsNoScanner ()
	{
		// The handle belongs to an Android Matrix, so the cast fails and the message names the
		// Java scanner class.
		var error = Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IBarcodeScanner> (new Matrix ().Handle, JniHandleOwnership.DoNotTransfer));
		Assert.Contains ("com.google.mlkit.vision.barcode.BarcodeScanner", error.Message);
	}

	[Fact]
	public async Task ScannerSuggestsZoomForASmallCode ()
	{
		var callback = new ZoomCallback ();
		var options = new BarcodeScannerOptions.Builder ().SetZoomSuggestionOptions (new ZoomSuggestionOptions.Builder (callback).SetMaxSupportedZoomRatio (4f).Build ())!.Build ()!;
		Assert.Equal (4f, options.Zzb ().Zza ());
		Assert.Same (callback, options.Zzb ().Zzb ());
		var scanner = BarcodeScanning.GetClient (options);

		// An 80-pixel QR code is small enough to draw exactly one suggestion, within the maximum
		// ratio of 4 that was set.
		Assert.Equal (["256:QR-TEST"], await Read (scanner.Process (InputImage.FromBitmap (Bitmap (Picture (qrSize: 80, code128: false)), 0))));
		Assert.InRange (Assert.Single (callback.Ratios), 1.01f, 4f);

		callback.Ratios.Clear ();
		// A 200-by-200 picture with a 190-pixel code at left 10 and top 5 fills the frame, so no
		// zoom is suggested.
		Assert.Equal (["256:QR-TEST"], await Read (scanner.Process (InputImage.FromBitmap (Bitmap (Picture (Height, 190, false), Height), 0))));
		Assert.Empty (callback.Ratios);
	}
}

// Prints the barcodes of a binary PGM image (P5, 8-bit grey): dotnet run --project examples/ScanBarcodes -- image.pgm
using System.Text;
using Android.Gms.Extensions;
using Android.Graphics;
using Android.Runtime;
using Xamarin.Google.MLKit.Vision.Barcode.Common;
using Xamarin.Google.MLKit.Vision.BarCode;
using Xamarin.Google.MLKit.Vision.Common;

if (args.Length != 1 || ReadPgm (args [0]) is not (int width, int height, byte[] grey)) {
	Console.Error.WriteLine ("usage: ScanBarcodes image.pgm   (a binary PGM image: P5, 8-bit grey)");
	return 2;
}
var colors = grey.Select (g => unchecked ((int) 0xFF000000) | g << 16 | g << 8 | g).ToArray ();
var bitmap = Bitmap.CreateBitmap (colors, width, height, Bitmap.Config.Argb8888);
var barcodes = await BarcodeScanning.Client.Process (InputImage.FromBitmap (bitmap, 0)).AsAsync<JavaList> ();
if (barcodes.Count == 0)
	Console.WriteLine ("No barcode found.");
foreach (Barcode barcode in barcodes)
	Console.WriteLine ($"format {barcode.Format}: {barcode.RawValue}");
return 0;

// The header: "P5", the width, the height and the largest value (255), each followed by one white space or more.
static (int, int, byte[])? ReadPgm (string path)
{
	if (!File.Exists (path))
		return null;
	var bytes = File.ReadAllBytes (path);
	var fields = new List<string> ();
	int at = 0;
	while (fields.Count < 4 && at < bytes.Length) {
		while (at < bytes.Length && char.IsWhiteSpace ((char) bytes [at]))
			at++;
		int start = at;
		while (at < bytes.Length && !char.IsWhiteSpace ((char) bytes [at]))
			at++;
		fields.Add (Encoding.ASCII.GetString (bytes, start, at - start));
	}
	at++;
	if (fields.Count < 4 || fields [0] != "P5" || !int.TryParse (fields [1], out var width) || !int.TryParse (fields [2], out var height) || fields [3] != "255" || bytes.Length - at < width * height)
		return null;
	return (width, height, bytes [at..(at + width * height)]);
}

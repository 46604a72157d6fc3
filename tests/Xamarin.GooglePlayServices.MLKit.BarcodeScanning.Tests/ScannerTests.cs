using Java.Util.Concurrent;
using Xamarin.Google.MLKit.Vision.BarCode;
using Xunit;

namespace BarcodeScannerTests;

public class ScannerTests {
	sealed class Executor : Java.Lang.Object, IExecutor {
		public int Runs;

		public void Execute (Java.Lang.IRunnable command)
		{
			Runs++;
			command.Run ();
		}
	}

	[Fact]
	public void BuilderConfiguresTheOptions ()
	{
		var executor = new Executor ();
		var options = new BarcodeScannerOptions.Builder ().SetBarcodeFormats (256, 32)!.EnableAllPotentialBarcodes ()!.SetExecutor (executor)!.Build ()!;
		Assert.Equal (288, options.Zza ());
		Assert.True (options.Zzd ());
		Assert.Same (executor, options.Zzc ());

		var defaults = new BarcodeScannerOptions.Builder ().Build ()!;
		Assert.Equal (0, defaults.Zza ());
		Assert.False (defaults.Zzd ());
		Assert.Null (defaults.Zzc ());
	}
}

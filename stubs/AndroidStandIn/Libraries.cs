// Stand-in for the managed bindings of the Android, Java, Play services, AndroidX and ML Kit libraries that the
// binding names (Mono.Android, Xamarin.GooglePlayServices.*, Xamarin.AndroidX.Lifecycle, Xamarin.Google.MLKit.*):
// each type is its own Java object, with only the members that the binding, its callers and this stand-in use.
using System;
using Android.Runtime;

namespace Java.Lang {
	public interface IRunnable : IJavaObject {
		void Run ();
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
	}
}

namespace AndroidX.Lifecycle {
	public interface ILifecycleObserver : IJavaObject {
	}
}

namespace Android.Graphics {
	public class Bitmap : global::Java.Lang.Object {
	}

	public class Matrix : global::Java.Lang.Object {
	}
}

namespace Android.Media {
	public class Image : global::Java.Lang.Object {
	}
}

namespace Android.Gms.Tasks {
	public class Task : global::Java.Lang.Object {
	}
}

namespace Android.Gms.Common {
	public class Feature : global::Java.Lang.Object {
	}
}

namespace Android.Gms.Common.Apis {
	public interface IOptionalModuleApi : IJavaObject {
		global::Android.Gms.Common.Feature[] GetOptionalFeatures ();
	}
}

namespace Xamarin.Google.Android.Odml.Image {
	public class MlImage : global::Java.Lang.Object {
	}
}

namespace Xamarin.Google.MLKit.Vision.Common {
	public class InputImage : global::Java.Lang.Object {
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

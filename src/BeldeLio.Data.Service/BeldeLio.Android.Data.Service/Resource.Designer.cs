#pragma warning disable 1591

namespace BeldeLio.Android.Data.Service {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public class Resource {
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}

		public class String {
			
			// aapt resource value: 0x7f020001
			public static int ApplicationName;
			
			// aapt resource value: 0x7f020000
			public static int Hello;
			
			static String() {
				global::BeldeLio.Android.Data.Service.Resource.String.ApplicationName = 2130837505;
				global::BeldeLio.Android.Data.Service.Resource.String.Hello = 2130837504;
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591

namespace BusinessRules.Properties {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal class Resources {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		internal Resources() {
		}
		
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					resourceMan = new global::System.Resources.ResourceManager("BusinessRules.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string MIN_DAYS_ONSCHEDULE {
			get {
				return ResourceManager.GetString("MIN_DAYS_ONSCHEDULE", resourceCulture);
			}
		}
		
		internal static string MIN_DAYS_ORANGEALARM {
			get {
				return ResourceManager.GetString("MIN_DAYS_ORANGEALARM", resourceCulture);
			}
		}
		
		internal static string MIN_DAYS_REDALARM {
			get {
				return ResourceManager.GetString("MIN_DAYS_REDALARM", resourceCulture);
			}
		}
	}
}

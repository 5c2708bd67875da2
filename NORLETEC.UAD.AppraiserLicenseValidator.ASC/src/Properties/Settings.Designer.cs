namespace NORLETEC.UAD.AppraiserLicenseValidator.ASC.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NORLETEC_UAD_AppraiserLicense_ScrubPreceedingSpace {
            get {
                return ((bool)(this["NORLETEC_UAD_AppraiserLicense_ScrubPreceedingSpace"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"">
  <string>FL: State[ -]*registered trainee appraiser</string>
  <string>FL: Trainee</string>
  <string>FL: State[ -]*licensed real estate appraiser</string>
  <string>FL: (ST)?([ .]*Licensed)</string>
  <string>FL: State[ -]*certified residential real estate appraiser</string>
  <string>FL: (ST)?([ .]*Cert[ .]*Res[ .]*)</string>
  <string>FL: State[ -]*certified general real estate appraiser</string>
  <string>FL: (ST)?([ .]*Cert[ .]*Gen[ .]*)</string>
  <string>IN: Indiana[ -]*licensed trainee appraiser[ ,#]*</string>
  <string>IN: Indiana[ -]*licensed residential appraiser[ ,#]*</string>
  <string>IN: Indiana[ -]*certified residential appraiser[ ,#]*</string>
  <string>IN: Indiana[ -]*certified general appraiser[ ,#]*</string>
  <string>KS: (R|G[ -]*)</string>
  <string>LA: ([ -]*R|T|G[ -]*)</string>
  <string>MA: Massachusetts[ -]*Certified General Real Estate Appraisal[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Certified General Real Estate Appraiser[ ,#]*</string>
  <string>MA: MA[ ]*C[ .]*G[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Certified Residential Real Estate Appraiser[ ,#]*</string>
  <string>MA: MA[ ]*C[ .]*R[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Licensed Real Estate Appraiser[ ,#]*</string>
  <string>MA: MA[ ]*L[ .]*A[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Trainee Licensed Real Estate Appraiser[ ,#]*</string>
  <string>MA: MA Trainee R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Temporary Real Estate Appraiser[, ]+Level CG[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Temporary Real Estate Appraiser[, ]+Level CR[ ,#]*</string>
  <string>MA: Massachusetts[ -]*Temporary Real Estate Appraiser[, ]+Level LA[ ,#]*</string>
  <string>MA: MA Temp[ .]*R[ .]*E[ .]*Appraiser[, ]+Level CG[ ,#]*</string>
  <string>MA: MA Temp[ .]*R[ .]*E[ .]*Appraiser[, ]+Level CR[ ,#]*</string>
  <string>MA: MA Temp[ .]*R[ .]*E[ .]*Appraiser[, ]+Level LA[ ,#]*</string>
  <string>MA: State[ -]*Certified General Real Estate Appraisal[ ,#]*</string>
  <string>MA: State[ -]*Certified General Real Estate Appraiser[ ,#]*</string>
  <string>MA: State[ -]*C[ .]*G[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: State[ -]*Certified Residential Real Estate Appraiser[ ,#]*</string>
  <string>MA: State[ -]*C[ .]*R[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: State[ -]*Licensed Real Estate Appraiser[ ,#]*</string>
  <string>MA: State[ -]*L[ .]*A[ .]*R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: State[ -]*Trainee Licensed Real Estate Appraiser[ ,#]*</string>
  <string>MA: State[ -]*Trainee R[ .]*E[ .]*Appraiser[ ,#]*</string>
  <string>MA: State[ -]*Temporary Real Estate Appraiser[, ]+Level CG[ ,#]*</string>
  <string>MA: State[ -]*Temporary Real Estate Appraiser[, ]+Level CR[ ,#]*</string>
  <string>MA: State[ -]*Temporary Real Estate Appraiser[, ]+Level LA[ ,#]*</string>
  <string>MA: State[ -]*Temp[ .]* R[ .]*E[ .]*Appraiser[ ,]+Level CG[ ,#]*</string>
  <string>MA: State[ -]*Temp[ .]* R[ .]*E[ .]*Appraiser[ ,]+Level CR[ ,#]*</string>
  <string>MA: State[ -]*Temp[ .]* R[ .]*E[ .]*Appraiser[ ,]+Level LA[ ,#]*</string>
  <string>MA: (MACG|MACR|MASL[ ,#]*)</string>
  <string>MO: Missouri[ -]*State[ -]*certified Residential Real Estate Appraiser</string>
  <string>MO: Missouri[ -]*State[ -]*certified General Real Estate Appraiser</string>
  <string>MO: Missouri[ -]*State[ -]*licensed Real Estate Appraiser</string>
  <string>NJ: State[ -]*Certified General Real Estate Appraiser</string>
  <string>NJ: State[ -]*Certified Residential Real Estate Appraiser</string>
  <string>NJ: State[ -]*Licensed Real Estate Appraiser</string>
  <string>NJ: S[ .]*C[ .]*G[ .]*R[ .]*E[ .]*A[ .]*</string>
  <string>NJ: S[ .]*C[ .]*R[ .]*R[ .]*E[ .]*A[ .]*</string>
  <string>NJ: S[ .]*L[ .]*R[ .]*E[ .]*A[ .]*</string>
  <string>OH: state[ -]*licensed residential real estate appraiser</string>
  <string>OH: state[ -]*certified residential real estate appraiser</string>
  <string>OH: state[ -]*certified general real estate appraiser</string>
  <string>PR: [/](\s*\S*)*</string>
  <string>TN: State[ -]*Certified Residential Real Estate Appraiser</string>
  <string>TN: State[ -]*Certified General Real Estate Appraiser</string>
  <string>TN: State[ -]*Licensed Real Estate Appraiser</string>
  <string>TN: C[ .]*G[ .]*</string>
  <string>TN: C[ .]*R[ .]*</string>
  <string>TN: L[ .]*I[ .]*</string>
  <string>TX: [ -]*TX|TEXAS[ -]*</string>
  <string>TX: ([ -]*L|R|G[ -]*)</string>
</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection NORLETEC_UAD_AppraiserLicense_Prefixes {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["NORLETEC_UAD_AppraiserLicense_Prefixes"]));
            }
        }
    }
}

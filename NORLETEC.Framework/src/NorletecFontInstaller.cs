namespace NORLETEC.Framework {
    using System.ComponentModel;
    using WinAPI;

    /// <summary>
    /// Provides the ability to verify if the NORLETEC fonts are installed on the current machine.
    /// </summary>
    public class NorletecFontInstaller {

        /// <summary>
        /// Enomerates the possible installation "responses" from the <see cref="VerifyNorletecFonts"/> method.
        /// </summary>
        public enum Result {
            AlreadyInstalled=0,
            SuccessfullyInstalled=1,
            ApiError=2
        }

        /// <summary>
        /// Manifest resource names. Each must be embedded in this assembly, and the prefix is
        /// stripped to form the file name written under Fonts.
        /// </summary>
        private readonly string[] ResourceNames = new string[] { 
                                    "NORLETEC.Framework.Resources.NORLETECSans-Bold.ttf", "NORLETEC.Framework.Resources.NORLETECSansNarrow-Regular.ttf" 
                                };

        /// <summary>
        /// Reads the embedded fonts included as part of this framework and saves them to the Font folder
        /// on the local machine. 
        /// 
        /// Any exception thrown while saving the embedded resource to the "Font" directory of windows
        /// is passed on to the caller.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Win32Exception"></exception>
        public Result VerifyNorletecFonts() {
            // Each font written overwrites this value, so the returned value reflects only the
            // last font written; a font already in the Fonts folder leaves it as it is.
            var response = Result.AlreadyInstalled;
            var thisAssembly = System.Reflection.Assembly.GetAssembly(typeof(NorletecFontInstaller));
            
            try {

                foreach (var resourceName in ResourceNames)
                {
                    using (var s = thisAssembly.GetManifestResourceStream(resourceName))
                    {
                        // Read the file and drop it in Windows\Fonts
                        var t = new byte[s.Length];
                        s.Read(t, 0, t.Length);

                        // Takes the parent of the System folder and adds Fonts, e.g.
                        // C:\Windows\System32 gives C:\Windows\Fonts.
                        var rootFolder = System.IO.Directory.GetParent(System.Environment.GetFolderPath(System.Environment.SpecialFolder.System));
                        var fontFolder = System.IO.Path.Combine(rootFolder.FullName, "Fonts");
                        // Example: NORLETEC.Framework.Resources.NORLETECSans-Bold.ttf is written as
                        // NORLETECSans-Bold.ttf inside the Fonts folder.
                        var savedItem = System.IO.Path.Combine(fontFolder, resourceName).Replace("NORLETEC.Framework.Resources.", string.Empty);

                        // A font file already there is left alone: Windows locks a loaded font file,
                        // so writing over it would throw.
                        if (System.IO.File.Exists(savedItem))
                        {
                            continue;
                        }
                        System.IO.File.WriteAllBytes(savedItem, t);

                        // tell Windows the font exists
                        int addFontReturn = Gdi32.AddFontResource(savedItem);
                        int lastError = System.Runtime.InteropServices.Marshal.GetLastWin32Error();
                        // Any nonzero error stops the loop, and fonts already written stay on
                        // disk.
                        if (lastError != 0)
                        {
                            throw new System.ComponentModel.Win32Exception(lastError);
                        }

                        // A zero return from AddFontResource is reported as ApiError.
                        response = (0 == addFontReturn ? Result.ApiError : Result.SuccessfullyInstalled);
                    }
                }
               
                return response;
            } catch (System.Exception) {
                throw;
            }
        }
    }
}

/*
 * Copies the CacheKey program setting into UiHelper.EntitySetEncryptionKey.
 */
namespace WebOrderModule {
    class cTools {
        public static void CreateEncryptionKey() {
            UiHelper.EntitySetEncryptionKey = WebOrderModule.Settings.ProgramSettings.Default.CacheKey;
        }
    }
}

/*
 * Holds connection-test timing and retry limits as mutable static fields that any code in the
 * assembly can change.
 */
namespace GalraDor.Sagittarius.RS232API {
    internal static class Settings {
        public static int TIMEOUT_TEST_CONNECTION = 15000;
        public static int WAIT_TEST_CONNECTION = 100;
        public static int MAX_CHECK_RETRIES_NUMBER = 12;
    }
}

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObriTix.Tests
{
    /// <summary>Signs in once, as the program does, on the test database that db/setup.sh --fresh obritix_test made (OBRITIX_TEST_DB names another).</summary>
    public static class Database
    {
        public static void SignIn()
        {
            if (DAL.IsLoggedIn)
                return;
            Utilities.SettingsData data = Utilities.SettingsManager.Instance.Data;
            data.DBServer = "localhost";
            data.DBPort = 5432;
            data.DBUser = data.DBPassword = System.Environment.GetEnvironmentVariable("OBRITIX_TEST_DB") ?? "obritix_test";
            string message = "";
            Assert.True(DAL.Login("admin", "admin", ref message), message);
        }
    }
}

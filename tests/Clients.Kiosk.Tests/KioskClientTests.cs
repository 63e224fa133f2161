/*
 * xUnit tests of the kiosk client, which expect a six-digit code for a valid key, an error code
 * for a wrong key, Unauthorized for the prod release type, and an ErrorException for an unusable
 * URL.
 */
using System;
using System.Net;
using Clients.Kiosk.Clients;
using Serilog.Core;
using Xunit;

namespace Clients.Kiosk.Tests
{
    public class KioskClientTests
    {
        private readonly KioskClient _client = new KioskClient(Logger.None, "dev");

        [Fact]
        public void KnownDepartmentGetsSixDigitCode()
        {
            Assert.Matches("^[0-9]{6}$", _client.CreateCode("1", "key1").Data.Code);
        }

        [Fact]
        public void WrongKeyComesBackWithErrorCode()
        {
            var response = _client.CreateCode("1", "wrong");
            Assert.False(response.IsSuccessful);
            Assert.Equal("invalid_department_key", response.Data.ErrorCode);
        }

        [Fact]
        public void OtherReleaseTypeSendsNoToken()
        {
            var response = new KioskClient(Logger.None, "prod").CreateCode("1", "key1");
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void FailureComesBackInErrorException()
        {
            var url = Environment.GetEnvironmentVariable("STORE_API_URL");
            // The client is built while the variable holds an unusable URL, and the old value is
            // restored right after, so this test depends on the URL being read at construction.
            Environment.SetEnvironmentVariable("STORE_API_URL", "no url");
            var client = new KioskClient(Logger.None, "dev");
            Environment.SetEnvironmentVariable("STORE_API_URL", url);
            Assert.NotNull(client.CreateCode("1", "key1").ErrorException);
        }
    }
}

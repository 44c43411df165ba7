using System;
using System.Security.Cryptography;
using System.Text;
using Quasavia.Wfp.Data;
using Xunit;

namespace Quasavia.Wfp.Tests
{
    public class DataTests
    {
        [Fact]
        public void EncodePasswordPadsShortSaltAndHashesWithPbkdf2()
        {
            var expected = Convert.ToBase64String(new Rfc2898DeriveBytes("b", Encoding.ASCII.GetBytes("a:b====="), 1000).GetBytes(64));
            Assert.Equal(expected, UserLocal.EncodePassword("a", "b"));
            Assert.NotEqual(UserLocal.EncodePassword("a", "b"), UserLocal.EncodePassword("c", "b"));
        }
    }
}

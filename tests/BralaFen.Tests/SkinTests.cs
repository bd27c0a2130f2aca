/*
 * Checks that newSkin's SkinInfo1 and SkinInfo2 each hand out a new array on every read.
 */
using DevExpress.UserSkins;
using Xunit;

namespace BralaFen.Tests
{
    public class SkinTests
    {
        [Fact]
        public void SkinInfoArraysAreFreshOnEachRead()
        {
            var skin = new newSkin();
            Assert.Equal(new[] { "My DevExpress DL", "my devexpress dl." }, skin.SkinInfo1);
            Assert.Equal(new[] { "My DevExpress PW", "my devexpress pw." }, skin.SkinInfo2);
            // Writes into the returned arrays must not reach the values later reads return.
            skin.SkinInfo1[0] = "changed";
            skin.SkinInfo2[1] = "changed";
            Assert.Equal("My DevExpress DL", skin.SkinInfo1[0]);
            Assert.Equal("my devexpress pw.", skin.SkinInfo2[1]);
        }
    }
}

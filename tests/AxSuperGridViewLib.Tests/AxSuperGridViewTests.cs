namespace AxSuperGridViewLib.Tests
{
    using System.Windows.Forms;
    using Xunit;

    public class AxSuperGridViewTests
    {
        [Fact]
        public void EveryMemberThrowsNamingItselfBeforeAGridIsAttached()
        {
            AxSuperGridView grid = new AxSuperGridView();
            Assert.Contains("ReadOnly", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.ReadOnly).ToString());
            Assert.Contains("CtlBackColor", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.CtlBackColor = System.Drawing.Color.Red).ToString());
            Assert.Contains("MoveNext", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.MoveNext()).ToString());
            Assert.Contains("AboutBox", Assert.Throws<AxHost.InvalidActiveXStateException>(() => grid.ShowAboutBox()).ToString());
        }
    }
}

using Xunit;

namespace Obviren.Tests
{
    public class KeyTests
    {
        /// <summary>
        /// With true, the key becomes its AutoIt send form; otherwise its display form. Oem4 and
        /// OemOpenBrackets are the same Keys value, and unknown names give nothing for AutoIt.
        /// </summary>
        [Theory]
        [InlineData("A", "{a}", "A")]
        [InlineData("D7", "{7}", "7")]
        [InlineData("OemOpenBrackets", "{[}", "[")]
        [InlineData("Oem4", "{[}", "[")]
        [InlineData("LShiftKey", "{SHIFT}", "LShiftKey")]
        [InlineData("RControlKey", "{CTRL}", "RControlKey")]
        [InlineData("Menu", "{ALT}", "Menu")]
        [InlineData("LWin", "{WIN}", "LWin")]
        [InlineData("NoSuchKey", "", "NoSuchKey")]
        [InlineData("", "", "")]
        public void HookKeyConvertGivesTheAutoItAndTheDisplayForm(string hookKey, string au3, string display)
        {
            Assert.Equal(au3, Key.HookKeyConvert(hookKey, true));
            Assert.Equal(display, Key.HookKeyConvert(hookKey));
        }
    }
}

/*
 * Checks each value converter by calling Convert directly, with a string target type and the
 * invariant culture. Most cases need no running app and include null input, which gives an empty
 * string or false. The text-colour converter reads PrimaryColor from Application.Current's
 * resources, so that test starts a Phone first. The constructor resets the shared server and its
 * base URL like the other fixtures.
 */
using System.Globalization;
using Android;
using Cricket.App.Converters;
using Cricket.App.Droid;
using Xamarin.Forms;
using Xunit;

namespace Cricket.App.UnitTests
{
    /// <summary>
    /// The converters App.xaml declares, each with its cases.
    /// </summary>
    public class ConverterTests : IClassFixture<StandIn>
    {
        public ConverterTests(StandIn server)
        {
            server.Reset();
        }

        /// <summary>
        /// The invariant culture fixes the decimal separator to a dot whatever the machine's
        /// culture.
        /// </summary>
        private static object Convert(IValueConverter converter, object value) =>
            converter.Convert(value, typeof(string), null, CultureInfo.InvariantCulture);

        [Theory]
        [InlineData(12.3f, "12.3")]
        [InlineData(20f, "20.0")]
        [InlineData(null, "")]
        public void FloatWith1Dp(object value, string expected) => Assert.Equal(expected, Convert(new FloatWith1DpConverter(), value));

        /// <summary>
        /// Rounds to two places (135.1351 becomes 135.14) and pads whole numbers (6 becomes 6.00).
        /// </summary>
        [Theory]
        [InlineData(135.1351f, "135.14")]
        [InlineData(6f, "6.00")]
        [InlineData(null, "")]
        public void FloatWith2Dp(object value, string expected) => Assert.Equal(expected, Convert(new FloatWith2DpConverter(), value));

        /// <summary>
        /// Positive values get a plus sign, zero gets none, and every value gets three decimals.
        /// </summary>
        [Theory]
        [InlineData(0.6912, "+0.691")]
        [InlineData(-0.5, "-0.500")]
        [InlineData(0.0, "0.000")]
        [InlineData(null, "")]
        public void FloatWith3DpAndSign(object value, string expected) => Assert.Equal(expected, Convert(new FloatWith3DpAndSignConverter(), value));

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void InverseBoolean(bool value, bool expected) => Assert.Equal(expected, Convert(new InverseBooleanConverter(), value));

        /// <summary>
        /// InverseStringToBoolConverter gives true for non-empty text, while StringToBoolConverter
        /// gives true only for empty or null text.
        /// </summary>
        [Theory]
        [InlineData("c Pike b Marsh", true, false)]
        [InlineData("", false, true)]
        [InlineData(null, false, true)]
        public void StringToBool_AndItsInverse(string value, bool inverse, bool plain)
        {
            Assert.Equal(inverse, Convert(new InverseStringToBoolConverter(), value));
            Assert.Equal(plain, Convert(new StringToBoolConverter(), value));
        }

        /// <summary>
        /// A non-zero int is true, while a zero float and null are false. The inverse converter
        /// negates each case.
        /// </summary>
        [Theory]
        [InlineData(3, true)]
        [InlineData(0.0f, false)]
        [InlineData(null, false)]
        public void NumberToBool_AndItsInverse(object value, bool expected)
        {
            Assert.Equal(expected, Convert(new NumberToBoolConverter(), value));
            Assert.Equal(!expected, Convert(new NumberToInverseBoolConverter(), value));
        }

        /// <summary>
        /// Null takes the same path as false and gives an empty string.
        /// </summary>
        [Theory]
        [InlineData(true, "*")]
        [InlineData(false, "")]
        [InlineData(null, "")]
        public void IsOnStrikeToSign(bool? value, string expected) => Assert.Equal(expected, Convert(new IsOnStrikeToSignConverter(), value));

        [Theory]
        [InlineData(true, "*")]
        [InlineData(false, "")]
        public void BoolToStar(bool value, string expected) => Assert.Equal(expected, Convert(new BoolToStarConverter(), value));

        [Fact]
        public void IsBattingToTextColor_UsesThePrimaryColourWhileBatting()
        {
            // using disposes the phone even when an assertion fails.
            using (Phone.Start(typeof(MainActivity).Assembly))
            {
                var converter = new IsBattingToTextColorConverter();
                Assert.Equal(Application.Current.Resources["PrimaryColor"], Convert(converter, true));
                // A boxed true bool? is boxed as a plain bool, so it must give the same colour.
                Assert.Equal(Application.Current.Resources["PrimaryColor"], Convert(converter, (bool?)true));
                Assert.Equal(Color.Black, Convert(converter, false));
                Assert.Equal(Color.Black, Convert(converter, null));
            }
        }
    }
}

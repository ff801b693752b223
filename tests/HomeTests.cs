/*
 * Checks the Home page's built-in ciphers, its base conversions and its empty-text toast through
 * the text screen of a new Phone.
 */
using System;
using System.IO;
using Xunit;

namespace XTxT.Tests
{
    public class HomeTests : PhoneTest
    {
        [Theory]
        [InlineData(0, "(+//,8x,è/*")]
        [InlineData(1, "svool&dliow")]
        [InlineData(2, "HOTELECHOLIMALIMAOSCAR&WHISKEYOSCARROMEOLIMADELTA")]
        public void Built_in_model_encrypts_and_decrypts_back(int model, string crypted)
        {
            // A new Home page picks Model 1, since nothing was picked before its first load.
            Assert.Contains("Pick_model:\n  0. Model 1 *\n  1. Model 2\n  2. Military Code\n", Phone.Screen());
            // The Model 2 case maps h to s, e to v, l to o and o to l, with the space written as
            // &.
            Assert.Contains($"Txt_result: {crypted}\n", Run("", $"pick Pick_model {model}", "type Txt_entre hello world", "tap Bt_Crypt"));
            Assert.Contains("Txt_result: hello world\n", Run("", $"type Txt_entre {crypted}", "tap Bt_Decrypt"));
        }

        [Fact]
        public void Binary_hexadecimal_octal_and_ASCII_of_a_text()
        {
            Assert.Contains("Txt_result: Binary: 10010001101001\nHexadecimal: 4869\nOctal: 110151\n", Run("", "type Txt_entre Hi", "tap Bt_Binary"));
            // Txt_entre still holds "Hi" from the previous Run on the same Phone.
            Assert.Contains("Txt_result: 72105\n", Run("", "tap Bt_ASCII"));
        }

        [Fact]
        public void Empty_text_shows_the_toast_and_no_result()
        {
            var output = new StringWriter();
            var console = Console.Out;
            // The toast stub prints its message on standard output, so output is captured here;
            // Console.Out is restored afterwards so later output still reaches the console.
            Console.SetOut(output);
            try
            {
                Assert.Contains("Txt_result: \n", Run("", "tap Bt_Crypt"));
                Assert.Equal("The text to convert is empty.", output.ToString().Trim());
            }
            finally { Console.SetOut(console); }
        }
    }
}

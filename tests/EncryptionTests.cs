/*
 * Checks that the encoder's Base64 output decodes back to the exact mail text. It also checks that
 * findDir, walking up from the test binary's base directory, reaches a page2 folder holding the
 * five about pages.
 */
using System;
using System.IO;
using System.Text;
using WPF_8words_T2_Distributable.Encryption;
using Xunit;

namespace WPF_8words_T2_Distributable.Tests
{
    public class EncryptionTests
    {
        [Fact]
        public void EncodedMailBodyDecodesBackToTheText()
        {
            // Quotes, a comma, HTML breaks and a Chinese character test the UTF-8 round trip.
            string mail = "Customer from \"myLittle 8-Words\" has requested for software upgrade<br/>Name: 李,Ming<br/>";

            Assert.Equal(mail, Encoding.UTF8.GetString(Convert.FromBase64String(new encoder(mail).Encoded)));
        }

        [Fact]
        public void FindDirFindsTheFiveAboutPages()
        {
            findDir exeDir = new findDir("page2", "WPF_8words_T2_Distributable");

            // If no page2 is found, resultDir stays the base directory and this check fails.
            Assert.Equal("page2", Path.GetFileName(exeDir.resultDir));
            foreach (string page in new[] { "aboutApp.html", "aboutNumerology.html", "aboutAuthor.html", "aboutTrial.html", "aboutFullVersion.html" })
            {
                Assert.True(File.Exists(Path.Combine(exeDir.resultDir, page)), page);
            }
        }
    }
}

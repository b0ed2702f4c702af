using System;
using SelroLor.Utils.Cryptography;
using SelroLor.Utils.Html;
using SelroLor.Utils.Xml;
using Xunit;

namespace SelroLor.Utils.Tests
{
    /// <summary>Payload encryption, XML serialisation and the HTML cleaner.</summary>
    public class TextJobsTests
    {
        public class Payload
        {
            public string Text { get; set; }
            public int Number { get; set; }
        }

        [Fact]
        public void EncryptedObjectsAndStringsComeBackOnlyWithTheirPassphrase()
        {
            var encrypted = CryptoManager.EncryptObject(new Payload { Text = "Ján", Number = 7 }, "author-1");
            var back = (Payload)encrypted.DecryptObject("author-1");
            Assert.Equal("Ján|7", back.Text + "|" + back.Number);
            Assert.Equal("tajné", CryptoManager.DecryptString(CryptoManager.EncryptString("tajné", "p"), "p"));
            Assert.ThrowsAny<Exception>(() => CryptoManager.DecryptObject(encrypted, "author-2"));
        }

        [Fact]
        public void XmlRoundTripDropsCharactersXmlForbids()
        {
            var xml = new Payload { Text = "a\u0001b\u0010c\u000Fd\te", Number = 3 }.SerializeObjectToXml();

            Assert.DoesNotContain("&#x1;", xml);
            Assert.DoesNotContain("&#x10;", xml);
            var back = xml.DeserializeXmlToObject<Payload>();
            Assert.Equal("abcd\te|3", back.Text + "|" + back.Number);
        }

        [Fact]
        public void HtmlValidatorReturnsTheCleanedDocument()
        {
            var html = HtmlValidator.Validate(
                "<html><head><title>t</title></head><body><!-- note --><center>Ahoj</center><script>alert(1)</script>" +
                "<p><a href=\"http://localhost/x\">odkaz</a></p><font color=\"red\">text</font></body></html>");

            Assert.StartsWith("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>", html);
            Assert.Contains("<div class=\"center \">Ahoj</div>", html);
            Assert.Contains("<p>odkaz (http://localhost/x)</p>", html);
            Assert.Contains("<span style=\"color:red;\">text</span>", html);
            Assert.DoesNotContain("script", html);
            Assert.DoesNotContain("note", html);
        }
    }
}
